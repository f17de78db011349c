/*
 * The scenes, built by name as the engine loads them: each builder creates the objects, adds the
 * scripts of src/ with their inspector values, and places them. Builders add no behaviour of
 * their own. Art is blank: a texture or a clip is known by the name of the field that holds it.
 */
using System.Reflection;
using UnityEngine;

public static class Scenes {
	public static void Register () {
		Application.scenes["Menu"] = Menu;
		Application.scenes["Game"] = Game;
		Application.scenes["GameOver"] = GameOver;
		Application.scenes["Highscore"] = Highscore;
		Application.scenes["Facebook"] = Facebook;
		Application.scenes["Options"] = () => Add<OptButton>(Obj("Options"));
		Application.scenes["Snowmen"] = Snowmen;
		Application.scenes["Hats"] = Hats;
		Application.scenes["Tier1"] = () => Tier<Tier1HatSelect>(1);
		Application.scenes["Tier2"] = () => Tier<Tier2HatSelect>(2);
		Application.scenes["Tier3"] = () => Tier<Tier3HatSelect>(3);
		Application.scenes["Tier4"] = () => Tier<Tier4HatSelect>(4);
		Application.scenes["Tier5"] = () => Tier<Tier5HatSelect>(5);
		Application.scenes["Store"] = () => Add<InAppPurchases>(Obj("Store"));
		Application.scenes["Store1"] = () => Add<InAppPurchases1>(Obj("Store"));
		Application.scenes["RateApp"] = () => Add<RateAppScene>(Obj("RateApp"));
		Application.scenes["Controls"] = Controls;
	}

	static GameObject Obj (string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged") {
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static T Add<T> (GameObject go) where T : Component, new() {
		T component = go.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			if (field.FieldType == typeof(Texture) && field.GetValue(component) == null) {
				field.SetValue(component, new Texture(field.Name));
			} else if (field.FieldType == typeof(AudioClip) && field.GetValue(component) == null) {
				field.SetValue(component, new AudioClip(field.Name));
			}
		}
		return component;
	}

	static GameObject Prefab (GameObject go) {
		Engine.MakePrefab(go);
		return go;
	}

	static GameObject Box (GameObject go, float width, float height, float depth) {
		Add<Collider>(go).size = new Vector3(width, height, depth);
		return go;
	}

	static void Menu () {
		Add<Logo>(Obj("Logo"));
		Add<DisplayAds>(Obj("Ads"));
		Add<DisplaySnowFlakeBox>(Obj("SnowFlakeBox"));
		Add<ManageFacebookButton>(Obj("ManageFacebook"));
		Add<LoadingScreenSharp>(Obj("LoadingScreen"));
	}

	static float LaneX (int lane) {
		return -3 + 2 * lane;
	}

