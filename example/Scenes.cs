// The example host's scenes, built in code as their scene files would be: every object and
// inspector value that the scripts' fields need, joined as the game joins them.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// Application.LoadLevel reaches this through Engine.build; an unknown name builds nothing.
	/// </summary>
	public static void Build(string name) {
		if (name == "Level1")
			Level1();
		else if (name == "Screen3")
			Screen3();
		// Screen1, the main menu, has no script in this code: it loads empty.
	}

	/// <summary>
	/// The parent is set before localPosition, so x, y and z are relative to the parent, or to the
	/// world when it is null. An object made with active false starts hidden.
	/// </summary>
	public static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, float z = 0, bool active = true) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, z);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Labels sit at the origin with no parent; those built inactive are messages shown later.
	/// </summary>
	static Text Label(string name, string text = "", bool active = true) {
		Text t = Obj(name, null, 0, 0, 0, active).AddComponent<Text>();
		t.text = text;
		return t;
	}

	// Menus and popups carry the tag "menu", so that the host can list the open ones.
	static GameObject Menu(string name) {
		// Built inactive, so every menu starts closed.
		GameObject g = Obj(name, null, 0, 0, 0, false);
		g.tag = "menu";
		return g;
	}

	/// <summary>
	/// Returns g so calls can chain. Engine's physics step only tests sphere colliders, and only
	/// pairs where at least one is a trigger.
	/// </summary>
	public static GameObject Sphere(GameObject g, float radius, bool trigger) {
		SphereCollider c = g.AddComponent<SphereCollider>();
		c.radius = radius;
		c.isTrigger = trigger;
		return g;
	}

	// The road runs straight ahead of the car along z: patients, the hospital and the fire on it,
	// pedestrians beside it.
	static void Level1() {
		GameObject controlObj = Obj("Control");
		controlObj.AddComponent<AudioSource>();
		Control control = controlObj.AddComponent<Control>();
		control.Butt = new AudioClip();
		control.power = 10;
		control.scoretext = Label("score");
		control.scoretext2 = Label("score change");
		control.lvltext = Label("mission");
		control.firetext = Label("call");
		control.capacitytext = Label("patients");
		control.timer = Label("timer");
		// This one hidden message object is also given to every patient and the hospital below.
		control.misstext = Label("message", "", false).gameObject;
		control.Win_menu = Menu("win menu");
		control.end_menu = Menu("end menu");
		control.pause_menu = Menu("pause menu");
		control.scoretext3 = Label("pause menu score");
		// Parented under the pause menu, so it shows and hides with it.
		control.scoretext3.transform.parent = control.pause_menu.transform;
		control._TUTOR = Obj("tutorial");
		control.Tutotial = new GameObject[8];
		// Eight popups, each a hidden "menu" under the tutorial object.
		for (int i = 0; i < control.Tutotial.Length; i++) {
			control.Tutotial[i] = Menu("tutorial popup " + i);
			control.Tutotial[i].transform.parent = control._TUTOR.transform;
		}
		control.tut = Obj("tutorial toggle").AddComponent<Toggle>();
		control.by_auto_btn = Obj("car buttons");
		control.by_shoot_btn = Obj("shoot button");
		control.move_btn = Obj("cannon buttons");
		control.kppD_btn = Obj("gear D button");
		// Gear D starts shown and gear R hidden.
		control.kppR_btn = Obj("gear R button", null, 0, 0, 0, false);
		control.ugon = Obj("ugon");
		control.life_bar = Obj("life bar");
		control.wbar = Obj("supply bar");
		control.wbarColor = Obj("supply bar colour", control.wbar.transform);
		// joy1 and joystick are the same object.
		control.joy1 = control.joystick = Obj("joystick");
		control.joy1.AddComponent<Canvas>();
		// The knob starts at (100, 100) under the joystick; Move_player gets it as joy1, and
		// Host's joystick command moves it.
		RectTransform knob = new GameObject("joystick knob").AddComponent<RectTransform>();
		knob.parent = control.joy1.transform;
		knob.localPosition = new Vector3(100, 100, 0);
		control.screenFader = Obj("screen fader").AddComponent<ScreenFader>();
		control.radio = new[] { new AudioClip(), new AudioClip() };
		control.radio_source = Obj("radio").AddComponent<AudioSource>();

		// A solid sphere of radius 2. It still meets the trigger spheres, since a pair needs just
		// one trigger.
		GameObject car = Sphere(Obj("ambulance"), 2, false);
		car.tag = "car";
		car.AddComponent<Rigidbody>().mass = 1500;
		control.carcontroll = car.AddComponent<RCCCarControllerV2>();
		// The same string goes to both the Cameras component and Control.
		control.name_car = car.AddComponent<Cameras>().name_car = "ambulance";
		Damage_car damage = car.AddComponent<Damage_car>();
		damage.damage_audio = car.AddComponent<AudioSource>();
		damage.hit = new AudioClip();
		control.car_transform = car.transform;
		control.car_body = Obj("car body", car.transform);
		control.car_salon = Obj("car salon", car.transform);
		// The two beacons sit 0.5 to either side and 2.5 above the car's centre, and move with it.
		control.migalka = new[] { Obj("beacon left", car.transform, -0.5f, 2.5f), Obj("beacon right", car.transform, 0.5f, 2.5f) };
		control.player_detected = Obj("Car_detected");
		control.Player = Obj("FPSController");
		control.player_mesh = Obj("player mesh", control.Player.transform);

		control.my_camera = Obj("camera rig").AddComponent<Cam>();
		control.camera = Obj("Main Camera", control.my_camera.transform);
		control.GUICam = control.camera.AddComponent<Camera>();
		control.CarCamera = Obj("chase camera").AddComponent<RCCCarCamera>();
		// The chase camera trails the car 4.36 up and 8 behind, by the stub's default distance.
		control.CarCamera.playerCar = car.transform;
		control.CarCamera.height = 4.36f;
		// Mounted 2 above the car and pitched up 20 degrees.
		GameObject cannon = Obj("water cannon", car.transform, 0, 2);
		cannon.transform.localEulerAngles = new Vector3(20, 0, 0);
		// Seven views: 0 and 1 ride the chase camera, 2 to 4 the car, and 5 and 6 the cannon.
		control.View = new[] { Obj("view 0", control.CarCamera.transform), Obj("view 1", control.CarCamera.transform),
			Obj("view 2", car.transform, 0, 3, -6), Obj("view 3", car.transform, 0, 2, -5), Obj("view 4", car.transform, 0, 1, 1),
			Obj("view 5", cannon.transform, 0, 1, -3), Obj("view 6", cannon.transform, 0, 3, -8) };

		Move_player cannonControl = cannon.AddComponent<Move_player>();
		cannonControl.control = control;
		cannonControl.joy1 = knob;
		cannonControl.cam = control.my_camera;
		cannonControl.speedRotation = 100;
		cannonControl.view = cannon;
		// A hidden trigger of radius 3, 12 ahead of the cannon along its local z, tagged "water".
		cannonControl.fx_water = Sphere(Obj("water spray", cannon.transform, 0, 0, 12, false), 3, true);
		cannonControl.fx_water.tag = "water";

		// The car starts at the origin facing z. With radii 3 and 2, the patient at 30 triggers
		// once the car's centre is within 5, at about z 25.
		foreach (float z in new[] { 30f, 55f, 80f })
			Sphere(Obj("patient", null, 0, 0, z), 3, true).AddComponent<patient>().missiontext = control.misstext;
		Sphere(Obj("hospital", null, 0, 0, 110), 5, true).AddComponent<hospital>().missiontext = control.misstext;
		GameObject fire = Obj("fire", null, 0, 0, 150);
		for (int i = 0; i < 5; i++)
			Obj("flames " + i, fire.transform, i - 2).AddComponent<ParticleSystem>();
		firebar bar = Sphere(Obj("firebar", fire.transform), 4, true).AddComponent<firebar>();
		bar.firehealth = Obj("fire health bar", null, 0, 0, 0, false);
		bar.missiontext = Label("fire message", "The fire is out!", false).gameObject;

		GameObject ragdoll = Obj("ragdoll");
		meshcganger ragdollMesh = ragdoll.AddComponent<meshcganger>();
		ragdollMesh.meshObj = Obj("ragdoll mesh", ragdoll.transform).AddComponent<SkinnedMeshRenderer>();
		// Off, so that it keeps the material that Death_man hands it.
		ragdollMesh.enabled = false;
		GameObject man = Sphere(Obj("ai_man"), 1, true);
		man.AddComponent<Player>();
		Death_man death = man.AddComponent<Death_man>();
		death.ai_Man = man.AddComponent<Ai_Man>();
		death.man = man;
		// Taken out of the scene, so the ragdoll gets no frames itself and only serves as a source
		// for copies.
		death.BotRagDoll = Engine.Prefab(ragdoll);
		meshcganger manMesh = Obj("man mesh", man.transform).AddComponent<meshcganger>();
		manMesh.meshObj = manMesh.gameObject.AddComponent<SkinnedMeshRenderer>();
		manMesh.mat = new[] { new Material { name = "coat" }, new Material { name = "jacket" } };
		// Beside the road at x 6. All three slots start at 0 and the timer at 0, so the first
		// Update spawns three copies, 0, 5 and 10 units along its forward.
		Res_Man res = Obj("res_man", null, 6, 0, 10).AddComponent<Res_Man>();
		// Making the man a prefab keeps the one built here out of play; only Res_Man's copies
		// walk.
		res.prefab = Engine.Prefab(man);
		res.man = new int[3];

		// 50 behind the start. botMax stays 0, so MakeBot adds no bot unless something raises it.
		Obj("game controller", null, 0, 0, -50).AddComponent<GameController>().bot = Engine.Prefab(Obj("bot"));
		stars wanted = Obj("stars").AddComponent<stars>();
		wanted.star = new GameObject[5];
		for (int i = 0; i < wanted.star.Length; i++)
			wanted.star[i] = Obj("star " + i, wanted.transform);
	}

	static void Screen3() {
		fireshop shop = Obj("shop").AddComponent<fireshop>();
		// Three upgrades; slider, price label and price share an index, so upgrade 1 costs 150.
		shop.spent = new[] { 100, 150, 200 };
		shop.sliders = new Slider[3];
		shop.spentT = new Text[3];
		for (int i = 0; i < shop.sliders.Length; i++) {
			shop.sliders[i] = Obj("upgrade " + i).AddComponent<Slider>();
			shop.spentT[i] = Label("price " + i);
		}
		shop.score = Label("score");
		shop.Loading = Label("loading", "Loading...", false).gameObject;
	}
}
