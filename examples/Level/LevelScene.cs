// Level 1-1 (scene 41) built in code for the stand-in engine, with blank placeholder art: the camera and
// its barriers, the floor with a gap over a Killhole, the player with PlayerController and its HUD,
// buttons, screens and attack templates, candies, a Galinha pickup, a Joaninha and the Exit.
using UnityEngine;

/// <summary>
/// Everything Build creates is built from positions and sizes in world units, so the numbers below
/// fix the layout of the level.
/// </summary>
public static class LevelScene {
	public const int Index = 41;

	/// <summary>
	/// Register must run before Engine.LoadScene(Index) or a request for scene 41, because
	/// LoadScene only builds scenes that have a registered builder.
	/// </summary>
	public static void Register () { Engine.RegisterScene(Index, Build); }

	/// <summary>
	/// The object's position is the centre of its box, since no collider offset is set: the first
	/// Floor at x 7.5 with width 25 spans -5 to 20. With template set, the object comes from
	/// Engine.Template and stays out of the scene until it is instantiated.
	/// </summary>
	public static GameObject Box (string name, string tag, float x, float y, float w, float h, bool trigger = false, bool template = false) {
		GameObject g = template ? Engine.Template(name) : new GameObject(name);
		g.tag = tag;
		g.transform.position = new Vector3(x, y, 0);
		BoxCollider2D c = g.AddComponent<BoxCollider2D>();
		c.size = new Vector2(w, h);
		c.isTrigger = trigger;
		return g;
	}

	// um item ou inimigo com Animator e som
	static T Scripted<T> (GameObject g) where T : MonoBehaviour, new() {
		g.AddComponent<Animator>();
		g.AddComponent<AudioSource>().clip = new AudioClip { name = g.name };
		return g.AddComponent<T>();
	}

	/// <summary>
	/// The x and y here are fractions of the screen, so 0.95 sits near the top edge. A text HUD
	/// gets a GUIText and no GUITexture, so its guiTexture is null.
	/// </summary>
	static GameObject Hud (string name, float x, float y, bool text) {
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		if (text) g.AddComponent<GUIText>(); else g.AddComponent<GUITexture>();
		return g;
	}

	static Texture2D Art (string name) { return new Texture2D { name = name }; }
	static AudioClip Sound (string name) { return new AudioClip { name = name }; }