	/// <summary>
	/// Four lanes, the player in lane 2. Lane 1 has no ground, so a player who stays there falls;
	/// a rock (Obst) stands in lane 3 and a log to be jumped in lane 0, beside the player. Two
	/// flakes, then a shield, a 2x score and a snow magnet come down lane 2, a few seconds apart.
	/// </summary>
	static void Game () {
		// The HUD comes first, so that the pause button takes a tap before the lane buttons.
		Add<PauseButton>(Obj("PauseButton"));
		Add<ScoreBox>(Obj("ScoreBox"));
		Add<SnowFlakeBox>(Obj("SnowFlakeBox"));
		GameObject countdown = Obj("Countdown");
		Add<StartTimer>(countdown).target = Add<GUIText>(countdown);
		Add<SpeedController>(Obj("SpeedController"));
		Add<LoadingScreenSharp>(Obj("LoadingScreen"));
		Add<Tutspawncheck>(Obj("Tutorial")).tutPrefab = Prefab(Obj("TutorialSign"));

		Transform[] lanes = new Transform[4];
		for (int lane = 0; lane < 4; lane++) {
			lanes[lane] = Obj("Lane" + lane, LaneX(lane), 1.05f, 0).transform;
		}
		GameObject player = Box(Obj("Player", LaneX(2), 1.05f, 0, "Player"), 1, 1, 1);
		PlayerMovement movement = Add<PlayerMovement>(player);
		movement.targetPos = lanes;
		movement.speed = 10;
		Add<Gravity>(player);
		Add<PlayerHealth>(player).DeathPrefab = Prefab(Obj("SnowmanDeath"));
		Add<AudioSource>(player);
		Add<Animation>(player);
		Add<charAnimate>(player);
		ShieldSpawn shield = Add<ShieldSpawn>(player);
		shield.ShieldPrefab = Prefab(Obj("ShieldBubble", tag: "Snowball"));
		shield.snowballDie = Prefab(Obj("ShieldPop"));
		SnowmanSpawner spawner = Add<SnowmanSpawner>(player);
		spawner.spawnPoint = player.transform;
		spawner.snowmen = new GameObject[5];
		GameObject[] hats = new GameObject[50];
		for (int hat = 0; hat < 50; hat++) {
			hats[hat] = Prefab(Obj("Hat" + (hat + 1).ToString("00"), tag: "Hat"));
		}
		for (int snowman = 0; snowman < 5; snowman++) {
			GameObject body = Obj("Snowman" + (snowman + 1), tag: "snowman");
			Obj("Head", 0, 1.5f, 0, "Head").transform.parent = body.transform;
			Add<HatSpawner>(body).hats = hats;
			spawner.snowmen[snowman] = Prefab(body);
		}

		GameObject camera = Obj("Main Camera", LaneX(2), 4, -8, "MainCamera");
		Add<Camera>(camera);
		CameraFollow follow = Add<CameraFollow>(camera);
		follow.targetPos = lanes;
		follow.speed = 5;
		follow.player = player.transform;

		Box(Obj("Ground", LaneX(0), 0.5f, 495), 2, 1, 1000);
		Box(Obj("Ground", 2, 0.5f, 495), 4, 1, 1000);
		Box(Obj("Rock", LaneX(3), 1, 0, "Obst"), 1, 1, 1);
		Add<JumpColliderCheck>(Box(Obj("Log", LaneX(0), 1, 0), 1, 1, 1));
		GameObject tree = Obj("Tree", 8, 1, 20);
		Add<Animation>(tree);
		Add<AnimationPause>(tree);
		Add<TriggerScript>(Box(Obj("Cleaner", 0, 1, -20), 20, 4, 1));

		GameObject snowSound = Prefab(Obj("SnowSound"));
		Flake(LaneX(2), 10, snowSound);
		Flake(LaneX(2), 13, snowSound);
		PowerUp("Shield", LaneX(2), 30);
		PowerUp("2xScore", LaneX(2), 90);
		PowerUp("SnowMagnet", LaneX(2), 150);
		Flake(LaneX(3), 200, snowSound);

		Special_Spawner special = Add<Special_Spawner>(Obj("SpecialSpawner"));
		special.snowflake = Prefab(Flake(0, 0, snowSound));
		special.shield = Prefab(PowerUp("Shield", 0, 0));
		special.ScoreMultiplier = Prefab(PowerUp("2xScore", 0, 0));
		special.snowMagnet = Prefab(PowerUp("SnowMagnet", 0, 0));
		special.totalEmptyLanes = 4;
		special.emptyLanes = new Transform[4];
		for (int lane = 0; lane < 4; lane++) {
			special.emptyLanes[lane] = Obj("SpecialLane" + lane, LaneX(lane), 1.4f, 600).transform;
		}

		// Track pieces beside the lanes: the first keeps 90 ahead of the base behind it; the
		// second starts on a base, so it spawns a piece at the spawn point and goes.
		GameObject[] pieces = { Prefab(Obj("TrackPieceA")), Prefab(Obj("TrackPieceB")) };
		Transform spawnPoint = Obj("TrackSpawnPoint", 16, 0, 200).transform;
		Box(Obj("Base", 12, 0, -40, "base"), 2, 1, 2);
		TrackPiece(12, spawnPoint, pieces, false);
		Box(Obj("Base", 16, 0, 0, "base"), 2, 1, 2);
		TrackPiece(16, spawnPoint, pieces, true);
	}

