/*
 * Each level script runs on its own in a small hand-built scene, where the test adds boxes,
 * scripts and templates and sets public fields directly or by reflection. The test then advances
 * time with Frame or Run and checks positions, Animator flags, played sounds and whether objects
 * still exist. Timings are sums of the Run calls made so far. Physics reports a pair only when at
 * least one of its colliders has a Rigidbody2D. So the player, Pancada and Ovo boxes that must
 * touch body-less objects get a body, often with gravity 0 so they stay put.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// os objetos da fase, cada um na sua cena pequena
public class LevelObjectTests : EngineTest {
	/// <summary>
	/// Sets a public field by reflection and returns the script, so another field can be chained in
	/// the same statement.
	/// </summary>
	static T Set<T> (T script, string field, object value) {
		typeof(T).GetField(field).SetValue(script, value);
		return script;
	}
	/// <summary>
	/// 40 wide and 1 high, centred at -0.5, so its top is at y 0 and a 1-high box centred at 0.5
	/// sits on it.
	/// </summary>
	static GameObject Floor () { return Box("Chao", "Floor", 0, -0.5f, 40, 1); }
	/// <summary>
	/// A 1×2 body centred at y 1 stands exactly on the Floor top.
	/// </summary>
	static GameObject Target (float x) { return Box("Player", "Player", x, 1, 1, 2, body: true); }
	static bool Dead (GameObject g) { return g.GetComponent<Animator>().GetBool("morreu"); }
	/// <summary>
	/// A half turn about y gives a quaternion whose y is ±1, so |y| above 0.5 is read as facing 180
	/// and anything else as 0.
	/// </summary>
	static float Yaw (GameObject g) { return Mathf.Abs(g.transform.rotation.y) > 0.5f ? 180 : 0; }

	// atira no jogador ao alcance, espera attackInterval, volta a andar (o Caracol fica); morre pisado ou com um Ovo
	[Theory]
	[InlineData(typeof(Cachorro), 2, true, true)]
	[InlineData(typeof(CachorroPraia), 2, true, true)]
	[InlineData(typeof(Vela), 2, true, false)]
	[InlineData(typeof(Caracol), 1, false, true)]
	public void ShootersAttackWaitAndDie (System.Type type, float offset, bool walks, bool stomp) {
		// The enemy sits at x 0 and the bare target at x 3, inside attackDistance 4, so the first
		// frame should already spawn one Tiro clone at the given offset in front of an enemy still
		// facing 0.
		Floor();
		GameObject player = new GameObject("Alvo");
		player.transform.position = new Vector3(3, 1, 0);
		GameObject e = Box("Inimigo", "Enemy", 0, 0.5f, body: true);
		e.AddComponent<Animator>();
		e.AddComponent<AudioSource>();
		MonoBehaviour s = Add(e, type);
		foreach (var f in new (string, object)[] { ("attackDistance", 4f), ("attackInterval", 1f), ("player", player), ("attack", Engine.Template("Tiro")) })
			type.GetField(f.Item1).SetValue(s, f.Item2);
		if (walks) type.GetField("speed").SetValue(s, 1f);
		Engine.Frame();
		GameObject shot = GameObject.Find("Tiro(Clone)");
		Assert.Equal(offset, shot.transform.position.x, 2);
		Assert.Equal(0, Yaw(e));
		Assert.True(e.GetComponent<Animator>().GetBool("atirou"));
		// With the target moved out of range, the enemy stays at x 0 through 0.9 s of its 1 s
		// attackInterval. By 1.4 s only the walkers have moved left, and no second shot appears.
		player.transform.position = new Vector3(-50, 1, 0);
		Engine.Run(0.9f);
		Assert.Equal(0, e.transform.position.x, 2);
		Engine.Run(0.5f);
		Assert.Equal(walks, e.transform.position.x < -0.1f);
		Assert.Equal(1, Count("Tiro(Clone)"));

		// The stomp drops a Player body from y 3 onto the enemy. Otherwise a body-less Ovo trigger
		// is placed on it, which is reported because the enemy has a body.
		if (stomp) Box("Player", "Player", e.transform.position.x, 3, 1, 2, body: true);
		else Box("Ovo", "Ovo", e.transform.position.x, 0.5f, trigger: true);
		Engine.Run(0.6f);
		// A dead enemy must turn its collider into a trigger, and it must be gone 0.6 s later.
		Assert.True(Dead(e));
		Assert.True(e.collider2D.isTrigger);
		Engine.Run(0.6f);
		Assert.Null(GameObject.Find("Inimigo"));
	}

	// o Sapo pula perto do jogador e ataca do chao quando ele esta mais perto
	[Fact]
	public void SapoHopsTowardsAndAttacksFromTheFloor () {
		// The target is 6 away, inside jumpDistance 8 but outside attackDistance 3. So after 0.3 s
		// the frog should be in the air above y 1 with no Lingua yet.
		Floor();
		GameObject player = new GameObject("Alvo");
		player.transform.position = new Vector3(6, 1, 0);
		GameObject e = Box("Sapo", "Enemy", 0, 0.5f, body: true);
		Sapo s = Script<Sapo>(e);
		s.speed = 1;
		s.jumpDistance = 8;
		s.attackDistance = 3;
		s.attackInterval = 1;
		s.player = player;
		s.attack = Engine.Template("Lingua");
		Engine.Run(0.3f);
		Assert.True(e.transform.position.y > 1);
		Assert.Equal(0, Count("Lingua(Clone)"));
		Engine.Run(1);
		// Moving the target 2 to the right puts it inside attackDistance. Within 0.5 s exactly one
		// Lingua appears, about 1.5 ahead of the frog.
		player.transform.position = e.transform.position + new Vector3(2, 0, 0);
		Engine.Run(0.5f);
		Assert.Equal(1, Count("Lingua(Clone)"));
		Assert.Equal(e.transform.position.x + 1.5f, GameObject.Find("Lingua(Clone)").transform.position.x, 1);
		Box("Ovo", "Ovo", e.transform.position.x, e.transform.position.y, trigger: true);
		Engine.Frame();
		Assert.True(Dead(e));
	}

	// voadores: Abelha sobe e desce e vira; Morcego vira a cada 5 s; Mosquito e Baiacu olham o jogador; Balanco2; Peixe
	[Fact]
	public void FlyersFollowTheirPatterns () {
		// The target stays at x -20, far from every flyer, so only the idle patterns run. Each
		// flyer is placed 10 apart so they cannot touch one another.
		GameObject player = new GameObject("Alvo");
		player.transform.position = new Vector3(-20, 0, 0);
		GameObject abelha = Box("Abelha", "EnemyFly", 0, 0);
		Abelha a = Script<Abelha>(abelha);
		a.speed = 1; a.speedUpDown = 1; a.direction = true; a.intervalSobeDesce = 1; a.intervalDireitaEsquerda = 2; a.player = player;
		GameObject morcego = Box("Morcego", "EnemyFly", 10, 0);
		Script<Morcego>(morcego).speed = 1;
		GameObject mosquito = Box("Mosquito", "EnemyFly", 20, 0);
		Mosquito m = Script<Mosquito>(mosquito);
		m.speed = 1; m.direction = true; m.tempo = 1; m.player = player;
		GameObject baiacu = new GameObject("Baiacu");
		Baiacu b = baiacu.AddComponent<Baiacu>();
		b.speed = 1; b.player = player;
		GameObject balanco = new GameObject("Balanco2");
		Balanco2 b2 = balanco.AddComponent<Balanco2>();
		b2.speed = 1; b2.speedUpDown = 1; b2.direction = true; b2.direction2 = true; b2.intervalSobeDesce = 1; b2.intervalDireitaEsquerda = 2;
		balanco.AddComponent<Animator>();
		GameObject peixe = new GameObject("Peixe");
		peixe.transform.position = new Vector3(30, 0, 0);
		peixe.AddComponent<SpriteRenderer>();
		Peixe p = Script<Peixe>(peixe);
		p.speed = 1; p.attackDistance = 5; p.player = player;

		// After 1 s at speed 1, Abelha has risen 1 and moved 1 right, Morcego has moved 1 left,
		// Mosquito and Baiacu face 180 towards the target on the left, and Peixe has not moved.
		Engine.Run(1);
		Assert.Equal(1, abelha.transform.position.y, 1);
		Assert.Equal(1, abelha.transform.position.x, 1);
		Assert.Equal(-1, morcego.transform.position.x - 10, 1);
		Assert.Equal(180, Yaw(mosquito));
		Assert.Equal(1, mosquito.transform.position.y, 1);
		Assert.Equal(180, Yaw(baiacu));
		Assert.Equal(1, balanco.transform.position.y, 1);
		Assert.Equal(30, peixe.transform.position.x);
		Assert.Contains(peixe.GetComponent<SpriteRenderer>().color, new Color[] { Color.yellow, Color.green, Color.magenta, new Color32(242, 148, 0, 255) });
		// At 2.1 s Abelha is back down near 0.1 and has turned, Mosquito is back near 0.1, and
		// Balanco2 has reached x 1.9.
		Engine.Run(1.1f);
		Assert.Equal(0.1f, abelha.transform.position.y, 1);
		Assert.Equal(180, Yaw(abelha));
		Assert.Equal(0.1f, mosquito.transform.position.y, 1);
		Assert.Equal(1.9f, balanco.transform.position.x, 1);
		// At 5.1 s Morcego has turned back to face 0, matching its 5 s turn.
		Engine.Run(3);
		Assert.Equal(0, Yaw(morcego));
		Assert.Equal(-2.9f, baiacu.transform.position.y, 1);
		// The target at x 32 is 2 from Peixe, inside attackDistance 5, so within 1 s it moves 1
		// along x to 29.
		player.transform.position = new Vector3(32, 0, 0);
		Engine.Run(1);
		Assert.Equal(29, peixe.transform.position.x, 1);
	}

	// Abelha, Morcego e Mosquito morrem pisados ou com Ovo/Pancada; de lado, nao
	[Theory]
	[InlineData(typeof(Abelha))]
	[InlineData(typeof(Morcego))]
	[InlineData(typeof(Mosquito))]
	public void FlyersDieOnAStompOrAHitButNotFromTheSide (System.Type type) {
		// The intervals of 9 keep Abelha and Mosquito from turning or moving away during the 1 s
		// the test runs.
		GameObject player = new GameObject("Alvo");
		GameObject[] flyers = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			flyers[i] = Box("Voador" + i, "EnemyFly", 10 * i, 0);
			flyers[i].AddComponent<Animator>();
			flyers[i].AddComponent<AudioSource>();
			MonoBehaviour s = Add(flyers[i], type);
			if (type.GetField("player") != null) type.GetField("player").SetValue(s, player);
			if (type == typeof(Abelha)) Set((Abelha)s, "intervalSobeDesce", 9f).intervalDireitaEsquerda = 9;
			if (type == typeof(Mosquito)) ((Mosquito)s).tempo = 9;
		}
		// Flyer 0 is hit by a Player body falling from y 2 onto its top. Flyer 1 is touched from
		// the side by a 1-wide body at 10.95, which overlaps it by 0.05 in x. Flyer 2 is covered
		// by a Pancada trigger.
		Box("Player", "Player", 0, 2, 1, 2, body: true);
		GameObject side = Box("Player", "Player", 10.95f, 0, 1, 1, body: true);
		side.rigidbody2D.gravityScale = 0;
		// The flyers have no body, so the Pancada gets a weightless Rigidbody2D; without it the
		// pair would never be messaged.
		Box("Pancada", "Pancada", 20, 0, trigger: true).AddComponent<Rigidbody2D>().gravityScale = 0;
		Engine.Run(0.4f);
		Assert.True(Dead(flyers[0]));
		Assert.False(Dead(flyers[1]));
		Assert.True(Dead(flyers[2]));
		Engine.Run(0.6f);
		Assert.Null(GameObject.Find("Voador0"));
		Assert.NotNull(GameObject.Find("Voador1"));
	}

	// o Ovo voa e estoura no chao ou num inimigo; sem bater, some em 2 s
	[Fact]
	public void OvoFliesAndBurstsOnFloorAndEnemies () {
		// The enemy box is body-less, centred at x 4 and y 1.5, 4 ahead of the egg at the same
		// height.
		Floor();
		Box("Inimigo", "Enemy", 4, 1.5f, 1, 1);
		GameObject[] ovos = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// The eggs start at heights 1.5 (level with the enemy), 1 (low enough to fall onto the
			// floor) and 30 (clear of everything).
			ovos[i] = Box("Ovo" + i, "Ovo", 0, new[] { 1.5f, 1, 30 }[i], 0.5f, 0.5f, body: true, trigger: true);
			ovos[i].AddComponent<Animator>();
			ovos[i].AddComponent<Ovo>().speed = 10;
		}
		Engine.Run(0.4f);
		Assert.True(ovos[0].GetComponent<Animator>().GetBool("ovoCollision"));
		// By 0.4 s egg 0 must have burst inside the enemy, between x 3 and 4, with its gravity
		// switched off. Egg 2 has hit nothing.
		Assert.InRange(ovos[0].transform.position.x, 3, 4);
		Assert.Equal(0, ovos[0].rigidbody2D.gravityScale);
		Assert.False(ovos[2].GetComponent<Animator>().GetBool("ovoCollision"));
		Engine.Run(0.4f);
		Assert.Null(GameObject.Find("Ovo0"));
		Assert.True(ovos[1].GetComponent<Animator>().GetBool("ovoCollision"));
		// By 2.1 s in total both the egg that burst on the floor and the egg that never hit
		// anything are gone, the latter after its 2 s life.
		Engine.Run(1.3f);
		Assert.Null(GameObject.Find("Ovo1"));
		Assert.Null(GameObject.Find("Ovo2"));
	}

	// Osso e Lingua andam e somem no tempo ou no jogador
	[Fact]
	public void OssoAndLinguaVanishOnTimeOrOnThePlayer () {
		Floor();
		Target(5);
		// Osso at speed 5 reaches the Target at x 5 in about 1 s. Osso2 moves away from x -30 and
		// never meets anything.
		Box("Osso", "Projectile", 0, 1, 0.5f, 0.5f, trigger: true).AddComponent<Osso>().speed = 5;
		Box("Osso2", "Projectile", -30, 1, 0.5f, 0.5f, trigger: true).AddComponent<Osso>().speed = -5;
		Box("Lingua", "Projectile", -10, 1, 0.5f, 0.5f).AddComponent<Lingua>();
		// Lingua, 15 from the Target, must vanish on its timer within 0.55 s.
		Engine.Run(0.55f);
		Assert.Null(GameObject.Find("Lingua"));
		Engine.Run(1.4f);
		Assert.Null(GameObject.Find("Osso"));
		// At 1.95 s, Osso2 at speed -5 is at -30 - 5 × 1.95 = -39.75.
		Assert.InRange(GameObject.Find("Osso2").transform.position.x, -40, -39.5f);
		Engine.Run(1.1f);
		Assert.Null(GameObject.Find("Osso2"));
	}

	// Gosma toma um dos pares de velocidade e estoura no jogador ou num KillHole; a do chefe tambem
	[Fact]
	public void GosmasTakeASpeedAndBurst () {
		// The Gosma has a body and falls onto the wide KillHole at y -20. The boss goo has no body
		// and starts at y 10, the height the weightless Target is moved to.
		GameObject g = Box("Gosma", "Projectile", 0, 0, 0.5f, 0.5f, body: true, trigger: true);
		g.AddComponent<Animator>();
		g.AddComponent<Gosma>();
		GameObject boss = Box("GosmaBoss", "Projectile", 0, 10, 0.5f, 0.5f, trigger: true);
		boss.AddComponent<Animator>();
		boss.AddComponent<GosmaBoss1>();
		Box("KillHole", "KillHole", 20, -20, 100, 1, trigger: true);
		Target(30).rigidbody2D.gravityScale = 0;
		GameObject.Find("Player").transform.position = new Vector3(30, 10, 0);
		Engine.Run(2 * Engine.FrameTime);
		// Move applies force/mass·dt once and then clears it, with mass 1. So after two frames the
		// y speed is one of 400, 200 or 600 times dt, minus two frames of gravity.
		Assert.Contains(new[] { 400, 200, 600 }, a => Mathf.Abs(a * Engine.FrameTime - 2 * 9.81f * Engine.FrameTime - g.rigidbody2D.velocity.y) < 0.01f);
		Engine.Run(1 - Engine.FrameTime);
		// The total time run is 2·dt + (1 - dt) = 1 + dt, so x divided by that gives the average
		// horizontal speed.
		float speed = g.transform.position.x / (1 + Engine.FrameTime);
		Assert.Contains(new[] { 2, 7, 4 }, v => Mathf.Abs(v - speed) < 0.1f);
		float bossSpeed = boss.transform.position.x / (1 + Engine.FrameTime);
		Assert.Contains(new[] { 12, 6, 3 }, v => Mathf.Abs(v - bossSpeed) < 0.1f);
		// After 10 s in all, both goos must have burst.
		Engine.Run(9);
		Assert.Null(GameObject.Find("Gosma"));
		Assert.Null(GameObject.Find("GosmaBoss"));
	}

	// o PorcoEspinho pula uma vez e some no tempo
	[Fact]
	public void PorcoEspinhoJumpsOnceAndVanishes () {
		GameObject p = Box("Porco", "EnemySpike", 0, 0, body: true);
		PorcoEspinho s = p.AddComponent<PorcoEspinho>();
		s.jumpPower = 600;
		s.timeToKillObject = 1;
		// One frame after the jump, the y speed is 10 less one frame of gravity.
		Engine.Frame();
		Assert.Equal(10 - 9.81f * Engine.FrameTime, p.rigidbody2D.velocity.y, 2);
		// timeToKillObject 1: the object still exists after 0.9 s and is gone by 1.0 s.
		Engine.Run(0.9f);
		Assert.NotNull(GameObject.Find("Porco"));
		Engine.Run(0.1f);
		Assert.Null(GameObject.Find("Porco"));
	}

	// a cada attackInterval um canhao ao acaso atira e uma bala sai de um ponto de disparo
	[Fact]
	public void NavioFiresOneRandomCannon () {
		// Script<Canhao> gives each cannon the Animator and AudioSource that the assertions read.
		Navio n = new GameObject("Navio").AddComponent<Navio>();
		n.attackInterval = 1;
		n.bala = Engine.Template("Bala");
		GameObject[] cannons = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			cannons[i] = new GameObject("Canhao" + i);
			Script<Canhao>(cannons[i]);
			typeof(Navio).GetField("canhao" + (i + 1)).SetValue(n, cannons[i]);
		}
		for (int i = 0; i < 3; i++) {
			GameObject gera = new GameObject("Gera" + i);
			gera.transform.position = new Vector3(i * 10, 5, 0);
			typeof(Navio).GetField("gera" + (i + 1)).SetValue(n, gera);
		}
		// Nothing fires before attackInterval 1 s. At 1.1 s there is exactly one Bala, exactly one
		// cannon has set Atirou and played one sound, and the Bala sits at one of the spawn points
		// at x 0, 10 or 20.
		Engine.Run(0.9f);
		Assert.Equal(0, Count("Bala(Clone)"));
		Engine.Run(0.2f);
		Assert.Equal(1, Count("Bala(Clone)"));
		Assert.Single(cannons, c => c.GetComponent<Animator>().GetBool("Atirou"));
		GameObject fired = cannons.Single(c => c.GetComponent<Animator>().GetBool("Atirou"));
		Assert.Single(fired.audio.played);
		Assert.Contains(GameObject.Find("Bala(Clone)").transform.position.x, new float[] { 0, 10, 20 });
		// At 4.1 s one shot per elapsed second gives four Bala clones.
		Engine.Run(3);
		Assert.Equal(4, Count("Bala(Clone)"));
	}

	// a Pancada quebra o tijolo em pedacos; os efeitos somem no tempo; Dash e PancadaVoadora seguem o jogador; LifeGain sobe
	[Fact]
	public void BricksBreakAndEffectsFollowOrVanish () {
		Tijolo t = Box("Tijolo", "Tijolo", 0, 0).AddComponent<Tijolo>();
		t.tijolo = Engine.Template("Pedacos");
		t.tijolo.AddComponent<TijoloExplosion>();
		// The Pancada at 0.8 overlaps the 1-wide brick at 0 by 0.2. The brick has no body, so the
		// Pancada carries one.
		Box("Pancada", "Pancada", 0.8f, 0, trigger: true, body: true).AddComponent<Pancada>();
		GameObject player = Target(10);
		player.rigidbody2D.gravityScale = 0;
		new GameObject("Dash").AddComponent<Dash>();
		new GameObject("Voadora").AddComponent<PancadaVoadora>();
		new GameObject("Explosao").AddComponent<Explosion>();
		new GameObject("Bomba").AddComponent<ExplosionBomba>();
		new GameObject("Vida").AddComponent<LifeGain>();
		// One frame is enough for the brick to be destroyed and a single Pedacos clone to appear.
		Engine.Frame();
		Assert.Null(GameObject.Find("Tijolo"));
		Assert.Equal(1, Count("Pedacos(Clone)"));
		player.transform.position = new Vector3(12, 3, 0);
		Engine.Frame();
		// Dash jumps straight to the target's x, while Voadora is somewhere between its start and
		// the target.
		Assert.Equal(12, GameObject.Find("Dash").transform.position.x);
		Assert.InRange(GameObject.Find("Voadora").transform.position.x, 0.1f, 12);
		Engine.Run(0.52f);
		Assert.Equal(1.1f, GameObject.Find("Vida").transform.position.y, 1);
		Assert.Null(GameObject.Find("Pedacos(Clone)"));
		Assert.Null(GameObject.Find("Pancada"));
		Assert.Null(GameObject.Find("Dash"));
		Assert.Null(GameObject.Find("Voadora"));
		// The timed effects end in the order shown: Pedacos, Pancada, Dash and Voadora by about
		// 0.55 s, then Bomba, then Explosao, then LifeGain after a further second.
		Assert.NotNull(GameObject.Find("Bomba"));
		Engine.Run(0.1f);
		Assert.Null(GameObject.Find("Bomba"));
		Assert.NotNull(GameObject.Find("Explosao"));
		Engine.Run(0.1f);
		Assert.Null(GameObject.Find("Explosao"));
		Engine.Run(1);
		Assert.Null(GameObject.Find("Vida"));
	}

	// os itens balancam ou giram e, pegos pelo jogador, animam, tocam e somem
	[Theory]
	[InlineData(typeof(Bala), "balaTaked")]
	[InlineData(typeof(BalaNoite), "balaTaked")]
	[InlineData(typeof(Star), null)]
	[InlineData(typeof(Health), "healthTaked")]
	[InlineData(typeof(Puzzle), "PuzzleTaked")]
	[InlineData(typeof(Galinha), "GalinhaTaked")]
	[InlineData(typeof(Gato), "GatoTaked")]
	[InlineData(typeof(Urso), "UrsoTaked")]
	public void PickupsMoveAndVanishWhenTaken (System.Type type, string taken) {
		// The item has no body, so the Player box placed on it later gets a weightless one to make
		// the trigger pair reported.
		GameObject item = Box("Item", "Item", 0, 0, trigger: true);
		item.AddComponent<SpriteRenderer>();
		item.AddComponent<Animator>();
		item.AddComponent<AudioSource>();
		MonoBehaviour s = Add(item, type);
		if (type.GetField("speed") != null) type.GetField("speed").SetValue(s, 1f);
		// After 0.3 s the item must have bobbed or turned; Star is exempt.
		Engine.Run(0.3f);
		Assert.True(item.transform.position.y != 0 || !item.transform.rotation.Equals(Quaternion.identity) || type == typeof(Star));
		if (type == typeof(Bala))
			Assert.Contains(item.GetComponent<SpriteRenderer>().color, new Color[] { Color.yellow, Color.green, Color.red, new Color32(242, 148, 0, 255) });
		// The Player box is placed at the item's current x so the two overlap on the next frame.
		Box("Player", "Player", item.transform.position.x, 0, body: true).rigidbody2D.gravityScale = 0;
		Engine.Frame();
		if (taken != null) Assert.True(item.GetComponent<Animator>().GetBool(taken));
		// Taking the item plays exactly one sound, and the item is gone within 0.5 s.
		Assert.Single(item.audio.played);
		Engine.Run(0.5f);
		Assert.Null(GameObject.Find("Item"));
	}

	// a Bala para de girar na pausa; ExitDoor e LetrasMenu balancam
	[Fact]
	public void BalaStopsWhilePausedAndSignsBob () {
		GameObject bala = new GameObject("Bala");
		bala.AddComponent<SpriteRenderer>();
		Script<Bala>(bala).speed = 5;
		GameObject door = new GameObject("Porta");
		Script<ExitDoor>(door).speed = 1;
		new GameObject("Letras").AddComponent<LetrasMenu>().speed = 1;
		// Pause value 1 freezes the Bala's rotation for 0.5 s, and value 2 lets it turn again on
		// the next frame.
		Engine.Frame();
		bala.SendMessage("OnPauseGame", 1);
		Quaternion turn = bala.transform.rotation;
		Engine.Run(0.5f);
		Assert.Equal(turn, bala.transform.rotation);
		bala.SendMessage("OnPauseGame", 2);
		Engine.Frame();
		Assert.NotEqual(turn, bala.transform.rotation);
		// The door and the sign drift down steadily, the sign at a fifth of the door's rate (-0.5
		// and -0.1, then -1 and -0.2).
		Assert.Equal(-0.5f, door.transform.position.y, 1);
		Assert.Equal(-0.1f, GameObject.Find("Letras").transform.position.y, 1);
		Engine.Run(0.5f);
		Assert.Equal(-1, door.transform.position.y, 1);
		Assert.Equal(-0.2f, GameObject.Find("Letras").transform.position.y, 1);
	}

	// as cameras seguem o jogador entre as barreiras (a da agua 5 a frente); o fundo segue a camera; o parallax desliza
	[Fact]
	public void CamerasAndBackgroundsFollow () {
		// The begin barrier is at x 0 and the finish barrier at x 30, so the camera's x is held
		// between 0 and 30 while its y of 2 is kept.
		GameObject player = new GameObject("Player") { tag = "Player" };
		new GameObject("Inicio") { tag = "CamBeginBarrier" };
		new GameObject("Fim") { tag = "CamFinishBarrier" }.transform.position = new Vector3(30, 0, 0);
		GameObject cam = new GameObject("Camera") { tag = "MainCamera" };
		cam.transform.position = new Vector3(0, 2, -10);
		cam.AddComponent<CameraScript>();
		GameObject water = new GameObject("CameraAgua");
		water.AddComponent<CameraWaterScript>();
		GameObject back = new GameObject("Fundo");
		back.AddComponent<Backgroud>();
		GameObject parallax = new GameObject("Parallax");
		parallax.AddComponent<Renderer>();
		parallax.AddComponent<ParallaxOffset>().speed = 2;
		// The target at -5 is left of the begin barrier, so the camera stays at 0.
		player.transform.position = new Vector3(-5, 0, 0);
		Engine.Run(1);
		Assert.Equal(0, cam.transform.position.x);
		player.transform.position = new Vector3(12, 0, 0);
		Engine.Frame();
		Assert.Equal(12, cam.transform.position.x);
		Assert.Equal(2, cam.transform.position.y);
		// The water camera runs 5 ahead of the target (12 + 5). At x 40 it is held at the finish
		// barrier of 30, like the main camera.
		Assert.Equal(17, water.transform.position.x);
		Engine.Frame();
		// The background matches the camera's x one frame after the camera moves.
		Assert.Equal(12, back.transform.position.x);
		player.transform.position = new Vector3(40, 0, 0);
		Engine.Frame();
		Assert.Equal(30, cam.transform.position.x);
		Assert.Equal(30, water.transform.position.x);
		Assert.Equal(63 * 0.001f * 2, parallax.renderer.material.offsets["_MainTex"].x, 4);
	}
}
