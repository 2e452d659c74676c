/*
 * Drives the store and mission-select scenes through the static Driver helpers and asserts on the
 * text log they return. Play starts each scenario, and later Run calls go on from where it left
 * off. Find checks which objects exist, and Count tallies log lines. Progress is seeded with pref
 * commands before a scene loads.
 */
using Xunit;
using static Driver;

public class StoreAndLevelsTests
{
	[Fact]
	public void AutoFireShowsSavedGunAndFiresAVolleyPerMuzzle()
	{
		Play("load StoreController", "wait 2.9");
		Assert.NotNull(Find("Gun1"));
		Assert.Null(Find("Gun2"));
		// Count is exact, so a different muzzle count or fire rate changes this number.
		Assert.Equal(2, Count(Run("wait 0.2"), "created Rocket(Clone)"));
		Run("click AutoFire ChangeGuns 3");
		Assert.Null(Find("Gun1"));
		Assert.NotNull(Find("Gun3"));
		Assert.Equal(4, Count(Run("wait 9"), "created Rocket(Clone)"));
	}

	[Fact]
	public void MenuLoadsMissions()
	{
		Assert.Contains("scene rocketsScene3", Play("load StoreController", "click Menu scene3", "wait 0.1"));
	}

	[Fact]
	public void UnlockedMissionsShowTheirSprite()
	{
		string output = Play("pref Unlockedmissions 3", "load Levels");
		Assert.Contains("sprite Mission2 mission 2", output);
		Assert.Contains("sprite Mission3 mission 3", output);
		Assert.DoesNotContain("sprite Mission4", output);
	}

	[Fact]
	public void LoadLevelOpensUnlockedMissionsThroughTheLoadingScreen()
	{
		// Mission four is past the three unlocked, so clicking it must not bring up the loading
		// screen.
		string output = Play("pref Unlockedmissions 3", "load Levels", "click Levels LoadLevel rocketsScene4", "wait 0.5");
		Assert.DoesNotContain("loading_temp", output);
		output = Run("click Levels LoadLevel rocketsScene2", "wait 0.1");
		Assert.Contains("shown loading_temp", output);
		Assert.Contains("scene rocketsScene2", output);
	}

	[Fact]
	public void WithoutSavedProgressOnlyMissionOneLoads()
	{
		Assert.DoesNotContain("loading_temp", Play("load Levels", "click Levels LoadLevel rocketsScene2", "wait 0.5"));
		Assert.Contains("scene rocketsScene1", Run("click Levels LoadLevel rocketsScene1", "wait 0.1"));
	}

	[Fact]
	public void AfterACompletedMissionOneInterstitialShows()
	{
		// Clicking the same mission twice checks that the interstitial shows once in total, not
		// once per click.
		string output = Play("load rocketsScene1", "click Controller Missioncomplete", "click Controller next",
			"click Levels LoadLevel rocketsScene6", "wait 0.5", "click Levels LoadLevel rocketsScene6", "wait 0.5");
		Assert.Contains("scene Levels", output);
		Assert.Equal(1, Count(output, "ad interstitial shown"));
	}

	[Fact]
	public void BackLoadsStoreAndEscapeLoadsMainMenu()
	{
		Assert.Contains("scene StoreController", Play("load Levels", "click Levels back", "wait 0.1"));
		Assert.Contains("scene MainMenu", Run("load Levels", "key Escape", "wait 0.1"));
	}
}