	static GameObject Flake (float x, float z, GameObject snowSound) {
		GameObject flake = Box(Obj("Snowflake", x, 1.4f, z, "Snowflake"), 1, 1, 1);
		Add<snowFlakeMove>(flake);
		flakeDestroy destroy = Add<flakeDestroy>(flake);
		destroy.deathPoint = -5;
		destroy.snowSound = snowSound;
		return flake;
	}

	static GameObject PowerUp (string tag, float x, float z) {
		GameObject pickup = Box(Obj(tag + "PowerUp", x, 1.4f, z, tag), 1, 1, 1);
		Add<snowFlakeMove>(pickup);
		Add<PowerUpDestroy>(pickup);
		// The model spins; the pickup itself moves along its own forward axis, so it must not.
		GameObject model = Obj(tag + "Model", x, 1.4f, z);
		model.transform.parent = pickup.transform;
		Add<Rotate>(model).rotateSpeed = 90;
		return pickup;
	}

	static void TrackPiece (float x, Transform spawnPoint, GameObject[] pieces, bool spotCheck) {
		DestroyScriptAlt piece = Add<DestroyScriptAlt>(Box(Obj("TrackPiece", x, 0, 0), 1, 1, 1));
		piece.spawnPoint = spawnPoint;
		piece.obj = pieces;
		piece.spotCheck = spotCheck;
	}

	static void Share () {
		Add<FacebookScreenshot>(Obj("Share")).cameraFlash = Prefab(Obj("CameraFlash"));
	}

	static void GameOver () {
		Add<HighScoreText>(Obj("HighScore"));
		Add<DisplaySnowFlakeBox>(Obj("SnowFlakeBox"));
		Share();
		Add<LoadingScreenSharp>(Obj("LoadingScreen"));
	}

	static void Highscore () {
		Add<HighScoreText>(Obj("HighScore"));
		Share();
	}

	static void Facebook () {
		Add<FacebookButtons>(Obj("FacebookButtons"));
		Share();
	}

	static void Snowmen () {
		Add<CharacterSelect>(Obj("Snowmen"));
		Add<DisplaySnowFlakeBox>(Obj("SnowFlakeBox"));
	}

	static void Hats () {
		TierHatGUI tiers = Add<TierHatGUI>(Obj("Tiers"));
		tiers.levelToLoad01 = "Tier1";
		tiers.levelToLoad02 = "Tier2";
		tiers.levelToLoad03 = "Tier3";
		tiers.levelToLoad04 = "Tier4";
		tiers.levelToLoad05 = "Tier5";
		Add<DisplaySnowFlakeBox>(Obj("SnowFlakeBox"));
	}

	/// <summary>
	/// Ten hats 10 apart, each behind its lock; the camera looks at one at a time.
	/// </summary>
	static void Tier<T> (int tier) where T : MonoBehaviour, new() {
		GameObject camera = Obj("Main Camera", 0, 0, -10, "MainCamera");
		Add<Camera>(camera);
		CameraTier view = Add<CameraTier>(camera);
		view.targetPos = new Transform[10];
		T select = Add<T>(Obj("HatSelect"));
		for (int i = 0; i < 10; i++) {
			string number = (10 * (tier - 1) + i + 1).ToString("00");
			GameObject padlock = Box(Obj("Lock" + number, 10 * i, 0, 0, "Buy"), 2, 2, 1);
			typeof(T).GetField("Lock" + (i + 1).ToString("00")).SetValue(select, padlock);
			view.targetPos[i] = Box(Obj("Hat" + number, 10 * i, 0, 1.5f, "wear" + number), 2, 2, 1).transform;
		}
		Add<DisplaySnowFlakeBox>(Obj("SnowFlakeBox"));
	}

	static void Controls () {
		Add<moveGUI3>(Obj("MoveButtons"));
		Add<ScrollGUI>(Obj("Swipe"));
		BLahBLah slider = Add<BLahBLah>(Obj("Slider", LaneX(2), 0, 0));
		slider.speed = 10;
		slider.targetPos = new Transform[4];
		for (int lane = 0; lane < 4; lane++) {
			slider.targetPos[lane] = Obj("Lane" + lane, LaneX(lane), 0, 0).transform;
		}
	}
}
