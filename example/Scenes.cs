// The host's part: the scenes laid out in code, in build order, with the objects, references, tags,
// prefabs, sprites and clips that the scripts read. Art is a named placeholder.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		Add("MainMenu", MainMenu);
		Add("StoreController", Store);
		Add("Levels", Levels);
		for(int i = 1; i <= 6; i++) Add("rocketsScene" + i, Mission);
	}

	static void Add(string name, System.Action layout) { Engine.scenes.Add(new KeyValuePair<string, System.Action>(name, layout)); }

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if(parent) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Hidden(GameObject go) { go.SetActive(false); return go; }

	static void Set(object script, string field, object value) { script.GetType().GetField(field).SetValue(script, value); }

	static Image Img(string name, GameObject parent, string sprite)
	{
		Image image = Obj(name, parent).AddComponent<Image>();
		image.sprite = new Sprite(sprite);
		return image;
	}

	static Button Btn(string name, GameObject parent, string sprite) { return Img(name, parent, sprite).gameObject.AddComponent<Button>(); }

	static Text Txt(string name, GameObject parent)
	{
		Text text = Obj(name, parent).AddComponent<Text>();
		text.text = "";
		return text;
	}

	static GameObject Loading(GameObject parent)
	{
		GameObject loading = Hidden(Obj("loading_temp", parent));
		loading.AddComponent<start_loading>();
		return loading;
	}

	static T Box<T>(GameObject go, float x, float y, float z) where T : Component, new()
	{
		go.AddComponent<Collider>().size = new Vector3(x, y, z);
		return go.AddComponent<T>();
	}

	static void MainMenu()
	{
		GameObject canvas = Obj("Canvas");
		MainMenuController menu = Obj("MainMenu").AddComponent<MainMenuController>();
		menu.gameObject.AddComponent<AudioSource>().clip = new AudioClip("menu theme");
		menu.Menu = Obj("Menu", canvas);
		menu.quitdialog = Hidden(Obj("quitdialog", canvas));
		menu.HelpScreen = Hidden(Obj("HelpScreen", canvas));
		menu.setting_dialogue = Hidden(Obj("setting_dialogue", canvas));
		menu.loading_temp = Loading(canvas);
		menu.soundButton = Btn("soundButton", menu.Menu, "sound");
		menu.MusicButton = Btn("MusicButton", menu.Menu, "music");
		menu.DollarText = Txt("DollarText", menu.Menu);
		menu.S_on = new Sprite("sound on");
		menu.S_off = new Sprite("sound off");
		menu.Music_on = new Sprite("music on");
		menu.Music_off = new Sprite("music off");
		menu.click = new AudioClip("click");
	}

	static GameObject RocketPrefab()
	{
		GameObject rocket = Hidden(Obj("Rocket"));
		rocket.tag = "Rocket";
		Rocket script = Box<Rocket>(rocket, 0.4f, 0.4f, 0.4f);
		script.Explosion = Hidden(Obj("Explosion"));
		script.RocketDamage = 50;
		rocket.AddComponent<Rigidbody>();
		GameObject model = Obj("RocketModel", rocket);
		model.tag = "RocketInner";
		model.AddComponent<RocketProjectileRotation>();
		return rocket;
	}

	// Four guns, gun n with n + 1 muzzles tilted 45 degrees up.
	static void Store()
	{
		AutoFire preview = Obj("AutoFire").AddComponent<AutoFire>();
		preview.Rocket = RocketPrefab();
		for(int n = 1; n <= 4; n++)
		{
			GameObject gun = Hidden(Obj("Gun" + n, preview.gameObject));
			Transform[] muzzles = new Transform[n + 1];
			for(int m = 0; m <= n; m++)
			{
				muzzles[m] = Obj("Muzzle" + (m + 1), gun, m, 1, 0).transform;
				muzzles[m].localRotation = Quaternion.Euler(-45, 0, 0);
			}
			Set(preview, "Gun" + n, gun);
			Set(preview, "FirePosGun" + n, muzzles);
		}
		Obj("Menu").AddComponent<Menu>();
	}

	static void Levels()
	{
		GameObject canvas = Obj("Canvas");
		Missions missions = Obj("Levels").AddComponent<Missions>();
		missions.Loadingtext = Txt("Loadingtext", canvas);
		missions.LoadingBar = Img("LoadingBar", canvas, "loading bar");
		for(int i = 2; i <= 6; i++)
		{
			Set(missions, "Mission" + i, Btn("Mission" + i, canvas, "locked"));
			Set(missions, "Mission" + i + "unLock", new Sprite("mission " + i));
		}
		missions.click = new AudioClip("click");
		missions.loading_temp = Loading(canvas);
	}

	// The player stands at the origin facing +z; the enemies stand about 19 units ahead, in range of a
	// rocket fired at power 1 from the cradle's starting 45 degrees.
	static void Mission()
	{
		Box<Renderer>(Obj("Ground", null, 0, -0.5f, 0), 200, 1, 200);
		GameObject mainCamera = Obj("Main Camera", null, 0, 10, -8);
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		mainCamera.transform.eulerAngles = new Vector3(35, 0, 0);
		GameObject rocket = RocketPrefab();

		GameObject player = Obj("Player", null, 0, 1, 0);
		player.tag = "Player";
		Box<RWSP_TargetBunker>(player, 2, 2, 2).BunkerHealth = 200;
		player.AddComponent<FirstPersonControl>();
		RadarSystem radar = player.AddComponent<RadarSystem>();
		radar.Blip = new Texture("radar blip");
		radar.enabled = false;
		GameObject leveler = Obj("Leveler", player);
		GameObject actionCam = Hidden(Obj("ActionCamera", player, 0, 4, -6));
		actionCam.AddComponent<Camera>();
		actionCam.AddComponent<ActionCamSwitch>();
		actionCam.AddComponent<ActionCamera>().enabled = false;
		actionCam.AddComponent<ActionCamera2>().enabled = false;
		actionCam.AddComponent<SmoothFollow>().enabled = false;
		actionCam.AddComponent<SmoothLookAt>().enabled = false;
		actionCam.AddComponent<CamBorder>().Cambrdr = new Texture("camera border");
		GameObject topView = Obj("TopViewCam", player);
		topView.AddComponent<Camera>();
		topView.transform.localRotation = Quaternion.Euler(90, 0, 0);
		GameObject turret = Obj("Turret", player, 0, 1.6f, 0);
		RWSP_RocketTurret playerTurret = turret.AddComponent<RWSP_RocketTurret>();
		playerTurret.RocketPrefab = rocket;
		playerTurret.LaunchPoint = Obj("LaunchPoint", turret, 0, 0.6f, 0).transform;
		playerTurret.ReloadTime = 10;

		GameObject hud = Obj("Canvas");
		GameObject topBar = Obj("TopBar", hud);
		Slider power = Hidden(Obj("PowerSlider", hud)).AddComponent<Slider>();
		power.minValue = 0.5f;
		power.maxValue = 1.5f;
		power.value = 1;
		Button fireButton = Btn("FireButton", hud, "fire");
		Hidden(fireButton.gameObject);

		GameObject controller = Obj("Controller");
		controller.tag = "Controller";
		Fire fire = controller.AddComponent<Fire>();
		fire.Rocket = rocket;
		fire.ActionCam = actionCam;
		fire.Leveler = leveler.transform;
		fire.FirePower = power;
		fire.TopViewCam = topView.transform;
		fire.TopViewCamHeight = 15;
		fire.Player = player;
		fire.Canvas = hud;
		Pause pause = controller.AddComponent<Pause>();
		pause.TopBar = topBar;
		pause.PauseMenu = Hidden(Obj("PauseMenu", hud));
		pause.GameOverDialog = Hidden(Obj("GameOverDialog", hud));
		pause.MissionCompdialog = Hidden(Obj("MissionCompdialog", hud));
		pause.click = new AudioClip("click");
		pause.TopviewCam = topView;
		controller.AddComponent<MissionCompleteController>().TopviewCam = topView;
		ControlSwitch controls = controller.AddComponent<ControlSwitch>();
		controls.SimpleControl = Hidden(Obj("SimpleControl", hud));
		controls.AdvancedControl = Hidden(Obj("AdvancedControl", hud));
		controls.simpleFireButton = fireButton.gameObject;
		controls.simpleSlider = power.gameObject;
		Button advancedFire = Btn("AdvancedFireButton", hud, "fire");
		Button advancedChange = Btn("ChangeGuidanceButton", hud, "guidance");
		controls.advancedFirebutton = Hidden(advancedFire.gameObject);
		controls.advancedChangeButton = Hidden(advancedChange.gameObject);
		GunsActivator guns = controller.AddComponent<GunsActivator>();
		guns.Fire = fireButton;
		guns.player = player;
		foreach(string name in new[] { "Gun1", "Gun3", "Gun5", "Gun7" })
		{
			GameObject gun = Hidden(Obj(name, player));
			GameObject cradle = Obj("RocketCradle", gun, 0, 2, 0);
			cradle.transform.localRotation = Quaternion.Euler(-45, 0, 0);
			Fire1 volley = gun.AddComponent<Fire1>();
			volley.FirePos = new[] { Obj("Launcher01", cradle, -0.3f, 0, 0.5f).transform, Obj("Launcher02", cradle, 0.3f, 0, 0.5f).transform };
			volley.Rocket = rocket;
			volley.ActionCam = actionCam;
			volley.CenterLauncherPos = cradle.transform;
			volley.Leveler = leveler.transform;
			volley.FirePower = power;
			volley.TopViewCam = topView.transform;
			volley.Player = player;
			volley.Canvas = hud;
			Set(guns, name, gun);
		}
		HealthController health = controller.AddComponent<HealthController>();
		health.Empty = new Sprite("health empty");
		for(int i = 1; i <= 10; i++)
			Set(health, "I" + i, Img("Health" + i, topBar, "health full"));
		FireController turrets = controller.AddComponent<FireController>();
		turrets.actionCamera = actionCam;
		advancedFire.onClick.AddListener(turrets.fire);
		advancedChange.onClick.AddListener(turrets.ChangeGuidanceType);
		controller.AddComponent<DemoSceneGUI>().RocketTurrets = new[] { playerTurret };

		GameObject clicks = Hidden(Obj("MouseClickControler"));
		MouseClickController mouse = clicks.AddComponent<MouseClickController>();
		mouse.TargetLocationTransform = Obj("TargetMarker").transform;
		mouse.AvailableRocketTurrets = new[] { playerTurret };
		controls.MouseClickControler = clicks;
		Obj("Sliders").AddComponent<Sliders>().sk = new GUISkin("skin");
		Obj("Pointer", null, 0, 0.1f, 10).tag = "pointer";

		Enemy("TargetBunker", 0, 19, actionCam, controller);
		GameObject tank = Enemy("Model_Misc_Tank", -7, 19, actionCam, controller);
		patrolBehaviour patrol = tank.AddComponent<patrolBehaviour>();
		patrol.navAgent = tank.AddComponent<NavMeshAgent>();
		patrol.navAgent.speed = 2;
		patrol.stopingDistance = 1;
		patrol.AllDestinations = new[] { Obj("Waypoint1", null, -9, 1, 16).transform, Obj("Waypoint2", null, -5, 1, 21).transform, Obj("Waypoint3", null, -10, 1, 22).transform };
		GameObject enemyTurret = Enemy("EnemyTurret", 7, 19, actionCam, controller);
		RWSP_RocketTurret enemyGun = enemyTurret.AddComponent<RWSP_RocketTurret>();
		enemyGun.RocketPrefab = rocket;
		enemyGun.LaunchPoint = Obj("LaunchPoint", enemyTurret, 0, 1.6f, 0).transform;
		enemyTurret.AddComponent<EnemyTurretAI>().startTime = 3;
	}

	static GameObject Enemy(string name, float x, float z, GameObject actionCam, GameObject controller)
	{
		GameObject enemy = Obj(name, null, x, 1, z);
		enemy.tag = "Enemy";
		Box<RWSP_TargetBunker>(enemy, 3, 2, 3);
		HealthBar bar = enemy.AddComponent<HealthBar>();
		bar.HealthTex = new Texture("health bar");
		bar.ActionCam = actionCam;
		bar.Itself = enemy.AddComponent<Renderer>();
		bar.Controller = controller;
		return enemy;
	}
}
