// The scenes and Resources of the game, built from its scripts in src/ as Unity's scene files
// would place them. Art is a blank placeholder: a texture, clip or material is only a name.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene("NewMenu", Menu);
		// The AudioSource is added before Loading, so it already exists when that component is
		// added.
		Engine.RegisterScene("Loading", () =>
		{
			MainCamera(new Vector3(0, 0, -10));
			GameObject loading = Obj("Loading");
			loading.AddComponent<AudioSource>().clip = new AudioClip("loading");
			loading.AddComponent<Loading>();
		});
		// Both outcome screens share one layout; the flag picks the buttons and the script.
		Engine.RegisterScene("NewLevelcomplete", () => Outcome(true));
		Engine.RegisterScene("NewGameWin", () => Outcome(false));
		Engine.RegisterScene("Settings", Settings);
		// Every level from 1 to 12 is registered under both spellings, LevelN and LEVELN, and both
		// build the same layout.
		for (int level = 1; level <= 12; level++)
		{
			// A copy per pass: the lambdas run later, and capturing the loop variable itself would
			// give each of them the value 13 it holds after the loop.
			int n = level;
			Engine.RegisterScene("Level" + n, () => Level(n));
			Engine.RegisterScene("LEVEL" + n, () => Level(n));
		}
		// truck1 to truck5 all build the same truck, so every choice gives one object named truck,
		// which Host.Contact looks up.
		for (int i = 1; i <= 5; i++) Engine.RegisterResource("truck" + i, Truck);
		// A scene name with no builder still loads, as a scene with only a camera.
		Engine.DefaultScene = name => MainCamera(new Vector3(0, 0, -10));
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		// The parent is set before the position, and position is in world space, so x, y and z are
		// the object's place in the world whatever its parent.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>A GUITexture at a viewport position, its pixelInset the size it was authored at.</summary>
	static GUITexture Gui(string name, float x, float y, float width, float height, GameObject parent = null, float z = 1)
	{
		GUITexture texture = Obj(name, parent, x, y, z).AddComponent<GUITexture>();
		// Inset at 0,0 with the authored size; the position places it in viewport terms, and z
		// orders overlapping textures for Host.Under, highest in front.
		texture.pixelInset = new Rect(0, 0, width, height);
		return texture;
	}

	/// <summary>An object with a collider, its box given by position and scale.</summary>
	static GameObject Box(string name, float x, float y, float z, float width = 1, float height = 1, GameObject parent = null)
	{
		GameObject go = Obj(name, parent, x, y, z);
		// The collider has no size of its own; the box is the object's scale, width by height,
		// with depth 1.
		go.transform.localScale = new Vector3(width, height, 1);
		go.AddComponent<Collider>();
		return go;
	}

	static GameObject MainCamera(Vector3 position)
	{
		GameObject camera = Obj("Main Camera", null, position.x, position.y, position.z);
		// The MainCamera tag is what lets Camera.main find this camera.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		return camera;
	}

	static void Menu()
	{
		MainCamera(new Vector3(0, 0, -10));
		GameObject title = Obj("title", null, 0, 8);
		GameObject staring = Obj("staring", null, 0, 10);
		Obj("menu").AddComponent<newMenuScript>().title = title;
		// These two buttons are colliders, not GUITextures, so a tap reaches them through the ray
		// that Host.Under casts from the camera.
		Box("TEX_TAP_TO_PLAY", 0.37f, -8, 0, 3).AddComponent<OnMouseDownEffect>().scale = true;
		Box("moregames", 0.2f, -9, 0, 2).AddComponent<OnMouseDownEffect>().scale = true;
		rotate_staring intro = staring.AddComponent<rotate_staring>();
		// title and staring are the same objects handed to newMenuScript and rotate_staring.
		intro.title = title;
		intro.staring = staring;
		// Turntable, menuTruck and truckBody nest in that order at one world point, each with its
		// own rotation script.
		GameObject turntable = Obj("turntable", null, 4, -2);
		turntable.AddComponent<Rotate_first_truck>();
		GameObject truck = Obj("menuTruck", turntable, 4, -2);
		truck.AddComponent<rotateMe>();
		Obj("truckBody", truck, 4, -2).AddComponent<rotate_truck>();
		GameObject road = Obj("road", null, 0, -3);
		road.AddComponent<Renderer>().materials = new[] { new Material("road") };
		road.AddComponent<MaterialMover>();
		GameObject background = Obj("background", null, 0, 0, 5);
		background.transform.localScale = new Vector3(20, 10, 1);
		background.AddComponent<SetScale>();
	}

	static void Level(int level)
	{
		// The level camera sits at (0, 18, -21); its Animator starts disabled, and Host.Frame
		// sends DisableAnimatorController one second after something enables it.
		GameObject camera = MainCamera(new Vector3(0, 18, -21));
		newsmoothfollow follow = camera.AddComponent<newsmoothfollow>();
		follow.TEX_HELP = new Texture2D("help");
		camera.AddComponent<Animator>().enabled = false;
		// At z 50 the full-screen blackBG lies in front of every other GUITexture here, so while
		// it is active and enabled it takes any tap.
		Gui("blackBG", 0, 0, 1280, 800, null, 50);
		Obj("camview1");
		Gui("driver", 0, 0, 1280, 800, null, 0.5f);
		Obj("Playerpos", null, 0, 0.5f, 0);
		Gui("pause", 0.92f, 0.85f, 80, 80);
		Gui("start", 0.05f, 0.45f, 256, 128);
		Gui("timerBG", 0.15f, 0.9f, 200, 70);

		// The buttons are created before multitouch is added, since its Awake finds accelerator,
		// brake and steering by name and then hides this parent with all four controls.
		GameObject controls = Obj("controls");
		Gui("accelerator", 0.84f, 0.05f, 150, 200, controls);
		Gui("brake", 0.68f, 0.05f, 150, 200, controls);
		GUITexture steering = Gui("steering", 0.03f, 0.05f, 240, 240, controls);
		steering.gameObject.AddComponent<steerworking>().wheelTexture = new Texture2D("steering");
		GUITexture gearset = Gui("gearset", 0.5f, 0.02f, 180, 230, controls);
		// gear at z 2 lies over gearset at z 1, so a tap on the lever reaches gear and its swipe1.
		GUITexture gear = Gui("gear", 0.5f, 0.02f, 85, 85, controls, 2);
		swipe1 lever = gear.gameObject.AddComponent<swipe1>();
		lever.gear = gear;
		lever.gearset = gearset;
		controls.AddComponent<multitouch>();

		GameObject pause = Obj("PauseScreen");
		// The pause page layers blurBoard at z 3, BoardMain at 4 and its buttons at 5, all under
		// the one parent that holds pausescreen.
		pause.AddComponent<pausescreen>().blurBoard = Gui("blurBoard", 0, 0, 1280, 800, pause, 3);
		Gui("BoardMain", 0.3f, 0.25f, 512, 400, pause, 4);
		Gui("retry", 0.36f, 0.4f, 120, 120, pause, 5);
		Gui("home", 0.47f, 0.4f, 120, 120, pause, 5);
		Gui("mgames", 0.58f, 0.4f, 120, 120, pause, 5);
		Gui("close", 0.7f, 0.7f, 80, 80, pause, 5);

		GameObject tryagain = Obj("tryagainPageNew");
		tryagain.AddComponent<newTryagainPage>();
		tryagain.AddComponent<tryagainScreen>();
		Gui("newTryagainblurBoard", 0, 0, 1280, 800, tryagain, 6);
		Gui("newTryagainAgainBoard", 0.05f, 0.5f, 500, 300, tryagain, 7);
		Gui("newTryagainBtn", 0.06f, 0.3f, 150, 100, tryagain, 8);
		Gui("newTryagainHomeBtn", 0.2f, 0.3f, 150, 100, tryagain, 8);
		Gui("newTryagainMGamesBtn", 0.34f, 0.3f, 150, 100, tryagain, 8);
		// tryagainScreen places the old page's textures by offsets from its corner at x 0.5.
		Gui("tryagainText", 0.5f, 0, 300, 60, tryagain, 8);
		Gui("tryagainBtn", 0.5f, 0, 120, 100, tryagain, 8);
		Gui("tryagainHomeBtn", 0.5f, 0, 120, 100, tryagain, 8);
		Gui("tryMGamesBtn", 0.5f, 0, 120, 100, tryagain, 8);
		Gui("tryAgainBoard", 0.5f, 0.57f, 400, 200, tryagain, 7);

		Obj("arw01ToBeHide");
		Obj("TruckLights");
		Obj("PauseController").AddComponent<PauseController>();
		GameObject sound = Obj("SoundManager");
		sound.AddComponent<AudioSource>();
		// Clip order is the index playButtonSound takes: 0 click, 1 button, 2 start, 3 fail, 4
		// complete, 5 crash.
		sound.AddComponent<SoundManager>().aClip = new[] { new AudioClip("click"), new AudioClip("button"), new AudioClip("start"),
			new AudioClip("fail"), new AudioClip("complete"), new AudioClip("crash") };
		if (level == 1)
		{
			// Only level 1 has the help popup, which starts fully transparent, and the instruction
			// page.
			Gui("helpPop", 0.35f, 0.33f, 400, 300).color.a = 0;
			Gui("instructionsPG", 0.5f, 0.8f, 500, 100);
			Gui("InstructinBGBBlack", 0, 0, 1280, 800, null, 0.2f);
		}
		// Levels 4 and 10 get two more arrow objects besides arw01ToBeHide.
		if (level == 4 || level == 10)
		{
			Obj("arw01ToBeHide2");
			Obj("arw01ToBeHide3");
		}

		// Every level shares this layout along z: obstacle at 40, the six triggers together at
		// 100, Destination at 200, and the load box at (6, 1, 10).
		Box("obstacle", 0, 0, 40, 4);
		Box("Destination", 0, 0, 200, 10);
		foreach (string trigger in new[] { "trigger7", "trigger8", "trigger9", "Cube1", "Cube2", "Cube3" }) Box(trigger, 0, 0, 100, 8);
		Box("load", 6, 1, 10).AddComponent<Drag>();
		GameObject mover = Box("movingObstacle", -10, 0, 60, 3);
		wpobstacle path = mover.AddComponent<wpobstacle>();
		// wpobstacle drives the mover from (-10, 0, 60) to (-10, 0, 65), then to (0, 0, 65); its
		// two tyres, tagged tyre, go with it as children.
		path.waypoints = new[] { Obj("waypoint1", null, -10, 0, 65).transform, Obj("waypoint2", null, 0, 0, 65).transform };
		Obj("tyre1", mover, -11, -0.5f, 60).tag = "tyre";
		Obj("tyre2", mover, -9, -0.5f, 60).tag = "tyre";
		Obj("tyres").AddComponent<tyrerotate>();
	}

	/// <summary>Resources truck1..truck5: the level's truck with its wheels, brake lights and dashboard.</summary>
	static GameObject Truck()
	{
		GameObject truck = Obj("truck");
		truck.AddComponent<Rigidbody>().mass = 2000;
		truck.AddComponent<AudioSource>().clip = new AudioClip("engine");
		string[] names = { "wheelFL", "wheelFR", "wheelBL", "wheelBR" };
		WheelData[] wheels = new WheelData[4];
		for (int i = 0; i < 4; i++)
			wheels[i] = new WheelData { col = Obj(names[i], truck, i % 2 == 0 ? -1 : 1, 0, i < 2 ? 2 : -2).AddComponent<WheelCollider>(), front = i < 2 };
		JControlledCar car = truck.AddComponent<JControlledCar>();
		car.wheels = wheels;
		car.camsymbol = new Texture2D("camsymbol");
		car.lRedLight = Obj("lRedLight", truck, -1, 1, -3);
		car.rRedLight = Obj("rRedLight", truck, 1, 1, -3);
		// Both brake light renderers start hidden.
		car.lRedLight.AddComponent<Renderer>().enabled = false;
		car.rRedLight.AddComponent<Renderer>().enabled = false;
		truck.AddComponent<JFlipBack>();
		Obj("Driverposition", truck, 0.5f, 3, 1.5f);
		GameObject dashboard = Obj("dashboard", truck, 0, 2, 1.8f);
		Obj("driveDial", dashboard).AddComponent<JDisplayDrive>().car = car;
		Obj("gearDial", dashboard).AddComponent<JDisplayGear>().car = car;
		Obj("gearModeDial", dashboard).AddComponent<JDisplayGearMode>().car = car;
		Obj("rpmDial", dashboard).AddComponent<JDisplayRPM>().car = car;
		JDisplaySpeed speed = Obj("speedDial", dashboard).AddComponent<JDisplaySpeed>();
		speed.car = car;
		speed.dials = new Transform[5];
		// Five odometer transforms, odometer0 to odometer4, under the dashboard.
		for (int i = 0; i < 5; i++) speed.dials[i] = Obj("odometer" + i, dashboard).transform;
		return truck;
	}

	static void Outcome(bool levelComplete)
	{
		MainCamera(new Vector3(0, 0, -10));
		Gui("levelUpText", 0.3f, 0.85f, 500, 100);
		Gui("goodJobText", 0.3f, 0.72f, 500, 80);
		Gui("board", 0.15f, 0.35f, 900, 350, null, 0.5f);
		GameObject[] stars = new GameObject[3];
		// Stars step 0.12 across: star1 at x 0.3, star2 at 0.42, star3 at 0.54, all at y 0.6.
		for (int i = 0; i < 3; i++) stars[i] = Gui("star" + (i + 1), 0.3f + 0.12f * i, 0.6f, 100, 100).gameObject;
		GUIText yourTime = Obj("yourTime", null, 0.6f, 0.5f).AddComponent<GUIText>();
		GUIText bestTime = Obj("bestTime", null, 0.6f, 0.42f).AddComponent<GUIText>();
		GameObject screen = Obj(levelComplete ? "levelComplete" : "gameWin");
		if (levelComplete)
		{
			// These buttons start at y -0.2, below the viewport's bottom edge.
			Gui("Facebook", 0.2f, -0.2f, 120, 120);
			Gui("HomeBtn", 0.35f, -0.2f, 120, 120);
			Gui("moreGames", 0.5f, -0.2f, 120, 120);
			Gui("nextLevelBtn", 0.65f, -0.2f, 120, 120);
			Gui("replayBtn", 0.8f, 0.15f, 120, 120);
			newLevelComplete script = screen.AddComponent<newLevelComplete>();
			script.yourTime = yourTime;
			script.bestTime = bestTime;
			script.stars = stars;
		}
		else
		{
			// The game-win screen has no next-level button and spaces its four buttons
			// differently.
			Gui("Facebook", 0.2f, -0.2f, 120, 120);
			Gui("HomeBtn", 0.322f, -0.2f, 120, 120);
			Gui("replayBtn", 0.48f, -0.2f, 120, 120);
			Gui("moreGames", 0.635f, -0.2f, 120, 120);
			newGameWinScript script = screen.AddComponent<newGameWinScript>();
			script.yourTime = yourTime;
			script.bestTime = bestTime;
			script.stars = stars;
		}
	}

	static void Settings()
	{
		MainCamera(new Vector3(0, 0, -10));
		// Settings layers BG at z 0 under innerbox 0.2, board 0.3 and vehicle 0.5; BG starts fully
		// transparent.
		Gui("BG", 0, 0, 1280, 800, null, 0).color.a = 0;
		Gui("innerbox", 0.1f, 0.05f, 948, 727, null, 0.2f);
		Gui("board", 0.1f, 0.05f, 1000, 700, null, 0.3f);
		Gui("vehicle", 0.3f, 0.1f, 640, 615, null, 0.5f);
		// settingsTitle above the top (y 1.1), the four buttons right of the screen (x 1.2) and
		// moreAtTimu left of it (x -0.5) all start outside the 0 to 1 viewport.
		Gui("settingsTitle", 0.4f, 1.1f, 300, 80);
		Gui("home", 1.2f, 0.583f, 150, 80);
		Gui("mute", 1.2f, 0.467f, 150, 80).gameObject.AddComponent<mute>();
		Gui("mgames", 1.2f, 0.352f, 150, 80);
		Gui("fb", 1.2f, 0.18f, 150, 80);
		Gui("gplus", 0.9f, 0.18f, 100, 100);
		Gui("moreAtTimu", -0.5f, 0.84f, 300, 60);
		Gui("setting", 0.02f, 0.6f, 200, 60);
		Gui("google", 0.02f, 0.02f, 256, 67);
		Gui("lBorad", 0.02f, 0.3f, 135, 200);
		Gui("Achievements", 0.14f, 0.3f, 135, 200);
		Gui("copyright", 0.25f, 0.02f, 640, 53);
		Gui("webaddress", 0.02f, 0.12f, 320, 107);
		Obj("settings").AddComponent<settingsnew>();
	}
}
