using UnityEngine;
using Xunit;

public class OtherControllerTests : EngineTest {
	// o jogador da agua corre sozinho, pula uma vez a cada 0,5 s, pega balas, se machuca, morre e vence
	[Fact]
	public void WaterPlayerRunsJumpsCollectsHurtsDiesAndWins () {
		WaterPlayerController w = Level<WaterPlayerController>();
		GameObject player = w.gameObject;
		// o empurrao da morte na agua e fraco: um segundo Killhole, mais abaixo, recarrega a fase
		LevelScene.Box("Killhole", "Killhole", 20, -12, 60, 1, true);
		Engine.Run(1);
		Assert.Equal(7, player.transform.position.x, 0);
		Assert.Equal(" x03", Hud("bala"));
		Tap("jump");
		Engine.Run(0.2f);
		float vy = player.rigidbody2D.velocity.y;
		Tap("jump");
		Assert.True(player.rigidbody2D.velocity.y < vy);
		Engine.Run(0.4f);
		vy = player.rigidbody2D.velocity.y;
		Tap("jump");
		Engine.Frame();
		Assert.True(player.rigidbody2D.velocity.y > vy + 10);
		Engine.Run(1.5f);

		LevelScene.Box("Inimigo", "Enemy", player.transform.position.x + 1.2f, 0.5f, 1, 1);
		Engine.Run(0.1f);
		Assert.Equal("hearts 2", Heart());
		for (int i = 0; i < 240 && Heart() != "hearts 0"; i++) Engine.Frame();
		Assert.Equal("hearts 0", Heart());
		Assert.Equal(2, PlayerPrefs.GetInt("vidas"));
		Engine.Run(2);
		Assert.Equal(new[] { 41 }, Engine.SceneRequests);
		Assert.Equal(2, PlayerPrefs.GetInt("vidas"));

		Engine.SceneRequests.Clear();
		PlayerPrefs.SetFloat("time", 19);
		w = Level<WaterPlayerController>();
		Engine.Frame();
		w.transform.position = new Vector3(37, 1, 0);
		Engine.Run(3.5f);
		Assert.Equal(1, Count("WinScreen1(Clone)"));
		Engine.Run(0.7f);
		Assert.Equal(1, PlayerPrefs.GetInt("level1-1"));
		Assert.Equal(1, PlayerPrefs.GetInt("level1-2"));
		Assert.Equal(new[] { 3 }, Engine.SceneRequests);
		Assert.Contains("vidas=2", SavedPrefs(prefsPath));
		Assert.Single(w.audio.played, s => s == "alarm");
	}

	// o controlador antigo anda, pega uma bala e vence; o tempo esgotado salvo volta a 300
	[Fact]
	public void BackupPlayerMovesCollectsAndWins () {
		PlayerPrefs.SetFloat("time", -0.5f);
		BackupPlayerController b = Level<BackupPlayerController>();
		Engine.Frame();
		Assert.Equal("  x300", Hud("tempo"));
		Engine.Press("right");
		Engine.Run(0.4f);
		Engine.Release("right");
		Assert.Equal(2.8f, b.transform.position.x, 1);
		Assert.Equal(" x01", Hud("bala"));
		b.transform.position = new Vector3(37.5f, 1, 0);
		Engine.Run(0.1f);
		Assert.True(b.playerWin);
		Engine.Run(3.5f);
		Assert.Equal(1, Count("WinScreen1(Clone)"));
		Engine.Run(0.6f);
		Assert.Equal(1, PlayerPrefs.GetInt("level1-1"));
		Assert.Equal(new[] { 3 }, Engine.SceneRequests);
	}
}
