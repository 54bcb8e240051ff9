/*
 * Tests of the player controller on the sample level 1-1, driven through a simulated engine: keys,
 * touches on the GUI buttons and simulated time go in, and the checks read back the player's
 * position and velocity, HUD strings, spawned clones, requested scenes and PlayerPrefs. Saved
 * prefs set before Start shape the level, and several tests call Start twice to rebuild the level
 * with new prefs. Positions are in world units, so the start point sits at x 0 and the checkpoint
 * at x 15.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// o PlayerController na fase 1-1 do exemplo
public class PlayerTests : EngineTest {
	/// <summary>
	/// set by Start and swapped for a fresh object whenever a test builds the level again.
	/// </summary>
	GameObject player;
	PlayerController pc;

	/// <summary>
	/// builds the level and runs one frame so the controller can read the saved prefs before any
	/// assertion; any prefs a test wants must be set before the call.
	/// </summary>
	void Start () {
		player = Level();
		pc = player.GetComponent<PlayerController>();
		Engine.Frame();
	}

	/// <summary>
	/// scales a GUI button's transform position by the screen size to get the pixel point to touch,
	/// so a button at 0.5, 0.5 maps to the screen centre.
	/// </summary>
	static Vector2 Screen (string button) {
		Vector3 p = GameObject.Find(button).transform.position;
		return new Vector2(p.x * Engine.ScreenWidth, p.y * Engine.ScreenHeight);
	}
	/// <summary>
	/// drops a 1 by 1 box carrying the given tag at the player's x and height 1, so the player
	/// overlaps it right away.
	/// </summary>
	GameObject Pickup (string tag) { return LevelScene.Box(tag, tag, player.transform.position.x, 1, 1, 1, true); }

	// sem nada salvo, vidas 3, tempo 300 e o ponto de inicio
	[Fact]
	public void StartWithNothingSavedUsesDefaultsAndTheBeginPoint () {
		player = Level();
		player.transform.position = new Vector3(9, 9, 0);
		Engine.Frame();
		// comparing the strings ties the check to how Vector2 formats itself rather than to exact
		// float equality.
		Assert.Equal(new Vector2(0, 1).ToString(), ((Vector2)player.transform.position).ToString());
		Assert.Equal("  x03", Hud("life"));
		Assert.Equal(" x00", Hud("bala"));
		Assert.Equal("  x300", Hud("tempo"));
		Assert.Equal("hearts 3", Heart());
		Assert.Contains("vidas=3", SavedPrefs(prefsPath));
	}

	// valores salvos no HUD; checkpoint 1 leva ao checkpoint; tempo esgotado volta a 300
	[Fact]
	public void StartReadsSavedScoreLivesTimeAndCheckpoint () {
		PlayerPrefs.SetInt("balas", 12);
		PlayerPrefs.SetInt("vidas", 5);
		PlayerPrefs.SetFloat("time", 100.4f);
		PlayerPrefs.SetInt("checkPoint", 1);
		Start();
		// with checkPoint 1 the player starts at the checkpoint, x 15, instead of the begin point.
		Assert.Equal(15, player.transform.position.x, 2);
		Assert.Equal(" x12", Hud("bala"));
		Assert.Equal("  x05", Hud("life"));
		Assert.Equal("  x100", Hud("tempo"));

		// a saved time of 0 counts as spent, so the clock goes back to 300, the checkpoint is
		// cleared and the player is back at x 0.
		PlayerPrefs.SetFloat("time", 0);
		Start();
		Assert.Equal("  x300", Hud("tempo"));
		Assert.Equal(0, PlayerPrefs.GetInt("checkPoint"));
		Assert.Equal(0, player.transform.position.x, 2);
	}

	// icones e itens da boneca e do puzzle pelo estado salvo da fase
	[Theory]
	[InlineData(1, false, "boneca vazia", "puzzle vazio", 1, 1)]
	[InlineData(1, true, "boneca", "puzzle vazio", 0, 1)]
	[InlineData(2, false, "boneca", "puzzle vazio", 0, 1)]
	[InlineData(3, false, "boneca vazia", "puzzle", 1, 0)]
	[InlineData(4, false, "boneca", "puzzle", 0, 0)]
	public void StartDrawsItemsByLevelState (int state, bool bonecaTaken, string boneca, string puzzle, int bonecas, int puzzles) {
		PlayerPrefs.SetInt("level1-1", state);
		if (bonecaTaken) PlayerPrefs.SetInt("bonecaTake", 1);
		Start();
		Assert.Equal(boneca, GameObject.Find("boneca").guiTexture.texture.name);
		Assert.Equal(puzzle, GameObject.Find("puzzle").guiTexture.texture.name);
		Assert.Equal(bonecas, Count("Boneca(Clone)"));
		Assert.Equal(puzzles, Count("Puzzle(Clone)"));
	}

	// anda pelas teclas e pelos botoes de toque; pula so do chao
	[Fact]
	public void RunsByKeysAndTouchAndJumpsOnlyFromTheFloor () {
		Start();
		Engine.Press("right");
		Engine.Run(0.5f);
		Engine.Release("right");
		// half a second at speed 7 from x 0 gives 7 × 0.5 = 3.5.
		Assert.Equal(3.5f, player.transform.position.x, 2);
		Engine.Press("left");
		Engine.Run(0.5f);
		Engine.Release("left");
		Assert.True(player.transform.position.x < 0.5f);

		Engine.Touch(TouchPhase.Began, Screen("buttonRight"));
		Engine.Run(0.5f);
		float x = player.transform.position.x;
		Assert.True(x > 3);
		Engine.Touch(TouchPhase.Ended, Screen("buttonRight"));
		Engine.Frame();
		x = player.transform.position.x;
		// after the Ended touch the player must stay put, so the x read after that frame is held
		// for another half second.
		Engine.Run(0.5f);
		Assert.Equal(x, player.transform.position.x);

		Engine.Touch(TouchPhase.Began, Screen("buttonA"));
		Engine.Run(3 * Engine.FrameTime);
		// the expected speed is a 900 × frame-time jump minus four frames of 9.81 gravity; at 1/60
		// s that is 15 − 0.654 ≈ 14.35.
		Assert.Equal(900f * Engine.FrameTime - 9.81f * 4 * Engine.FrameTime, player.rigidbody2D.velocity.y, 2);
		Assert.Contains("jump", player.audio.played);
		Engine.Run(0.2f);
		float vy = player.rigidbody2D.velocity.y;
		Engine.Press("jump");
		Engine.Frame();
		// a second jump in mid-air must not add speed, so velocity keeps falling.
		Assert.True(player.rigidbody2D.velocity.y < vy);
	}

	// subindo, o jogador atravessa a plataforma e cai em cima dela
	[Fact]
	public void RisingPassesThroughPlatforms () {
		Start();
		// the platform's top is at 2.4 + 0.1 = 2.5, and the player must rise through it and end
		// resting at y 3.5 on top.
		LevelScene.Box("Plataforma", "Floor", 0, 2.4f, 3, 0.2f).layer = LayerMask.NameToLayer("Platform");
		Engine.Press("jump");
		Engine.Run(1.5f);
		Assert.Equal(3.5f, player.transform.position.y, 1);
	}

	// no ar, sair de algo que nao e chao nao devolve o pulo
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void LeavingABoxInTheAirGivesNoJump (bool backup) {
		player = backup ? Level<BackupPlayerController>().gameObject : Level();
		Engine.Frame();
		// the player hangs in the air at y 10 beside a box at x 1.2, so walking right brushes the
		// box without ever standing on the floor.
		player.transform.position = new Vector3(0, 10, 0);
		Box("Caixa", "Untagged", 1.2f, 10);
		Engine.Press("right");
		Engine.Run(0.4f);
		Engine.Release("right");
		float vy = player.rigidbody2D.velocity.y;
		Tap("jump");
		Engine.Frame();
		Assert.True(player.rigidbody2D.velocity.y < vy);
	}

	// a galinha solta um ovo; o primeiro pulo sobe tanto quanto os seguintes
	[Fact]
	public void GalinhaSkinThrowsAnEggAndJumpsAlike () {
		Start();
		Pickup("Galinha");
		Engine.Frame();
		Assert.Equal(7, pc.speed);
		Tap("fire");
		Assert.Equal(1, Count("Ovo(Clone)"));
		Assert.True(player.GetComponent<Animator>().GetBool("GalinhaShoot"));
		Assert.Contains("shoot", player.audio.played);

		// each of the two jumps records its highest y over 120 frames, so both arcs are compared
		// at their peaks.
		float[] tops = new float[2];
		for (int j = 0; j < 2; j++) {
			Tap("jump");
			for (int i = 0; i < 120; i++) {
				Engine.Frame();
				tops[j] = System.Math.Max(tops[j], player.transform.position.y);
			}
		}
		Assert.True(tops[0] > 2);
		Assert.Equal(tops[0], tops[1], 1);
	}

	// o gato corre mais, da o dash e pula duas vezes
	[Fact]
	public void GatoSkinDashesAndDoubleJumps () {
		Start();
		Pickup("Gato");
		Engine.Frame();
		Assert.Equal(10, pc.speed);
		Tap("jump");
		Engine.Run(0.3f);
		float vy = player.rigidbody2D.velocity.y;
		Tap("jump");
		Engine.Frame();
		// a jump at the top of the first one adds more than 10 to the speed, which is the cat's
		// double jump.
		Assert.True(player.rigidbody2D.velocity.y > vy + 10);
		Engine.Run(1.5f);
		Tap("right");
		Engine.Press("fire");
		Engine.Frame();
		Assert.Equal(1, Count("Dash(Clone)"));
		Assert.True(Count("Explosion(Clone)") >= 1);
		Assert.True(player.GetComponent<Animator>().GetBool("GatoDash"));
	}

	// o urso soca no chao e da a voadora no ar
	[Fact]
	public void UrsoSkinPunchesOnTheFloorAndKicksInTheAir () {
		Start();
		Pickup("Urso");
		Tap("right");
		Tap("fire");
		GameObject punch = GameObject.Find("Pancada(Clone)");
		// after facing right the punch appears one unit ahead of the player.
		Assert.Equal(player.transform.position.x + 1, punch.transform.position.x, 1);
		Engine.Run(0.6f);
		Tap("jump");
		Engine.Run(0.2f);
		Engine.Press("fire");
		Engine.Frame();
		Assert.Equal(1, Count("PancadaVoadora(Clone)"));
		Assert.True(player.GetComponent<Animator>().GetBool("UrsoVoadora"));
	}

	// 100 balas dao uma vida; estrela da uma vida; saude ate 3; puzzle e boneca salvos
	[Fact]
	public void CollectsCandiesStarHealthPuzzleAndDoll () {
		// 99 candies plus one picked up on the walk makes 100, which rolls the count back to 00
		// and adds a life, 3 becoming 4.
		PlayerPrefs.SetInt("balas", 99);
		Start();
		Engine.Press("right");
		Engine.Run(0.45f);
		Engine.Release("right");
		Assert.Equal(" x00", Hud("bala"));
		Assert.Equal("  x04", Hud("life"));
		Assert.Equal(1, Count("LifeGain(Clone)"));
		Pickup("Star");
		Engine.Run(0.1f);
		Assert.Equal("  x05", Hud("life"));

		pc.LoseHp(1);
		Assert.Equal("hearts 2", Heart());
		Pickup("Health");
		Engine.Run(0.1f);
		Assert.Equal("hearts 3", Heart());
		// a second health pickup at full hearts keeps the count at 3, so one more hit leaves 2.
		Pickup("Health");
		Engine.Run(0.1f);
		pc.LoseHp(1);
		Assert.Equal("hearts 2", Heart());

		Pickup("Puzzle");
		Pickup("Boneca");
		Engine.Frame();
		Assert.Equal("puzzle", GameObject.Find("puzzle").guiTexture.texture.name);
		Assert.Equal("boneca", GameObject.Find("boneca").guiTexture.texture.name);
		Assert.Contains("puzzleTake=1", SavedPrefs(prefsPath));
		Assert.Contains("bonecaTake=1", SavedPrefs(prefsPath));
	}

	// o inimigo de lado tira um coracao e a forma; por cima, o jogador quica
	[Fact]
	public void EnemyHurtsFromTheSideAndBouncesFromAbove () {
		Start();
		Pickup("Gato");
		Engine.Frame();
		GameObject e = LevelScene.Box("Inimigo", "Enemy", 1, 0.5f, 1, 1);
		Engine.Run(2 * Engine.FrameTime);
		Assert.Equal("hearts 2", Heart());
		// a side hit costs a heart and the cat skin, dropping speed from 10 back to 7, and knocks
		// the player upward.
		Assert.Equal(7, pc.speed);
		Assert.True(player.rigidbody2D.velocity.y > 0);
		Assert.Contains("damage", player.audio.played);
		// the enemy goes away first so it can't hit again while the test waits out the recovery.
		Engine.Remove(e);
		Engine.Run(1);

		LevelScene.Box("Inimigo", "Enemy", player.transform.position.x, 0.5f, 1, 1);
		// lifting the player two units over the new enemy makes the contact a stomp from above,
		// which bounces without costing a heart.
		player.transform.position = player.transform.position + new Vector3(0, 2, 0);
		Engine.Run(0.3f);
		Assert.Equal("hearts 2", Heart());
		Assert.True(player.rigidbody2D.velocity.y > 0);
	}

	// cair no buraco mata, e a fase volta no checkpoint com o tempo salvo
	[Fact]
	public void KillholeReloadsAtTheCheckpointKeepingTime () {
		Start();
		Engine.Press("right");
		// running right for 3.2 s carries the player into the hole; the next 3 s cover the death
		// and the request for scene 41.
		Engine.Run(3.2f);
		Engine.Release("right");
		Engine.Run(0.5f);
		Assert.Equal("hearts 0", Heart());
		Engine.Run(3);
		Assert.Equal(new[] { 41 }, Engine.SceneRequests);
		Assert.Equal(2, PlayerPrefs.GetInt("vidas"));
		Assert.Equal(1, PlayerPrefs.GetInt("checkPoint"));
		// the saved time is 300 less the few seconds played, about 293 here.
		Assert.InRange(PlayerPrefs.GetFloat("time"), 290, 297);
		player = GameObject.Find("Player");
		Engine.Frame();
		Assert.Equal(15, player.transform.position.x, 2);
		Assert.Equal("  x02", Hud("life"));
	}

	// sem vidas, fim de jogo (cena 52) e vidas de volta a 3
	[Fact]
	public void LastLifeLostIsGameOver () {
		PlayerPrefs.SetInt("vidas", 1);
		Start();
		player.transform.position = new Vector3(21.5f, 1, 0);
		// with a single life left, the death at x 21.5 ends in game over, and lives are stored
		// back at 3.
		Engine.Run(4);
		Assert.Equal(new[] { 52 }, Engine.SceneRequests);
		Assert.Equal(3, PlayerPrefs.GetInt("vidas"));
	}

	// o relogio fica vermelho abaixo de 20 s, toca o alarme e mata no zero
	[Fact]
	public void ClockTurnsRedSoundsTheAlarmAndKillsAtZero () {
		PlayerPrefs.SetInt("checkPoint", 0);
		// 19 s is under the 20 s limit, so the clock starts red and the alarm plays exactly once.
		PlayerPrefs.SetFloat("time", 19);
		Start();
		Assert.Equal(Color.red, GameObject.Find("tempo").guiText.color);
		Engine.Run(0.5f);
		Assert.Single(player.audio.played, s => s == "alarm");
		// half a second left runs out within the 0.6 s run, which kills the player and takes one
		// of the default three lives.
		PlayerPrefs.SetFloat("time", 0.5f);
		Start();
		Engine.Run(0.6f);
		Assert.True(player.GetComponent<Animator>().GetBool("Dead"));
		Assert.Equal("hearts 0", Heart());
		Assert.Equal("  x02", Hud("life"));
	}

	// a saida no chao: tela de vitoria, estado salvo, proxima fase liberada, depois o hub
	[Theory]
	[InlineData(false, "WinScreen1(Clone)", 1, 3)]
	[InlineData(true, "WinScreen3(Clone)", 3, 53)]
	public void ExitWinsSavesAndLoadsTheHub (bool puzzleDone, string screen, int state, int scene) {
		// with levels 1-2 to 1-8 at state 3 and the puzzle taken, level 1-1 keeps state 3, the
		// third win screen shows, and scene 53 follows; otherwise 1-1 and 1-2 become 1 and scene 3
		// follows.
		if (puzzleDone) {
			for (int i = 2; i <= 8; i++) PlayerPrefs.SetInt("level1-" + i, 3);
			PlayerPrefs.SetInt("puzzleTake", 1);
			PlayerPrefs.SetInt("level1-1", 3);
		}
		Start();
		player.transform.position = new Vector3(37.5f, 1, 0);
		Engine.Run(0.1f);
		Assert.True(pc.playerWin);
		Engine.Run(3.5f);
		Assert.Equal(1, Count(screen));
		Assert.Equal(state, PlayerPrefs.GetInt("level1-1"));
		Assert.Equal(puzzleDone ? 3 : 1, PlayerPrefs.GetInt("level1-2"));
		// the scene is only asked for about two seconds after the win screen appears.
		Assert.Empty(Engine.SceneRequests);
		Engine.Run(2.1f);
		Assert.Equal(new[] { scene }, Engine.SceneRequests);
	}

	// a proxima fase 5-1 marca o Final
	[Fact]
	public void WinningBeforeLevelFiveOneSetsFinal () {
		player = Level();
		// a next level of 5-1 sends the win to scene 31 and stores Final = 1.
		player.GetComponent<PlayerController>().nextDreamLevel = "5-1";
		Engine.Frame();
		player.transform.position = new Vector3(37.5f, 1, 0);
		Engine.Run(4.2f);
		Assert.Equal(new[] { 31 }, Engine.SceneRequests);
		Assert.Equal(1, PlayerPrefs.GetInt("Final"));
	}

	// o botao de pausa para o tempo e os objetos; Continue volta; "q" sai para a cena 2
	[Fact]
	public void PauseStopsTimeAndContinueResumes () {
		PlayerPrefs.SetInt("checkPoint", 1);
		Start();
		Engine.Run(1);
		Transform bala = GameObject.Find("Bala").transform;
		// the pause only fires on the Began touch followed by the Ended one, so both are sent,
		// each in its own frame.
		Engine.Touch(TouchPhase.Began, Screen("buttonPause"));
		Engine.Frame();
		Engine.Touch(TouchPhase.Ended, Screen("buttonPause"));
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, GameObject.Find("buttonA").guiTexture.color.a);
		Vector3 cam = Camera.main.transform.position;
		Assert.Equal(cam.x, GameObject.Find("PauseScreen").transform.position.x);
		Quaternion turn = bala.rotation;
		string time = Hud("tempo");
		// while paused, a second of engine time must neither turn the candy nor change the clock
		// text.
		Engine.Run(1);
		Assert.Equal(turn, bala.rotation);
		Assert.Equal(time, Hud("tempo"));

		// a click at the screen centre is taken as Continue, which restores the time scale of 1
		// and moves the pause screen away to y 20.
		Engine.Click(new Vector2(Engine.ScreenWidth / 2, Engine.ScreenHeight / 2));
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(20, GameObject.Find("PauseScreen").transform.position.y);
		Engine.Frame();
		Assert.NotEqual(turn, bala.rotation);

		// "q" leaves for scene 2 and deletes the checkpoint key.
		player.SendMessage("PauseControls", "q");
		Engine.Frame();
		Assert.Equal(new[] { 2 }, Engine.SceneRequests);
		Assert.False(PlayerPrefs.HasKey("checkPoint"));
	}
}