	public static void Build () {
		int floor = LayerMask.NameToLayer("Floor");

		GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.transform.position = new Vector3(0, 2, -10);
		cam.AddComponent<Camera>();
		// Camera.main finds this object by its MainCamera tag, and Engine.Click uses that camera
		// to map screen points into the world.
		cam.AddComponent<CameraScript>();
		new GameObject("CamBeginBarrier") { tag = "CamBeginBarrier" };
		new GameObject("CamFinishBarrier") { tag = "CamFinishBarrier" }.transform.position = new Vector3(40, 0, 0);

		// chao de -5 a 20, buraco, chao de 23 a 45
		Box("Floor", "Floor", 7.5f, -0.5f, 25, 1).layer = floor;
		// Centred at x 34 with width 22, this floor spans 23 to 45, which leaves the gap from 20
		// to 23.
		Box("Floor", "Floor", 34, -0.5f, 22, 1).layer = floor;
		// This trigger is 60 wide around x 20, so it spans -10 to 50 at y -6, under both floors
		// and the gap.
		Box("Killhole", "Killhole", 20, -6, 60, 1, true);
		Box("Exit", "Exit", 38, 1.5f, 1, 3, true);

		for (int i = 0; i < 3; i++) {
			// The three candies sit at x 3, 4 and 5.
			GameObject bala = Box("Bala", "Bala", 3 + i, 1, 0.5f, 0.5f, true);
			bala.AddComponent<SpriteRenderer>();
			Scripted<Bala>(bala).speed = 3;
		}
		Scripted<Galinha>(Box("Galinha", "Galinha", 8, 1, 1, 1, true)).speed = 1;
		// Its 1-high box centred at y 0.5 puts its bottom on the floor top at y 0, on the far side
		// of the gap.
		GameObject joaninha = Box("Joaninha", "Enemy", 30, 0.5f, 1, 1);
		joaninha.AddComponent<Rigidbody2D>();
		Scripted<Joaninha>(joaninha).speed = 1;

		// The player's box is 2 high and centred at y 1, so its feet start on the floor top at y
		// 0.
		GameObject player = Box("Player", "Player", 0, 1, 1, 2);
		player.layer = LayerMask.NameToLayer("Player");
		Rigidbody2D body = player.AddComponent<Rigidbody2D>();
		body.gravityScale = 4;
		player.AddComponent<Animator>();
		player.AddComponent<AudioSource>();
		GameObject floorCheck = new GameObject("FloorCheck");
		floorCheck.transform.position = new Vector3(0, -0.1f, 0);
		// The position is set before parenting and the parent setter keeps world position, so
		// FloorCheck stays 0.1 below the player's feet and then moves with the player.
		floorCheck.transform.parent = player.transform;

		PlayerController pc = player.AddComponent<PlayerController>();
		pc.box = player.GetComponent<BoxCollider2D>();
		pc.FloorCheck = floorCheck.transform;
		pc.speed = 7;
		pc.powerJump = 900;
		pc.maxHp = 3;
		pc.currentTime = 300;
		pc.dreamLevel = "1-1";
		pc.nextDreamLevel = "1-2";
		// Program.Report finds these objects by name, reading the text of life, bala and tempo and
		// the texture of hp, so these names must not change.
		pc.tempo = Hud("tempo", 0.5f, 0.95f, true);
		pc.life = Hud("life", 0.1f, 0.95f, true);
		pc.bala = Hud("bala", 0.3f, 0.95f, true);
		pc.hp = Hud("hp", 0.2f, 0.95f, false);
		pc.puzzle = Hud("puzzle", 0.7f, 0.95f, false);
		pc.boneca = Hud("boneca", 0.8f, 0.95f, false);
		pc.hearts = new[] { Art("hearts 1"), Art("hearts 2"), Art("hearts 3"), Art("hearts 0") };
		pc.puzzles = new[] { Art("puzzle vazio"), Art("puzzle") };
		pc.bonecas = new[] { Art("boneca vazia"), Art("boneca") };
		// These HUD objects are made without text, so guiTexture returns their GUITexture.
		pc.buttonLeft = Hud("buttonLeft", 0.1f, 0.1f, false).guiTexture;
		pc.buttonRight = Hud("buttonRight", 0.25f, 0.1f, false).guiTexture;
		pc.buttonA = Hud("buttonA", 0.9f, 0.1f, false).guiTexture;
		pc.buttonB = Hud("buttonB", 0.75f, 0.1f, false).guiTexture;
		pc.buttonPause = Hud("buttonPause", 0.95f, 0.9f, false).guiTexture;
		pc.onPauseButtons = new GameObject[0];

		GameObject pause = new GameObject("PauseScreen");
		// The pause screen waits at y 20, away from the level's floor.
		pause.transform.position = new Vector3(0, 20, 0);
		GameObject continueButton = Box("ContinueButton", "Untagged", 0, 20, 2, 1);
		// The button is placed before it is parented, so it keeps this world position under the
		// pause screen.
		continueButton.transform.position = new Vector3(0, 20, -1);
		continueButton.AddComponent<ContinueButton>();
		continueButton.transform.parent = pause.transform;
		// Four win screens are templates, and the pause screen is the fifth entry, index 4, which
		// is already in the scene.
		pc.screen = new[] { Engine.Template("WinScreen4"), Engine.Template("WinScreen2"), Engine.Template("WinScreen1"), Engine.Template("WinScreen3"), pause };

		pc.beginPoint = Box("BeginPoint", "BeginPoint", 0, 1, 0.5f, 0.5f, true);
		pc.checkPoint = Box("CheckPoint", "CheckPoint", 15, 1, 0.5f, 3, true);
		pc.bonecaPosition = new GameObject("bonecaPosition");
		pc.bonecaPosition.transform.position = new Vector3(12, 1, 0);
		pc.puzzlePosition = new GameObject("puzzlePosition");
		pc.puzzlePosition.transform.position = new Vector3(33, 1, 0);
		// These pickups are templates at the origin; bonecaPosition and puzzlePosition mark x 12
		// and x 33.
		pc.itemBoneca = Box("Boneca", "Boneca", 0, 0, 1, 1, true, true);
		pc.itemPuzzle = Box("Puzzle", "Puzzle", 0, 0, 1, 1, true, true);

		pc.jumpSound = Sound("jump");
		pc.damageSound = Sound("damage");
		pc.shootSound = Sound("shoot");
		pc.punchSound = Sound("punch");
		pc.dashSound = Sound("dash");
		pc.alarm = Sound("alarm");

		GameObject ovo = Box("Ovo", "Ovo", 0, 0, 0.5f, 0.5f, true, true);
		ovo.AddComponent<Rigidbody2D>();
		ovo.AddComponent<Animator>();
		ovo.AddComponent<Ovo>().speed = 10;
		pc.ovo = ovo;
		// All three attack templates share the Pancada tag and differ in size and script.
		pc.pancada = Box("Pancada", "Pancada", 0, 0, 1, 1, true, true);
		pc.pancada.AddComponent<Pancada>();
		pc.pancadaVoadora = Box("PancadaVoadora", "Pancada", 0, 0, 1, 2, true, true);
		pc.pancadaVoadora.AddComponent<PancadaVoadora>();
		pc.dash = Box("Dash", "Pancada", 0, 0, 1, 2, true, true);
		pc.dash.AddComponent<Dash>();
		// Explosion and LifeGain come straight from Engine.Template, so unlike the Box templates
		// they have no tag set and no collider.
		pc.explosion = Engine.Template("Explosion");
		pc.explosion.AddComponent<Explosion>();
		pc.lifeGain = Engine.Template("LifeGain");
		pc.lifeGain.AddComponent<LifeGain>();
	}
}
