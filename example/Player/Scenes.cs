// The build list: a short method a scene that creates the objects the scene holds and sets their
// inspector values, as Unity's scene files would. Sprites and clips are blank placeholders.
using UnityEngine;
using UnityEngine.UI;

public static partial class Player {
	/// <summary>
	/// The order of this list sets each scene's index. Engine.Start loads entry 0, the splash.
	/// Application.LoadLevel picks a scene either by that index or by the name in each pair, so
	/// reordering or renaming an entry changes which scene a LoadLevel call reaches.
	/// </summary>
	public static readonly (string, System.Action)[] BuildList = {
		("SplashScreen", Splash), ("MainMenu", Menu), ("GameOver", GameOver), ("TestGame", TestGame),
		("TransitionScene", Transition), ("Bubbles", Bubbles), ("FindTheSock", FindTheSock), ("Fire", Fire),
		("Quickdraw", QuickdrawScene), ("Sniper", Sniper), ("Dodgeball", Dodgeball), ("Swipe", Swipe),
		("TargetPractice", TargetPractice), ("Ignis", Ignis)
	};

	/// <summary>
	/// The GameObject constructor adds the object to the engine's list, so it joins whatever scene
	/// is being built at the time.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, string tag = "Untagged") {
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, y);
		return go;
	}

	/// <summary>
	/// Load sends Awake only to new objects that are active, and Live skips inactive ones, so this
	/// template stays hidden and unawoken until a script copies it.
	/// </summary>
	static GameObject Prefab(string name, string tag = "Untagged") {
		GameObject go = Obj(name, 0, 0, tag);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Each call makes a new Sprite, so two blanks with the same name are distinct objects that
	/// match only by name.
	/// </summary>
	static Sprite Blank(string name) {
		return new Sprite { name = name };
	}

	static GameObject Art(GameObject go, string sprite) {
		go.AddComponent<SpriteRenderer>().sprite = Blank(sprite);
		return go;
	}

	/// <summary>
	/// Engine.Touch counts two boxes as touching when the gap between their centres is less than
	/// half their summed sizes on both axes.
	/// </summary>
	static void Box(GameObject go, float width, float height, bool trigger = false) {
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
	}

	static void Timer(float seconds, bool loseOnTimeOut) {
		SceneTime timer = Obj("Timer").AddComponent<SceneTime>();
		timer.gameTime = seconds;
		timer.loseOnTimeOut = loseOnTimeOut;
	}

	static void Splash() {
		// Only the splash scene makes the GameManager, and Load destroys every object that is not
		// kept, so the GameManager outlasts later loads only if DontDestroyOnLoad is called on it.
		Obj("GameManager", 0, 0, "GameManager").AddComponent<GameManager>();
		GameObject splash = Obj("Splash", 0, -2);
		SplashScreen screen = splash.AddComponent<SplashScreen>();
		screen.startMarker = new Vector3(0, -2, 0);
		screen.endMarker = new Vector3(0, 0, 0);
		screen.soundDelay = 0.5f;
		screen.splashScreenLife = 2;
		screen.spriteObj = Art(Obj("Logo"), "logo");
		AudioSource sound = splash.AddComponent<AudioSource>();
		sound.clip = new AudioClip { name = "splash" };
		// With playOnAwake off, AudioSource.Awake prints nothing when the scene loads.
		sound.playOnAwake = false;
	}

	static void Menu() {
		GameObject music = Prefab("BGMusic", "BGMusic");
		music.AddComponent<AudioSource>().clip = new AudioClip { name = "music" };
		Obj("Menu").AddComponent<MainMenuScript>().music = music;
		// Each panel is tagged with its own name, so FindGameObjectWithTag("Credits") finds the
		// Credits panel.
		foreach(string panel in new[] { "MainMenu", "LevelSelect", "Credits" }) Obj(panel, 0, 0, panel);
		GameObject score = Obj("Score");
		ScoreScript script = score.AddComponent<ScoreScript>();
		script.winText = score.AddComponent<Text>();
		// Both Text components sit on one object, and GetComponent<Text> returns only the first,
		// so livesText can be reached only through this field.
		script.livesText = score.AddComponent<Text>();
	}

	static void GameOver() {
		Obj("GameOver").AddComponent<GameOverScript>();
	}

	static void TestGame() {
		Obj("TestGame").AddComponent<TestGameScript>();
	}

	static void Transition() {
		TransitionScript script = Obj("Transition").AddComponent<TransitionScript>();
		script.transitions = new Image[3];
		for(int i = 0; i < 3; i++) script.transitions[i] = Obj("Transition" + (i + 1)).AddComponent<Image>();
	}

	static void Bubbles() {
		for(int i = 1; i <= 3; i++) {
			// The x position 3i − 6 places the bubbles at −3, 0 and 3. At 3 units apart, their
			// 1.5-wide boxes never overlap.
			GameObject bubble = Art(Obj("Bubble" + i, 3 * i - 6, 0, "Bubble"), "bubble");
			bubble.AddComponent<Bubble>().poppedSprite = Blank("popped");
			Box(bubble, 1.5f, 1.5f);
		}
		Obj("Tracker").AddComponent<BubbleTracker>();
		Timer(5, true);
	}

	static void FindTheSock() {
		// Each drawer's closed position, as drawerOpen has it.
		float[] closed = { -6.76f, 1.81f, -2.6f, 2.74f, 1.54f, 3.62f, -6.77f, -0.56f, -2.59f, 0.35f, 1.54f, 1.26f, -6.76f, -2.95f, -2.64f, -2.05f, 1.54f, -1.15f };
		GameObject[] drawers = new GameObject[9];
		for(int i = 0; i < 9; i++) {
			// Pair i of closed holds drawer i's x and y, for example Drawer1 at (−6.76, 1.81) and
			// Drawer9 at (1.54, −1.15). The drawers are tagged drawer1 to drawer9.
			drawers[i] = Art(Obj("Drawer" + (i + 1), closed[2 * i], closed[2 * i + 1], "drawer" + (i + 1)), "drawer");
			drawers[i].AddComponent<drawerOpen>();
			Box(drawers[i], 2.5f, 1.2f);
		}
		// At y −20, the sock starts far outside the view, which spans y −5 to 5.
		GameObject sock = Art(Obj("Sock", 0, -20), "sock");
		sock.AddComponent<sockPos>().drawers = drawers;
		Box(sock, 1, 1);
		Obj("Clutter").AddComponent<findMiniGame>().randomObj = Art(Prefab("Junk"), "junk");
		Timer(8, true);
	}

	static void Fire() {
		GameObject hose = Art(Obj("Hose", 0, -3), "hose");
		fireMiniGame game = hose.AddComponent<fireMiniGame>();
		game.fire = Art(Obj("Fire", 0, 1), "fire");
		game.water = Art(Prefab("Water"), "water");
		Box(hose, 2, 2);
		Timer(6, true);
	}

	static void QuickdrawScene() {
		GameObject scene = Art(Obj("Quickdraw"), "background0");
		Quickdraw game = scene.AddComponent<Quickdraw>();
		game.drawDelay = 2;
		game.drawWindow = 0.5f;
		game.postDrawDelay = 1;
		game.drawObj = Art(Prefab("Draw"), "draw");
		game.fillBarHolder = Art(Obj("FillBarHolder", 0, -4), "barholder");
		game.fillBar = Art(Obj("FillBar", 0, -4), "bar");
		scene.AddComponent<BackgroundSwap>().images = new[] { Blank("background0"), Blank("background1"), Blank("background2") };
		// With 54 pixels per unit, the box is 960/54 by 540/54, about 17.8 by 10 units. It covers
		// the whole view, so a click anywhere lands on this object.
		Box(scene, Screen.width / Camera.pixelsPerUnit, Screen.height / Camera.pixelsPerUnit);
	}

	static void Sniper() {
		GameObject target = Art(Obj("Target"), "target");
		target.AddComponent<HoverMechanic>();
		Box(target, 2, 2);
		Art(Obj("Crosshair"), "crosshair").AddComponent<MoveMouse2>();
		Timer(8, true);
	}

	static void Dodgeball() {
		GameObject player = Art(Obj("Player"), "player");
		player.AddComponent<DodgeBall>();
		// The player's box is a trigger, so its contacts with the ball send OnTriggerEnter2D
		// instead of a collision message.
		Box(player, 1, 1, true);
		GameObject ball = Art(Obj("Ball", 5, 3, "target"), "ball");
		ball.AddComponent<PathFinding>();
		ball.AddComponent<Rigidbody2D>();
		Box(ball, 1, 1);
		Timer(5, false);
	}

	static void Swipe() {
		GameObject cursor = Art(Obj("Cursor"), "cursor");
		cursor.AddComponent<MoveMouse>();
		cursor.AddComponent<SwipeScript>();
		Box(cursor, 0.5f, 0.5f, true);
		// The cursor's 0.5 box and this 2 box overlap when their centres are less than 1.25 apart
		// on both axes.
		Box(Art(Obj("Target", 0, 0, "target"), "target"), 2, 2);
		Timer(5, true);
	}

	static void TargetPractice() {
		GameObject crosshair = Art(Obj("Crosshair"), "crosshair");
		crosshair.AddComponent<MoveMouse>();
		crosshair.AddComponent<Rigidbody2D>();
		Box(crosshair, 0.5f, 0.5f, true);
		for(int hits = 1; hits <= 2; hits++) {
			// The x position 6·hits − 9 puts Target1, which breaks after 1 hit, at −3 and Target2,
			// which needs 2 hits, at 3.
			GameObject target = Art(Obj("Target" + hits, 6 * hits - 9, 0), "target");
			target.AddComponent<DestroyOnTriggerEnter>().hitsToBreak = hits;
			Box(target, 1, 1);
		}
		BurstAndFade burst = Art(Obj("Burst"), "burst").AddComponent<BurstAndFade>();
		burst.xBurst = 2;
		burst.yBurst = 2;
		Timer(5, false);
	}

	static void Ignis() {
		// The player at y −2.6 and the ground at y −3.3 are 0.7 apart, which is less than (1 + 1)
		// / 2. Neither box is a trigger, so OnCollisionEnter2D is sent on the first frame.
		GameObject player = Art(Obj("Player", -5, -2.6f, "Player"), "ignis");
		player.AddComponent<Jump>().speed = 8;
		player.AddComponent<Rigidbody2D>();
		Box(player, 1, 1);
		Box(Obj("Ground", 0, -3.3f), 20, 1);
		GameObject obstacle = Art(Prefab("Obstacle"), "obstacle");
		obstacle.AddComponent<ObsticalController>();
		obstacle.AddComponent<Rigidbody2D>();
		Box(obstacle, 1, 1);
		ObsticalGenerator generator = Obj("Generator").AddComponent<ObsticalGenerator>();
		generator.timerDuration = 2;
		generator.obstical = obstacle;
		Art(Obj("Background"), "background").AddComponent<BackgroundScroll>();
		GameObject ember = Art(Obj("Ember"), "ember");
		// The ember has no box, so it never receives touch or mouse messages.
		ember.AddComponent<PathFinding2>();
		ember.AddComponent<Rigidbody2D>();
		Timer(6, false);
	}
}
