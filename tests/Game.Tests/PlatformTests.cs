using System.Linq;
using UnityEngine;
using Xunit;

public class WalkerTests : EngineTest {
	// a Joaninha anda sobre o chao, vira na parede e no fim do chao, morre com um Ovo
	[Fact]
	public void JoaninhaWalksTurnsAtWallAndFloorEndAndDiesOnOvo () {
		Box("Chao", "Floor", 0, -0.5f, 10, 1);
		Box("Parede", "Wall", 3, 1, 1, 2);
		GameObject j = Box("Joaninha", "Enemy", 0, 0.5f, body: true);
		Script<Joaninha>(j).speed = 2;
		Engine.Run(1);
		Assert.InRange(j.transform.position.x, -2.1f, -1.9f);
		Engine.Run(4);
		// virou no fim do chao (x = -5) e depois na parede (x = 2.5)
		Assert.InRange(j.transform.position.x, -5.5f, 2);
		Engine.Run(4);
		Assert.InRange(j.transform.position.x, -5.5f, 2);
		Assert.InRange(j.transform.position.y, 0.45f, 0.55f);
		Box("Ovo", "Ovo", j.transform.position.x, 0.5f, trigger: true);
		Engine.Frame();
		Assert.True(j.GetComponent<Animator>().GetBool("morreu"));
		Assert.True(j.collider2D.isTrigger);
		Assert.Single(j.audio.played);
		Engine.Run(0.3f);
		Assert.Null(GameObject.Find("Joaninha"));
	}

	// o Rato morre quando o jogador cai por cima e so vira quando e tocado de lado
	[Fact]
	public void RatoDiesOnStompAndTurnsOnSideHit () {
		Box("Chao", "Floor", 0, -0.5f, 20, 1);
		Box("Player", "Player", -3, 1, 1, 2, body: true);
		GameObject r = Box("Rato", "Enemy", 0, 0.5f, body: true);
		Script<Rato>(r).speed = 2;
		Engine.Run(1.5f);
		// bateu no jogador de lado (x = -2.5) e voltou
		Assert.False(r.GetComponent<Animator>().GetBool("morreu"));
		Assert.True(r.GetComponent<Rato>().direction);
		float x = r.transform.position.x;
		Assert.InRange(x, -1.5f, 0);
		Box("Player", "Player", x, 3, 1, 2, body: true);
		Engine.Run(0.5f);
		Assert.True(r.GetComponent<Animator>().GetBool("morreu"));
		Engine.Run(0.3f);
		Assert.Null(GameObject.Find("Rato"));
	}
}

public class PlatformTests : EngineTest {
	// o Cogumelo lanca para cima o corpo que cai nele
	[Fact]
	public void CogumeloBouncesABodyThatLandsOnIt () {
		GameObject c = Box("Cogumelo", "Cogumelo", 0, 0);
		c.AddComponent<Cogumelo>().jumpPower = 1000;
		GameObject b = Box("Bola", "Untagged", 0, 2, body: true);
		Engine.Run(0.6f);
		Assert.True(b.rigidbody2D.velocity.y > 5);
		Engine.Run(0.5f);
		Assert.True(b.transform.position.y > 2);
	}

	// GenericMotion carrega o Player enquanto ele esta em cima e o solta quando ele sai
	[Fact]
	public void GenericMotionCarriesThePlayerUntilItLeaves () {
		GameObject p = Box("Plataforma", "Floor", 0, 0, 4, 1);
		GenericMotion m = p.AddComponent<GenericMotion>();
		m.speed = 2;
		m.positionDuration = 10;
		m.position = true;
		GameObject player = Box("Player", "Player", 0, 1, body: true);
		Engine.Run(1);
		Assert.Same(p.transform, player.transform.parent);
		Assert.InRange(player.transform.position.x, 1.8f, 2.1f);
		player.rigidbody2D.velocity = new Vector2(0, 8);
		Engine.Run(0.2f);
		Assert.Null(player.transform.parent);
	}

	// FallPlatformer so cai depois que o Player pisa nele
	[Fact]
	public void FallPlatformerFallsOnlyAfterThePlayerStepsOn () {
		GameObject p = Box("Plataforma", "Floor", 0, 0, 4, 1);
		FallPlatformer f = p.AddComponent<FallPlatformer>();
		f.timeToFall = 0.5f;
		f.speed = 2;
		Box("Caixa", "Untagged", 1, 1, body: true);
		Engine.Run(2);
		Assert.Equal(0, p.transform.position.y);
		Box("Player", "Player", -1, 1, body: true);
		Engine.Run(0.4f);
		Assert.Equal(0, p.transform.position.y);
		Engine.Run(0.6f);
		Assert.True(p.transform.position.y < 0);
		Engine.Run(1);
		Assert.Null(GameObject.Find("Plataforma"));
	}

	// StarPlatform para de girar com OnPauseGame 1 e volta com 2
	[Fact]
	public void StarPlatformStopsWhilePaused () {
		GameObject s = new GameObject("Estrela");
		s.AddComponent<StarPlatform>().speed = 2;
		Engine.Frame();
		Quaternion a = s.transform.rotation;
		s.SendMessage("OnPauseGame", 1);
		Engine.Run(0.5f);
		Assert.Equal(a, s.transform.rotation);
		s.SendMessage("OnPauseGame", 2);
		Engine.Frame();
		Assert.NotEqual(a, s.transform.rotation);
	}

	// o Balanco gira 60 graus em 2 s e volta; com quadros de 1/120 s, o mesmo arco
	[Fact]
	public void BalancoSwingsTheSameArcAtAnyFrameRate () {
		GameObject b = new GameObject("Balanco");
		b.AddComponent<Balanco>();
		Time.timeScale = 0.5f;
		Engine.Run(6);
		Assert.Equal(0.5f, b.transform.rotation.z, 1);
		Engine.Run(4);
		Assert.Equal(0, b.transform.rotation.z, 1);
	}

	// RespawnObject cria o seu objeto a cada respawnTime
	[Fact]
	public void RespawnObjectSpawnsEachRespawnTime () {
		GameObject r = new GameObject("Gerador");
		r.transform.position = new Vector3(3, 4, 0);
		RespawnObject o = r.AddComponent<RespawnObject>();
		o.objeto = Engine.Template("Pedra");
		o.respawnTime = 1;
		Engine.Run(0.9f);
		Assert.Null(GameObject.Find("Pedra(Clone)"));
		Engine.Run(2.2f);
		Assert.Equal(3, Count("Pedra(Clone)"));
		Assert.Equal(3, GameObject.Find("Pedra(Clone)").transform.position.x);
	}
}
