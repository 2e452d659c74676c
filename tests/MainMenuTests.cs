/*
 * Drives the main menu through Driver and checks the lines the stubs log. Play starts a fresh game
 * with cleared prefs and a fixed random seed, then runs text commands such as click, key, pref,
 * load and wait. Run goes on with the same game and returns only what its own commands printed, so
 * each later assert sees just those steps. Find uses GameObject.Find, which gives null for objects
 * that are hidden or destroyed, so a null result shows that a panel is closed.
 */
using UnityEngine;
using Xunit;
using static Driver;

public class MainMenuTests
{
	[Fact]
	public void StartSeedsCashShowsBannerAndSavedSettings()
	{
		string output = Play();
		Assert.Contains("saved cash = 0", output);
		Assert.Contains("text DollarText \"0\"", output);
		Assert.Contains("ad banner shown", output);
		// The saved values are written directly, and then MainMenu is loaded again, where the
		// dollar text and both sprites are expected to match them.
		output = Run("pref cash 500", "pref sound 0", "pref music 0", "load MainMenu");
		Assert.Contains("text DollarText \"500\"", output);
		Assert.Contains("sprite soundButton sound off", output);
		Assert.Contains("sprite MusicButton music off", output);
	}

	[Fact]
	public void SoundFlipsAndClicksPlayOnlyWhileOn()
	{
		string output = Play("click MainMenu sound", "click MainMenu HelpScreenDialog");
		Assert.Contains("saved sound = 0", output);
		Assert.Contains("sprite soundButton sound off", output);
		// While sound is off, the help button must not log its click sound.
		Assert.DoesNotContain("sound click", output);
		Run("load rocketsScene1");
		// The mission scene is expected to apply the muted setting as a listener volume of 0.
		Assert.Equal(0, AudioListener.volume);
		output = Run("load MainMenu", "click MainMenu sound", "click MainMenu HelpScreenDialog");
		Assert.Contains("saved sound = 1", output);
		Assert.Contains("volume 1", output);
		Assert.Contains("sound click", output);
	}

	[Fact]
	public void MusicFlipsAndStopsOrPlaysTheMenuMusic()
	{
		string output = Play("click MainMenu music");
		Assert.Contains("sprite MusicButton music off", output);
		Assert.Contains("music menu theme stopped", output);
		output = Run("click MainMenu music");
		Assert.Contains("saved music = 1", output);
		Assert.Contains("music menu theme playing", output);
	}

	[Fact]
	public void HelpClosesOnBackOrAnyKeyEscapeIncluded()
	{
		string output = Play("click MainMenu HelpScreenDialog");
		Assert.Contains("shown HelpScreen", output);
		Assert.Contains("hidden Menu", output);
		// Any key closes help, and Space stands for it here.
		Run("key Space");
		Assert.Null(Find("HelpScreen"));
		Run("click MainMenu HelpScreenDialog", "key Escape");
		Assert.Null(Find("HelpScreen"));
		// Escape that closes help must not also open the quit dialog.
		Assert.Null(Find("quitdialog"));
		Run("click MainMenu HelpScreenDialog", "click MainMenu back");
		Assert.Null(Find("HelpScreen"));
		Assert.NotNull(Find("Menu"));
	}

	[Fact]
	public void SettingsOpenWithNativeAdAndEscapeClosesOnlyThem()
	{
		string output = Play("click MainMenu enable_setting_dialogue");
		Assert.Contains("shown setting_dialogue", output);
		Assert.Contains("ad large native shown", output);
		output = Run("key Escape");
		Assert.Contains("hidden setting_dialogue", output);
		Assert.Contains("ad large native hidden", output);
		Assert.DoesNotContain("quitdialog", output);
		output = Run("click MainMenu enable_setting_dialogue", "click MainMenu close_setting_dialogue");
		Assert.Contains("hidden setting_dialogue", output);
	}

	[Fact]
	public void EscapeTogglesQuitDialogAndQuitAppQuits()
	{
		// The wait runs the frames after the Escape press before the dialog and its interstitial
		// are checked.
		string output = Play("key Escape", "wait 0.3");
		Assert.Contains("shown quitdialog", output);
		Assert.Contains("hidden Menu", output);
		Assert.Contains("ad interstitial shown (unity or applovin)", output);
		Run("key Escape");
		Assert.Null(Find("quitdialog"));
		Assert.NotNull(Find("Menu"));
		// Dissmissquit resets the toggle, so the next Escape opens the dialog again.
		Run("key Escape", "click MainMenu Dissmissquit");
		Assert.Null(Find("quitdialog"));
		Run("key Escape");
		Assert.NotNull(Find("quitdialog"));
		// Contains matches a substring, so Engine.quit is the stronger check.
		Assert.Contains("quit", Run("click MainMenu QuitApp"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlayShowsLoadingScreenOnlyTheFirstTime()
	{
		// Play sets start_loading.loading_levelValue to StoreController, so play leads to that
		// scene, and the loading screen appears only on this first visit.
		string output = Play("click MainMenu play", "wait 0.1");
		Assert.Contains("shown loading_temp", output);
		Assert.Contains("scene StoreController", output);
		output = Run("load MainMenu", "click MainMenu play", "wait 0.1");
		Assert.DoesNotContain("loading_temp", output);
		Assert.Contains("scene StoreController", output);
	}

	[Fact]
	public void MoreShareAndRewardedVideo()
	{
		string output = Play("click MainMenu more", "click MainMenu share", "click MainMenu show_rewarded_vid");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Sample+Apps+Team", output);
		Assert.Contains("share \"Missile System Simulation\" https://play.google.com/store/apps/details?id=", output);
		Assert.Contains("ad rewarded video shown", output);
	}
}
