// The host's part: builds the scenes in code, wired as the inspector would. Scene 1 is the gameplay
// scene; scene 0, the menu, whose scripts are not part of this project, is empty.
using SWS;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	// Registered for Application.LoadLevel.
	public static void Load(int index)
	{
		// Any other index leaves the scene empty, as LoadLevel has already cleared it.
		if (index != 1)
			return;
		// The MainCamera tag is what Camera.main looks for; FrontCamera, untagged and disabled,
		// never qualifies.
		GameObject camera = Make("Main Camera", "MainCamera");
		camera.AddComponent<Camera>();
		Make("FrontCamera").AddComponent<Camera>().enabled = false;
		foreach (string name in new[] { "CoinsVal", "Points", "Timer" })
			Make(name).AddComponent<Text>();
		Slider health = Make("Health").AddComponent<Slider>();
		health.maxValue = 10;
		health.value = 10;
		Make("FillBar").AddComponent<Image>();
		Make("EnemyLife");
		Make("MiniMap").AddComponent<bl_MiniMap>();
		foreach (string name in new[] { "scream", "bgmusic", "mainmenu_button_click", "gameplay_level_complete", "gameplay_level_fail", "carCrash", "carDestruction", "gameplay_dino_death" })
			Make(name).AddComponent<AudioSource>();
		// Find returns only active objects, which these newly made ones are.
		GameObject.Find("scream").GetComponent<AudioSource>().Play();
		GameObject.Find("bgmusic").GetComponent<AudioSource>().Play();
		Make("explosionEffect").AddComponent<ParticleSystem>();
		Make("goatcar").AddComponent<Rigidbody>().isKinematic = true;
		Make("RCC_Car Camera").AddComponent<RCC_Camera>();
		Make("COM");

		// The goat, and the flying goat that levels from 5 on show instead.
		GameObject carControls = Make("CarControls", active: false);
		// CarControls starts inactive and GoatControls active; both go into HorseControl's arrays.
		GameObject goatControls = Make("GoatControls");
		GameObject player = Goat("Player", true);
		player.AddComponent<CharacterController>();
		player.AddComponent<Animator>();
		HorseControl horse = player.AddComponent<HorseControl>();
		horse.carcontrols = new[] { carControls };
		horse.goatcontrols = new[] { goatControls };
		// AddComponent runs Awake only on an active object, so Flying's components get theirs when
		// it is first activated, with all its components already added.
		GameObject flying = Goat("Flying", false);
		flying.AddComponent<Rigidbody>();
		flying.AddComponent<Animator>();
		flying.AddComponent<BasicBehaviour>().playerCamera = camera.transform;
		flying.AddComponent<AimBehaviour>();

		// GameLogic's Awake, if any, runs inside AddComponent, before the fields below are set;
		// its Start waits for the first frame run, after the wiring.
		GameLogic logic = Make("GameLogic").AddComponent<GameLogic>();
		logic.pauseObj = Make("PauseDialog");
		logic.helpObj = Make("HelpDialog", active: false);
		logic.levelComplete = Make("LevelComplete");
		Make("Next", parent: logic.levelComplete);
		Make("coinsValueonComplete", parent: logic.levelComplete).AddComponent<Text>();
		logic.levelFail = Make("LevelFail");
		logic.rateus = Make("RateUs", active: false);
		logic.infoDialog = Make("InfoDialog", active: false);
		// Fifteen slots, index i holding Level(i+1) and Spawn(i+1).
		logic.levels = new GameObject[15];
		logic.spawnpoints = new GameObject[15];
		for (int i = 0; i < 15; i++)
		{
			// Each Info stays out of the hierarchy until both it and InfoDialog are active.
			Make("Info" + (i + 1), parent: logic.infoDialog, active: false);
			logic.levels[i] = Make("Level" + (i + 1), active: false);
			logic.spawnpoints[i] = Make("Spawn" + (i + 1));
			// Spawn points run along x in steps of 5: Spawn3, at i = 2, is at (10, 0, -5).
			logic.spawnpoints[i].transform.position = new Vector3(5 * i, 0, -5);
		}
		logic.player1 = player;
		logic.goat = player;
		logic.goatcontrols = goatControls;
		logic.attackbutton = Make("AttackButton");
		logic.flyinggoat = Make("FlyingGoat");
		logic.flyingcamera = Make("FlyingCamera");
		logic.goatwithoutfly = flying;
		logic.flybutton = Make("FlyButton", active: false);
		logic.flyhighbutton = Make("FlyHighButton", active: false);
		logic.groundbutton = Make("GroundButton", active: false);
		Make("GameManager").AddComponent<GameControl>();

		// Things to act on.
		GameObject broken = Make("BrokenBuilding");
		// Building1 stands at (10, 0, 10), Building2 at (20, 0, 10); both share the one
		// BrokenBuilding.
		for (int i = 1; i <= 2; i++)
		{
			GameObject building = Make("Building" + i);
			building.transform.position = new Vector3(10 * i, 0, 10);
			building.AddComponent<Rigidbody>();
			Buildings script = building.AddComponent<Buildings>();
			script.particle = Make("BuildingParticle" + i).AddComponent<ParticleSystem>().transform;
			script.BrokenBuilding = broken;
		}
		// One inactive particle, shared by both cars.
		Transform carParticle = Make("CarParticle", active: false).AddComponent<ParticleSystem>().transform;
		for (int i = 1; i <= 2; i++)
		{
			GameObject car = Make("Car" + i, "car");
			car.transform.position = new Vector3(-10 * i, 0, 10);
			Make("Car" + i + "Body", parent: car);
			// The wreck child starts hidden beside the visible body.
			Make("Car" + i + "Wreck", parent: car, active: false);
			car.AddComponent<Rigidbody>().useGravity = false;
			car.AddComponent<splineMove>();
			car.AddComponent<bl_MiniMapItem>();
			CarPoint point = car.AddComponent<CarPoint>();
			point.particle = carParticle;
			// Disabled, so the frame loop skips its Start and Update, though its Awake has already
			// run and SendMessage still reaches it.
			point.enabled = false;
		}
		GameObject enemy = Make("Enemy");
		enemy.transform.position = new Vector3(0, 0, 30);
		enemy.AddComponent<bl_MiniMapItem>();
		enemy.AddComponent<EnemeyScript>();
		// Each name doubles as its tag.
		foreach (string name in new[] { "dest", "goatCar", "bullet", "TankBullet", "fire" })
			Make(name, name).AddComponent<Collider>();
		GameObject.Find("goatCar").AddComponent<bl_MiniMapItem>();
	}

	// A goat: child 0 holds its Animation, and that child's child 0 the selected character's skin.
	static GameObject Goat(string name, bool active)
	{
		// Both goats carry the Player tag, but tag searches see only the active one.
		GameObject goat = Make(name, "Player", active: active);
		GameObject model = Make(name + "Model", parent: goat);
		model.AddComponent<Animation>();
		Make(name + "Skin", parent: model).AddComponent<SkinnedMeshRenderer>();
		return goat;
	}

	static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, bool active = true)
	{
		// The constructor adds the object to GameObject.all, so it is findable at once.
		GameObject g = new GameObject(name) { tag = tag };
		// The parent is set before SetActive, so activeInHierarchy already counts the parent's
		// state when Wake checks it.
		if (parent != null)
			g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}
}
