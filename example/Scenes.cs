// The scenes of ../shared/JOBS.md, built in code from the game's real scripts, as a Unity scene file would
// wire them: named objects with placeholder materials and sounds, and plausible public values.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	public static void Load(string scene) {
		// Engine.Load and scene changes asked for during a frame both build through this method,
		// after the old objects and pending calls are cleared.
		Engine.build = Build;
		Engine.Load(scene);
	}

	/// <summary>
	/// An unknown scene name builds no objects but still prints the loaded message.
	/// </summary>
	static void Build(string scene) {
		if (scene == "Menu") {
			Menu();
		}
		else if (scene == "Scene1") {
			Scene1();
		}
		else if (scene == "EndGame") {
			EndGame();
		}
		Console.WriteLine("Loaded scene " + scene);
	}

	static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0) {
		// Objects start tagged Untagged at the origin unless the caller passes a tag and a
		// position.
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>
	/// The trigger flag decides in Commands.Contact whether a pair of colliders exchanges trigger
	/// or collision messages.
	/// </summary>
	static BoxCollider Box(GameObject o, bool trigger) {
		BoxCollider box = o.AddComponent<BoxCollider>();
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>
	/// An area is an invisible trigger box, known to scripts only by its tag and name.
	/// </summary>
	static GameObject Area(string name, string tag, float x, float y, float z) {
		GameObject o = Make(name, tag, x, y, z);
		Box(o, true);
		return o;
	}

	/// <summary>
	/// Each call makes a new material, so two materials named Mat1 are still separate objects.
	/// </summary>
	static Material Mat(string name) => new Material { name = name };

	static AudioClip Clip(string name) => new AudioClip { name = name };

	static GUIText Label(string name, string text = "") {
		GUIText label = Make(name).AddComponent<GUIText>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Makes a named object with a Renderer and a component of type T, and returns T so the caller
	/// can fill in its fields.
	/// </summary>
	static T Button<T>(string name) where T : Component, new() {
		GameObject o = Make(name);
		o.AddComponent<Renderer>();
		return o.AddComponent<T>();
	}

	static void Menu() {
		// The menu's three buttons each get their own pair of materials, Mat1 and Mat2.
		Make("Menu").AddComponent<MenuControl>();
		OnMouseClick play = Button<OnMouseClick>("Play");
		play.Mat1 = Mat("Mat1");
		play.Mat2 = Mat("Mat2");
		HELPdia help = Button<HELPdia>("Help");
		help.Mat1 = Mat("Mat1");
		help.Mat2 = Mat("Mat2");
		INFOdia info = Button<INFOdia>("Info");
		info.Mat1 = Mat("Mat1");
		info.Mat2 = Mat("Mat2");
	}

	static void Scene1() {
		// The player starts one unit up, with a solid box, a Rigidbody and an AudioSource.
		GameObject dolt = Make("Dolt", "Player", 0, 1, 0);
		DoltMove move = dolt.AddComponent<DoltMove>();
		dolt.AddComponent<Rigidbody>();
		dolt.AddComponent<AudioSource>();
		Box(dolt, false);
		move.GravityAMT = -20;
		move.spd = 10;
		move.pwr = 30;
		move.HP = 3;
		move.jumpsound = Clip("jump");
		move.DamageSound = Clip("damage");
		move.pickup = Clip("pickup");
		// Each label is its own object. The DisplayText label is later shared with the Key, so
		// both scripts write to the same text.
		move.scoreText = Label("ScoreText");
		move.displayText = Label("DisplayText", "Find the House, and mind the spikes");
		move.otherText = Label("OtherText");
		// The model is a separate object placed at the player's start position.
		Make("DoltModel", "Untagged", 0, 1, 0).AddComponent<DoltRotate>();

		// The camera follows the player object, with look set and a speed of 30.
		GameObject camera = Make("Camera", "MainCamera", 0, 21, -60);
		CameraFollow follow = camera.AddComponent<CameraFollow>();
		camera.AddComponent<AudioSource>();
		follow.player = dolt;
		follow.look = true;
		follow.spd = 30;

		GameObject blade = Make("Blade", "Untagged", 10, 1, 0);
		Blade cut = blade.AddComponent<Blade>();
		Box(blade, true);
		cut.target = dolt.transform;
		cut.spd = 180;

		GameObject golt = Make("Golt", "GOLT", 30, 1, 30);
		GoltMovement walk = golt.AddComponent<GoltMovement>();
		Box(golt, false);
		// Golt gets both a solid and a trigger box. A contact with another object's single box
		// then sends one collision and one trigger message to each side.
		Box(golt, true);
		walk.spd = 5;
		walk.Delay = 100;
		// The Wall object is made here and handed to Golt's walls field, with its own solid box.
		walk.walls = Make("Wall", "WALL", 40, 1, 30);
		Box(walk.walls, false);

		GameObject key = Make("Key", "Untagged", 0, 1, 50);
		Key keep = key.AddComponent<Key>();
		key.AddComponent<AudioSource>();
		Box(key, false);
		keep.pickup = Clip("pickup");
		keep.target = dolt.transform;
		keep.spd = 180;
		keep.displayText = move.displayText;
		// The locked area at z 100 lies ahead of the key at z 50.
		Area("Locked", "LOCKED", 0, 1, 100);

		GameObject phone = Make("Phone", "Untagged", 20, 1, 60);
		phone.AddComponent<Phone>().pickup = Clip("pickup");
		phone.AddComponent<AudioSource>();
		Box(phone, false);
		Area("Wise", "Wise", -20, 1, 60);
		GameObject bridge = Make("Bridge", "Untagged", 0, 0, 150);
		bridge.AddComponent<DrawBridge>();
		// The bridge starts turned 90 degrees about the z axis.
		bridge.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 90));

		GameObject target = Make("MoltTarget", "Untagged", -15.6f, 1, 59.2f);
		// Molt1 starts at z 20 and Molt2 at z 40. Both share one player and one MoltTarget, and
		// each has its own model object with three materials.
		for (int i = 1; i <= 2; i++) {
			GameObject molt = Make("Molt" + i, "Untagged", -30, 1, 20 * i);
			MoltFollow mf = molt.AddComponent<MoltFollow>();
			mf.bx = Box(molt, false);
			mf.player = dolt.transform;
			mf.target = target.transform;
			mf.speed = 10;
			mf.place = Make("MoltModel" + i, "Untagged", -30, 1, 20 * i);
			mf.place.AddComponent<Renderer>();
			MOLTCHANGE look = mf.place.AddComponent<MOLTCHANGE>();
			look.M1 = Mat("M1");
			look.M2 = Mat("M2");
			look.M3 = Mat("M3");
		}

		// The House is a trigger area tagged BOSS, and DoltMove keeps it in place.
		GameObject house = Area("House", "BOSS", -23.1f, 73.35f, 1529f);
		House boss = house.AddComponent<House>();
		house.AddComponent<Animation>();
		move.place = house;
		GameObject[] fires = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// Fire i goes to x -43.1 plus 40 times (i % 2) and z 1509 plus 40 times (i / 2). Fire1
			// is at (-43.1, 1509) and Fire4 at (-3.1, 1549): the four corners of a 40-unit square
			// centred on the House at (-23.1, 1529).
			fires[i] = Make("Fire" + (i + 1), "Untagged", -43.1f + 40 * (i % 2), 73.35f, 1509f + 40 * (i / 2));
			FireBall ball = fires[i].AddComponent<FireBall>();
			Box(fires[i], false);
			ball.target = dolt.transform;
			ball.speed = 13;
		}
		boss.f1 = fires[0];
		boss.f2 = fires[1];
		boss.f3 = fires[2];
		boss.f4 = fires[3];

		// These trigger areas differ only by tag and place.
		Area("Boost", "Boost", 10, 0, 10);
		Area("Runway", "Runway", 0, 0, 200);
		Area("Fell", "Fell", 0, -50, 0);
		Area("Checkpoint", "Checkpoint", 0, 0, 300);
		Area("Checkpoint2", "Checkpoint2", 0, 0, 600);
		// Only Spike also carries a DeathSpike script.
		Area("Spike", "Spike", 5, 0, 400).AddComponent<DeathSpike>();
		Area("SSpike", "SSpike", 0, 60, 1450);
		// This tag is lowercase cake, unlike the area's name.
		Area("Cake", "cake", -10, 1, 10);

		// Each light has a Renderer, a Halo and two materials. Light1 sits at z 300 by Checkpoint
		// and Light2 at z 600 by Checkpoint2.
		LightChange light1 = Make("Light1", "Untagged", 3, 5, 300).AddComponent<LightChange>();
		light1.gameObject.AddComponent<Renderer>();
		light1.gameObject.AddComponent<Halo>();
		light1.Mat1 = Mat("Mat1");
		light1.Mat2 = Mat("Mat2");
		LightChange2 light2 = Make("Light2", "Untagged", 3, 5, 600).AddComponent<LightChange2>();
		light2.gameObject.AddComponent<Renderer>();
		light2.gameObject.AddComponent<Halo>();
		light2.Mat1 = Mat("Mat1");
		light2.Mat2 = Mat("Mat2");

		// The Flowchart object exists only to host CustomScript.
		Make("Flowchart").AddComponent<CustomScript>();
	}

	static void EndGame() {
		GameObject score = Make("Score");
		// Both end scripts are given a Text component on their own object.
		score.AddComponent<NOTGUI>().kay = score.AddComponent<Text>();
		GameObject high = Make("HighScore");
		high.AddComponent<HighScoreDisplay>().ScoreText = high.AddComponent<Text>();
	}
}
