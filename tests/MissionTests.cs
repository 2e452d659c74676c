/*
 * Plays the first mission through Driver and checks aiming, firing and payment, the action camera,
 * radar, health displays, enemy behaviour, pause and the end dialogs. Most tests begin with
 * Play("load rocketsScene1", ...), use wait to advance game time, and then read positions, health,
 * saved prefs and the GUI.picture lines. Health reads BunkerHealth from RWSP_TargetBunker on the
 * named object, and Fire is fetched from Controller each time it is used. Assert.Equal on floats
 * takes a third argument, which is the number of decimal places compared.
 */
using UnityEngine;
using Xunit;
using static Driver;

public class MissionTests
{
	/// <summary>
	/// Found again on each use, so after every load it refers to the Controller that is active at
	/// that moment.
	/// </summary>
	static Fire Fire { get { return Find("Controller").GetComponent<Fire>(); } }

	[Fact]
	public void ControlSwitchShowsTheSavedControl()
	{
		Play("load rocketsScene1");
		Assert.NotNull(Find("SimpleControl"));
		Assert.NotNull(Find("FireButton"));
		Assert.NotNull(Find("PowerSlider"));
		Assert.Null(Find("MouseClickControler"));
		// Control 2 swaps the simple HUD for the advanced one with the mouse-click controller.
		Run("pref control 2", "load rocketsScene1");
		Assert.NotNull(Find("AdvancedControl"));
		Assert.NotNull(Find("ChangeGuidanceButton"));
		Assert.NotNull(Find("MouseClickControler"));
		Assert.Null(Find("SimpleControl"));
		// Escape leaves the mission for MainMenu and must not leave the audio paused.
		Assert.Contains("scene MainMenu", Run("key Escape", "wait 0.1"));
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void GunsActivatorWiresTheSavedGun()
	{
		// Gun number 3 is expected to activate Gun5 and remove Gun1. Its cradle's Launcher01
		// becomes Fire.FirePos and the cradle becomes the player's gunCredal, and FireButton then
		// creates two rockets.
		Play("pref gunnumber 3", "load rocketsScene1", "wait 1");
		Transform cradle = Find("Gun5").transform.Find("RocketCradle");
		Assert.Null(Find("Gun1"));
		Assert.Equal(cradle.Find("Launcher01"), Fire.FirePos);
		Assert.Equal(cradle, Find("Player").GetComponent<FirstPersonControl>().gunCredal);
		Assert.Equal(2, Count(Run("click FireButton"), "created Rocket(Clone)"));
	}

	[Fact]
	public void AimAndPowerMoveTheTopViewToThePredictedRange()
	{
		Play("load rocketsScene1", "wait 0.1");
		// The top-view camera starts at the predicted range, with z at 17.2, the same as the z of
		// Fire.RayHitPoint.
		Assert.Equal(17.2f, Find("TopViewCam").transform.localPosition.z, 1);
		Assert.Equal(17.2f, Fire.RayHitPoint.z, 1);
		// Holding Vertical at 1 for one second brings the range down to 13.2, and it stays there
		// after the axis returns to 0.
		Run("axis Vertical 1", "wait 1", "axis Vertical 0");
		Assert.Equal(13.2f, Find("TopViewCam").transform.localPosition.z, 1);
		// Two clicks on plus and one on minus leave the power slider at 1.1, which moves the
		// predicted range out to 16.0.
		Run("click Controller PlusSlider", "click Controller PlusSlider", "click Controller minusSlider");
		Assert.Equal(1.1f, Find("PowerSlider").GetComponent<UnityEngine.UI.Slider>().value, 3);
		Assert.Equal(16.0f, Find("TopViewCam").transform.localPosition.z, 1);
	}

	[Fact]
	public void FireRocketHitsTheBunkerAndPaysForIt()
	{
		string output = Play("load rocketsScene1", "wait 1", "click Controller fireRocket", "wait 0.5");
		Assert.Equal(1, Count(output, "created Rocket(Clone)"));
		Assert.Contains("shown ActionCamera", output);
		GameObject rocket = GameObject.FindWithTag("Rocket");
		// The RocketModel child must point within 1 degree of the rocket's velocity.
		Vector3 model = rocket.transform.Find("RocketModel").forward;
		Assert.True(Vector3.Angle(model, rocket.rigidbody.velocity) < 1);
		// Two more seconds are enough for the hit: 800 cash is saved, the rocket is destroyed, an
		// explosion is created and the bunker drops to 50.
		output = Run("wait 2");
		Assert.Contains("saved cash = 800", output);
		Assert.Contains("destroyed Rocket(Clone)", output);
		Assert.Contains("created Explosion(Clone)", output);
		Assert.Equal(50, Health("TargetBunker"));
	}

	[Fact]
	public void FireRocketWaitsOneSecondBetweenShots()
	{
		Play("load rocketsScene1", "wait 1", "click Controller fireRocket");
		GameObject actionCamera = Find("ActionCamera");
		// ActionCamera is hidden by hand before the second shot.
		actionCamera.SetActive(false);
		// A second press 0.5 s after the first shot creates nothing, and after a full second (0.5
		// + 0.5) a press creates a rocket.
		Assert.DoesNotContain("created", Run("click Controller fireRocket", "wait 0.5"));
		Assert.Contains("created Rocket(Clone)", Run("wait 0.5", "click Controller fireRocket"));
	}

	[Fact]
	public void Fire1FiresOneRocketPerLauncher()
	{
		Play("load rocketsScene1", "wait 1");
		string output = Run("click FireButton");
		Assert.Equal(2, Count(output, "created Rocket(Clone)"));
		Assert.Contains("shown ActionCamera", output);
		// Both rockets are paid for: 2 × 800 = 1600 cash, and the bunker is destroyed.
		output = Run("wait 3");
		Assert.Contains("destroyed TargetBunker", output);
		Assert.Equal(1600, PlayerPrefs.GetInt("cash"));
	}

	[Fact]
	public void RocketsPayByTheNameOfWhatTheyHitAndIgnoreRockets()
	{
		Play("load rocketsScene1", "wait 0.1");
		GameObject prefab = Fire.Rocket;
		// Two rockets made at the same point overlap at once, so the physics stub sends them
		// OnCollisionEnter, and both still existing after 0.1 s shows that rockets ignore rockets.
		GameObject a = (GameObject)Object.Instantiate(prefab, new Vector3(0, 10, 5), Quaternion.identity);
		GameObject b = (GameObject)Object.Instantiate(prefab, new Vector3(0, 10, 5), Quaternion.identity);
		Run("wait 0.1");
		Assert.True(a && b);
		int cash = 0;
		foreach(string enemy in new[] { "TargetBunker", "Model_Misc_Tank", "EnemyTurret" })
		{
			// Each rocket drops from 2 units above an enemy, which leaves that enemy at 50 health.
			// Cash grows by 800, 1000 and then 1200, giving 800, 1800 and 3000.
			Object.Instantiate(prefab, Find(enemy).transform.position + new Vector3(0, 2, 0), Quaternion.identity);
			Run("wait 0.5");
			Assert.Equal(50, Health(enemy));
			cash += enemy == "TargetBunker" ? 800 : enemy == "EnemyTurret" ? 1200 : 1000;
			Assert.Equal(cash, PlayerPrefs.GetInt("cash"));
		}
	}

	[Fact]
	public void ActionCameraSlowsTimeThenTurnsItselfOff()
	{
		string output = Play("load rocketsScene1", "wait 1", "click Controller fireRocket");
		Assert.Contains("time scale 1.2", output);
		// Either follow mode may appear, so both branches are checked, and in SmoothLookAt mode
		// the camera sits at RayHitPoint + (20, 10, 20).
		if(output.Contains("enabled SmoothLookAt"))
			Assert.Equal(Fire.RayHitPoint + new Vector3(20, 10, 20), Find("ActionCamera").transform.position);
		else
			Assert.Contains("enabled SmoothFollow", output);
		output = Run("wait 4");
		// Within 4 s the rocket is destroyed before ActionCamera is hidden, and the time scale is
		// back at 1.
		Assert.True(output.IndexOf("destroyed Rocket(Clone)") < output.IndexOf("hidden ActionCamera"));
		Assert.Contains("time scale 1", output);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RadarHidesHudUntilAnyKeyAndCamBorderOnlyWithoutIt()
	{
		string output = Play("load rocketsScene1", "wait 1", "click Controller fireRocket");
		// After a shot the action camera's border is in the GUI picture.
		Assert.Contains(GUI.picture, p => p.StartsWith("camera border"));
		// Radar enables RadarSystem, hides the Canvas, draws three blips and removes the camera
		// border, and any key, here Space, turns it off again.
		output = Run("click Controller Radar");
		Assert.Contains("enabled RadarSystem on Player", output);
		Assert.Contains("hidden Canvas", output);
		Assert.Equal(3, GUI.picture.FindAll(p => p.StartsWith("radar blip")).Count);
		Assert.DoesNotContain(GUI.picture, p => p.StartsWith("camera border"));
		output = Run("key Space");
		Assert.Contains("disabled RadarSystem on Player", output);
		Assert.Contains("shown Canvas", output);
	}

	[Fact]
	public void HealthBarsShrinkWithHealthAndHideForActionCameraOrRadar()
	{
		// After 50 damage to the bunker, three health bars are drawn, and one of them has a rect
		// string ending in ", 6, 4)".
		Play("load rocketsScene1", "click TargetBunker Damage 50");
		Assert.Equal(3, GUI.picture.FindAll(p => p.StartsWith("health bar")).Count);
		Assert.Contains(GUI.picture, p => p.StartsWith("health bar") && p.EndsWith(", 6, 4)"));
		Run("click Controller Radar");
		// The bars disappear while the radar is on, and again while the action camera follows a
		// shot.
		Assert.DoesNotContain(GUI.picture, p => p.StartsWith("health bar"));
		Run("key Space", "wait 1", "click Controller fireRocket");
		Assert.DoesNotContain(GUI.picture, p => p.StartsWith("health bar"));
	}

	[Fact]
	public void HealthIconsEmptyAsThePlayerLosesHealth()
	{
		// Losing 50 health empties Health8 but leaves Health7 unchanged.
		string output = Play("load rocketsScene1", "click Player Damage 50");
		Assert.Contains("sprite Health8 health empty", output);
		Assert.DoesNotContain("sprite Health7", output);
		Assert.Contains("scene MainMenu", Run("click Controller back", "wait 0.1"));
	}

	[Fact]
	public void EnemyTurretFiresFromStartTimeAndHitsThePlayer()
	{
		// The turret creates nothing in the first 2.9 s and exactly one rocket by 6.4 s in total,
		// and that rocket leaves the player at 150.
		Assert.DoesNotContain("created Rocket", Play("load rocketsScene1", "wait 2.9"));
		Assert.Equal(1, Count(Run("wait 3.5"), "created Rocket(Clone)"));
		Assert.Equal(150, Health("Player"));
	}

	[Fact]
	public void TankDrivesBetweenWaypointsWithAStopAtEach()
	{
		Play("load rocketsScene1");
		Transform tank = Find("Model_Misc_Tank").transform;
		// A waypoint counts as reached within 1 unit, and up to 100 waits of 0.1 s look for one.
		System.Func<bool> atWaypoint = () => System.Array.Exists(new[] { "Waypoint1", "Waypoint2", "Waypoint3" }, w => Vector3.Distance(tank.position, Find(w).transform.position) < 1);
		for(int i = 0; i < 100 && !atWaypoint(); i++) Run("wait 0.1");
		Vector3 stop = tank.position;
		// The tank holds still for 1.9 s at the waypoint, then must move again within up to 100
		// waits of 0.5 s, which is 50 s.
		Run("wait 1.9");
		Assert.Equal(stop, tank.position);
		for(int i = 0; i < 100 && tank.position == stop; i++) Run("wait 0.5");
		Assert.NotEqual(stop, tank.position);
	}

	[Fact]
	public void MissionCompleteUnlocksTheNextMissionNeverLower()
	{
		// Each enemy takes 100 damage, and 1.1 s then pass before the mission complete dialog is
		// checked.
		string[] destroyAll = { "click TargetBunker Damage 100", "click Model_Misc_Tank Damage 100", "click EnemyTurret Damage 100", "wait 1.1" };
		Play("load rocketsScene1");
		string output = Run(destroyAll);
		Assert.Contains("shown MissionCompdialog", output);
		Assert.Contains("hidden TopViewCam", output);
		Assert.Equal(2, PlayerPrefs.GetInt("Unlockedmissions"));
		// Clearing mission 1 unlocks 2, but with 5 already unlocked, clearing mission 2 leaves the
		// value at 5.
		Run("pref Unlockedmissions 5", "load rocketsScene2");
		Run(destroyAll);
		Assert.Equal(5, PlayerPrefs.GetInt("Unlockedmissions"));
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestoresIt()
	{
		// After 1.5 s of pause the time scale is 0 and the audio is paused.
		string output = Play("load rocketsScene1", "click Controller pause", "wait 1.5");
		Assert.Contains("shown PauseMenu", output);
		Assert.Contains("hidden TopBar", output);
		Assert.Contains("hidden TopViewCam", output);
		Assert.Contains("audio paused", output);
		Assert.Equal(0, Time.timeScale);
		output = Run("click Controller Resume");
		Assert.Contains("hidden PauseMenu", output);
		Assert.Contains("shown TopViewCam", output);
		Assert.Equal(1, Time.timeScale);
		// Restart, next and Menu each load their scene, and Menu is tried after a fresh load
		// because next has left the mission.
		Assert.Contains("scene rocketsScene1", Run("click Controller Restart", "wait 0.1"));
		Assert.Contains("scene Levels", Run("click Controller next", "wait 0.1"));
		Assert.Contains("scene MainMenu", Run("load rocketsScene1", "click Controller Menu", "wait 0.1"));
		// Resuming within the second before time stops.
		Run("load rocketsScene1", "click Controller pause", "wait 0.5", "click Controller Resume", "wait 1.5");
		// Time scale, audio and the missing pause menu must all be as before the pause.
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.Null(Find("PauseMenu"));
	}

	[Fact]
	public void PauseIsRefusedAfterMissionCompleteOrGameOver()
	{
		// After Missioncomplete or GameOver, pause neither shows PauseMenu nor changes the time
		// scale.
		Assert.DoesNotContain("PauseMenu", Play("load rocketsScene1", "click Controller Missioncomplete", "click Controller pause", "wait 1.5"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("shown GameOverDialog", Run("load rocketsScene1", "click Controller GameOver"));
		Assert.DoesNotContain("PauseMenu", Run("click Controller pause", "wait 1.5"));
	}

	[Fact]
	public void GameOverShowsOnceWhenThePlayerIsDestroyed()
	{
		// 200 damage destroys the player, and GameOverDialog is shown once over the following
		// second.
		string output = Play("load rocketsScene1", "click Player Damage 200", "wait 1");
		Assert.Contains("destroyed Player", output);
		Assert.Equal(1, Count(output, "shown GameOverDialog"));
		Assert.Contains("sprite Health1 health empty", output);
	}

	[Fact]
	public void FireControllerFiresTheTurretAtTheClickedTarget()
	{
		// With advanced control, firing before any target has been set creates nothing.
		Assert.DoesNotContain("created", Play("pref control 2", "load rocketsScene1", "wait 0.1", "click AdvancedFireButton"));
		// The mouse at screen point (600, 100) and a second of waiting move TargetMarker off the
		// origin, and firing then creates a rocket and shows ActionCamera.
		Run("mouse 600 100", "wait 1");
		Assert.NotEqual(Vector3.zero, Find("TargetMarker").transform.position);
		string output = Run("click AdvancedFireButton");
		Assert.Contains("created Rocket(Clone)", output);
		Assert.Contains("shown ActionCamera", output);
		Assert.Contains("guidance low arc", Run("click ChangeGuidanceButton"));
	}

	[Fact]
	public void FireControllerSkipsTurretsNotAimingOrReloading()
	{
		Play("pref control 2", "load rocketsScene1", "wait 0.1");
		RWSP_RocketTurret turret = Find("Turret").GetComponent<RWSP_RocketTurret>();
		Run("mouse 600 100", "click AdvancedFireButton");
		// A press right after pointing does not use up the turret, while a press a second later
		// fires and leaves it reloading.
		Assert.False(turret.NeedsReloading);
		Run("wait 1", "click AdvancedFireButton");
		Assert.True(turret.NeedsReloading);
		Run("wait 5");
		// Five seconds later ActionCamera is gone, and a press while the turret reloads does not
		// show it again.
		Assert.Null(Find("ActionCamera"));
		Assert.DoesNotContain("shown ActionCamera", Run("click AdvancedFireButton"));
	}

	[Fact]
	public void SliderMovesThePointerEachFrameByTwiceItsValue()
	{
		// The mouse at (88, 470) inside the horizontal GUI slider sets horSliderValue to 2 from
		// the mouse x (see GUI.HorizontalSlider), and 0.1 s later the pointer's x has grown by 20.
		Play("load rocketsScene1", "mouse 88 470");
		Assert.Equal(2, Find("Sliders").GetComponent<Sliders>().horSliderValue, 3);
		float x = Find("Pointer").transform.position.x;
		Run("wait 0.1");
		Assert.Equal(x + 20, Find("Pointer").transform.position.x, 3);
	}
}
