// The engine's part for this game, done by hand: it builds each level's objects with the game's
// scripts attached (the scene files are not here), runs frames from the player's typed input and
// prints what the scene shows, through the stand-in in stubs/UnityEngine.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {

	public static void Main(string[] args) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Start(args.Length > 0 ? args[0] : "Intro");
		int frame = 0;
		string line;
		while ((line = Console.ReadLine()) != null) {
			// One line is one frame, or N frames where it starts with N; presses go on the first.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int frames = words.Length > 0 && int.TryParse(words[0], out int n) ? n : 1;
			Input.axes["Horizontal"] = words.Contains("left") ? -1 : words.Contains("right") ? 1 : 0;
			int at = Array.IndexOf(words, "at");
			if (at >= 0)
				Input.pointer = new Vector2(float.Parse(words[at + 1]), float.Parse(words[at + 2]));
			if (words.Contains("jump"))
				Input.buttonsDown.Add("Jump");
			if (words.Contains("ctrl"))
				Input.keysDown.Add(KeyCode.RightControl);
			if (words.Contains("esc"))
				Input.keysDown.Add(KeyCode.Escape);
			Input.pointerDown = words.Contains("click");
			for (int i = 0; i < frames; i++) {
				Application.RunFrame();
				frame++;
				if (Application.quitRequested) {
					Console.WriteLine("quit");
					return;
				}
			}
			Print(frame);
		}
	}

	/// <summary>
	/// Names the project's user layer, hands the stand-in the level builder and loads the level.
	/// </summary>
	public static void Start(string level) {
		LayerMask.names[8] = "Ground";
		Application.levelBuilder = Build;
		Application.LoadLevel(level);
		Application.RunFrame();
	}

	static void Print(int frame) {
		Console.WriteLine("-- " + Application.loadedLevelName + ", frame " + frame);
		foreach (GameObject o in GameObject.scene) {
			string text = o.name + " " + o.transform.position.x.ToString("F2") + ", " + o.transform.position.y.ToString("F2");
			SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
			if (sprite != null)
				text += " " + (sprite.sprite == null ? "" : sprite.sprite.name) + " alpha " + sprite.color.a.ToString("F2") + (sprite.enabled ? "" : " hidden");
			if (o.GetComponent<ParticleSystem>() != null && o.GetComponent<ParticleSystem>().isPlaying)
				text += " particles";
			if (o.GetComponent<AudioSource>() != null && o.GetComponent<AudioSource>().isPlaying)
				text += " sound";
			if (o.GetComponent<Animator>() != null)
				text += " | " + o.GetComponent<Animator>();
			Console.WriteLine(text);
		}
	}

	/// <summary>
	/// Builds the objects that the level's scene holds, with the example's inspector values.
	/// </summary>
	public static void Build(string level) {
		switch (level) {
		case "Intro":
			Splash("Calsavan").AddComponent<ChangeIntro>();
			break;
		case "DuskEye":
			Splash("DuskEye").AddComponent<ChangeScene>();
			break;
		case "MenuInicial":
			Button("Start", 1).AddComponent<StartGame>();
			Button("Credits", -0.5f).AddComponent<Credits>();
			Button("Exit", -2).AddComponent<ExitGame>();
			GameObject title = Make("Title", 0, 3);
			title.AddComponent<SpriteRenderer>().sprite = new Sprite("title");
			Pulse pulse = title.AddComponent<Pulse>();
			pulse.alphaSpeed = 0.01f;
			pulse.alphaMin = 0.3f;
			break;
		case "Credits":
			Button("Back", -2).AddComponent<Menu>();
			break;
		case "House":
			House();
			break;
		case "Fase01":
			Fase01();
			break;
		}
	}

	static GameObject Make(string name, float x, float y, float z = 0) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static GameObject Splash(string clip) {
		GameObject splash = Make(clip, 0, 0);
		splash.AddComponent<SpriteRenderer>().sprite = new Sprite(clip);
		splash.AddComponent<Animator>().Play(clip);
		return splash;
	}

	static GameObject Button(string name, float y) {
		GameObject button = Make(name, 0, y);
		ChangeButtonSprite sprites = button.AddComponent<ChangeButtonSprite>();
		sprites.idleSprite = new Sprite(name + "Idle");
		sprites.overSprite = new Sprite(name + "Over");
		return button;
	}

	/// <summary>
	/// The hero, tag Player, then the camera that follows it and the GameController, which both
	/// play levels hold.
	/// </summary>
	static GameObject Hero(string name) {
		GameObject hero = Make(name, 0, 0);
		hero.tag = "Player";
		hero.AddComponent<Rigidbody2D>();
		hero.AddComponent<BoxCollider2D>();
		hero.AddComponent<Animator>().Play("Idle");
		GameObject camera = Make("Main Camera", 0, 1, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraController>().player = hero;
		Make("GameController", 0, 0).AddComponent<GameController>();
		return hero;
	}

	// A child with a trigger box tells the puzzle object when the hero stands on it.
	static void PuzzleTrigger(GameObject puzzleObject) {
		GameObject trigger = Make(puzzleObject.name + "Trigger", puzzleObject.transform.position.x, 0);
		trigger.transform.parent = puzzleObject.transform;
		trigger.AddComponent<BoxCollider2D>().isTrigger = true;
		trigger.AddComponent<PuzzleTriggerBehavior>();
	}

	static void House() {
		HeroNormalController walker = Hero("Hero").AddComponent<HeroNormalController>();
		walker.maxSpeed = 3;
		walker.moveForce = 50;

		GameObject key = Make("Key", 8, 0);
		key.AddComponent<KeyBehavior>().index = 0;
		key.AddComponent<SpriteRenderer>().sprite = new Sprite("key");
		key.AddComponent<ParticleSystem>();
		key.AddComponent<AudioSource>();
		PuzzleTrigger(key);

		GameObject text = new GameObject("TextLocked", false);
		text.AddComponent<SpriteRenderer>().sprite = new Sprite("locked");
		text.AddComponent<TextLocked>();
		GameObject door = Make("Door", 4, 0);
		DoorBehavior doorBehavior = door.AddComponent<DoorBehavior>();
		doorBehavior.index = 1;
		doorBehavior.text = text;
		PuzzleTrigger(door);

		GameObject manager = Make("PuzzleManager", 0, 0);
		manager.tag = "PuzzleManager";
		manager.AddComponent<PuzzleManagerBehavior>().puzzleObjects = new[] { key, door };
	}

	static void Fase01() {
		GameObject hero = Hero("HeroPossessed");
		Animator anim = hero.GetComponent<Animator>();
		anim.AddTransition("Idle", "Combo01", a => a.GetInteger("StepCombo") == 1);
		anim.AddTransition("Combo01", "Combo02", a => a.GetInteger("StepCombo") == 2);
		anim.AddTransition("Combo01", "Idle", a => a.GetInteger("StepCombo") == 0);
		anim.AddTransition("Combo02", "Idle", a => a.GetInteger("StepCombo") == 0);
		hero.AddComponent<HeroPossessed>();
		hero.AddComponent<Combo>();
		Make("GroundCheck", 0, -0.6f).transform.parent = hero.transform;
		GameObject ground = Make("Ground", 0, -1);
		ground.layer = LayerMask.NameToLayer("Ground");
		ground.AddComponent<BoxCollider2D>().size = new Vector2(200, 1);

		GameObject enemy = new GameObject("Enemy", false);
		enemy.tag = "Enemy";
		enemy.AddComponent<Rigidbody2D>();
		enemy.AddComponent<BoxCollider2D>();
		Animator enemyAnim = enemy.AddComponent<Animator>();
		enemyAnim.Play("Spawn");
		enemyAnim.SetInteger("Life", 3);
		enemyAnim.AddTransition(null, "Dead", a => a.GetInteger("Life") <= 0);
		enemyAnim.AddTransition("Spawn", "Idle", a => a.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1);
		foreach (string from in new[] { "Idle", "Walk", "Atack" })
			enemyAnim.AddTransition(from, "Hurt", a => a.GetBool("Atacked"));
		enemyAnim.AddTransition("Hurt", "Idle", a => !a.GetBool("Atacked"));
		enemyAnim.AddTransition("Idle", "Atack", a => a.GetBool("Atack"));
		enemyAnim.AddTransition("Walk", "Atack", a => a.GetBool("Atack"));
		enemyAnim.AddTransition("Atack", "Idle", a => !a.GetBool("Atack"));
		enemyAnim.AddTransition("Idle", "Walk", a => a.GetFloat("Speed") > 0.5f);
		enemyAnim.AddTransition("Walk", "Idle", a => a.GetFloat("Speed") < 0.5f);
		enemyBehavior ai = enemy.AddComponent<enemyBehavior>();
		ai.distanceToFollow = 6;
		ai.speedToFollow = 1;
		ai.distanceToPatrol = 2;
		ai.speedPatrol = 1;
		ai.distanceToAtack = 1;
		Make("EnemySpawner", 2, 0).AddComponent<enemyManagerBehavior>().EnemyPrefab = enemy;

		GameObject minion = Make("Minion", -6, 2);
		minion.AddComponent<Rigidbody2D>();
		MinionBehavior follower = minion.AddComponent<MinionBehavior>();
		follower.player = hero;
		follower.distanceToFollow = 3;
		follower.speedToFollow = 2;
		follower.distanceToPatrol = 1;
		follower.speedPatrol = 0.05f;

		Make("HealthBar", -6, 4).AddComponent<HealthBarController>().player = hero;
		GameObject background = Make("Background", 0, 0);
		background.AddComponent<SpriteRenderer>().sprite = new Sprite("background");
		background.AddComponent<Parallax>();
	}
}
