using System.Linq;
using UnityEngine;
using Xunit;

// cada tela em uma cena pequena, com a camera principal na origem
public class MenuTests : EngineTest {
	public MenuTests () { Cam(); }

	static void Cam () {
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
	}

	// o ponto da tela sobre o ponto (x, y) do mundo
	static Vector2 At (float x, float y) { return new Vector2(Engine.ScreenWidth / 2 + x * 48, Engine.ScreenHeight / 2 + y * 48); }

	static T Button<T> (string name, float x, float y) where T : MonoBehaviour, new() {
		GameObject g = Box(name, "Untagged", x, y, 2, 2);
		g.AddComponent<AudioSource>();
		return g.AddComponent<T>();
	}

	static string[] Flags () {
		return Enumerable.Range(1, 4).SelectMany(w => Enumerable.Range(1, 8).Select(l => "level" + w + "-" + l)).ToArray();
	}

	// depois de 5 s, Ads = 0 salvo no arquivo e a cena 1 pedida
	[Fact]
	public void LogoSavesAdsAndLoadsSceneOneAfterFiveSeconds () {
		PlayerPrefs.SetInt("Ads", 7);
		new GameObject("Logo").AddComponent<Logo>();
		Engine.Run(4.9f);
		Assert.Empty(Engine.SceneRequests);
		Assert.Equal(7, PlayerPrefs.GetInt("Ads"));
		Engine.Run(0.1f);
		Assert.Equal(new[] { 1 }, Engine.SceneRequests);
		Assert.Contains("Ads=0", SavedPrefs(prefsPath));
	}

	// Jump na primeira vez cria os 32 niveis e vai para a cena 2 depois de 0,5 s
	[Fact]
	public void PlayButtonJumpOnFirstRunCreatesTheLevelFlags () {
		PlayerPrefs.SetInt("checkPoint", 1);
		PlayerPrefs.SetInt("puzzleTake", 1);
		PlayButton b = Button<PlayButton>("PlayButton", 0, 0);
		Engine.Press("jump");
		Engine.Frame();
		Assert.Single(b.audio.played);
		Engine.Run(0.4f);
		Assert.Empty(Engine.SceneRequests);
		Engine.Run(0.1f);
		Assert.Equal(new[] { 2 }, Engine.SceneRequests);
		Assert.False(PlayerPrefs.HasKey("checkPoint") || PlayerPrefs.HasKey("puzzleTake"));
		Assert.All(Flags(), f => Assert.Equal(f == "level1-1" ? 1 : 0, PlayerPrefs.GetInt(f)));
		Assert.Contains("level4-8=0", SavedPrefs(prefsPath));
	}

	// um toque no PlayButton comeca; os niveis ja salvos ficam; um toque fora nao faz nada
	[Fact]
	public void PlayButtonTouchKeepsSavedLevels () {
		PlayerPrefs.SetInt("level1-1", 4);
		PlayerPrefs.SetInt("level1-2", 2);
		Button<PlayButton>("PlayButton", 0, 0);
		Box("Outro", "Untagged", 4, 0, 2, 2);
		Engine.Touch(TouchPhase.Began, At(4, 0));
		Engine.Run(1);
		Assert.Empty(Engine.SceneRequests);
		Engine.Touch(TouchPhase.Began, At(0, 0));
		Engine.Run(0.6f);
		Assert.Equal(new[] { 2 }, Engine.SceneRequests);
		Assert.Equal(2, PlayerPrefs.GetInt("level1-2"));
		Assert.False(PlayerPrefs.HasKey("level1-3"));
	}

	// sair zera Ads, salva e fecha
	[Fact]
	public void QuitButtonSavesAdsAndQuits () {
		PlayerPrefs.SetInt("Ads", 3);
		Button<QuitButton>("Quit", 0, 0);
		Engine.Click(At(0, 0));
		Engine.Frame();
		Assert.True(Engine.QuitRequested);
		Assert.Contains("Ads=0", SavedPrefs(prefsPath));
	}

	// apagar o progresso volta balas, vidas, tempo e niveis ao inicio e carrega a cena 0
	[Fact]
	public void ConfigButtonResetsProgress () {
		PlayerPrefs.SetInt("balas", 40);
		PlayerPrefs.SetInt("vidas", 7);
		PlayerPrefs.SetInt("level2-5", 4);
		PlayerPrefs.SetInt("checkPoint", 1);
		Button<ConfigButton>("Config", 0, 0);
		Engine.Click(At(0, 0));
		Engine.Frame();
		Assert.Equal(new[] { 0 }, Engine.SceneRequests);
		Assert.Equal(0, PlayerPrefs.GetInt("balas"));
		Assert.Equal(3, PlayerPrefs.GetInt("vidas"));
		Assert.Equal(300, PlayerPrefs.GetFloat("time"));
		Assert.False(PlayerPrefs.HasKey("checkPoint"));
		Assert.All(Flags(), f => Assert.Equal(f == "level1-1" ? 1 : 0, PlayerPrefs.GetInt(f)));
		Assert.Contains("level2-5=0", SavedPrefs(prefsPath));
	}

	// o botao leva a sua tela a 0,0 (1 e 2), 0,20 (3) ou 0,-20 (4)
	[Theory]
	[InlineData(1, 0)]
	[InlineData(3, 20)]
	[InlineData(4, -20)]
	[InlineData(5, 50)]
	public void MenuButtonMovesItsScreen (int button, float y) {
		GameObject screen = new GameObject("Tela");
		screen.transform.position = new Vector3(30, 50, 0);
		MenuButton b = Button<MenuButton>("Botao", 0, 0);
		b.screen = screen;
		b.button = button;
		Engine.Click(At(0, 0));
		Engine.Frame();
		Assert.Equal(y, screen.transform.position.y);
		Assert.Equal(button == 5 ? 30 : 0, screen.transform.position.x);
	}

	// o menu principal desenha o fundo e a caixa "Menu" a cada quadro
	[Fact]
	public void MenuPrincipalDrawsTheMenu () {
		new GameObject("Menu").AddComponent<MenuPrincipal>().background = new Texture2D { name = "fundo" };
		Engine.Frame();
		Assert.Equal(new[] {
			"DrawTexture (x:0, y:0, width:2048, height:1440) fundo", "BeginGroup (x:1024, y:720, width:120, height:120)",
			"Box (x:0, y:0, width:120, height:120) Menu", "EndGroup" }, Engine.GuiCalls);
	}

	// tela2 vem para a origem em 5 s, tela3 em mais 5
	[Fact]
	public void GeradorTelasBringsScreensInTurn () {
		GeradorTelas g = new GameObject("Gerador").AddComponent<GeradorTelas>();
		g.tela2 = new GameObject("Tela2");
		g.tela3 = new GameObject("Tela3");
		g.tela2.transform.position = g.tela3.transform.position = new Vector3(0, 20, 0);
		Engine.Run(4.9f);
		Assert.Equal(20, g.tela2.transform.position.y);
		Engine.Run(0.2f);
		Assert.Equal(0, g.tela2.transform.position.y);
		Assert.Equal(20, g.tela3.transform.position.y);
		Engine.Run(5);
		Assert.Equal(0, g.tela3.transform.position.y);
	}

	SelectDreamWorld Worlds () {
		SelectDreamWorld s = new GameObject("DW").AddComponent<SelectDreamWorld>();
		s.dreamWorld = Enumerable.Range(0, 4).Select(i => Box("Mundo" + (i + 1), "Untagged", -6 + 4 * i, 0, 2, 2)).ToArray();
		s.dreamScreen = Enumerable.Range(0, 4).Select(i => new GameObject("Tela" + (i + 1))).ToArray();
		foreach (GameObject t in s.dreamScreen) t.transform.position = new Vector3(100, 100, 0);
		s.speed = 2;
		s.time = 1;
		return s;
	}

	// um toque abre o mundo liberado; o mundo trancado nao abre; DWSelect escolhe a cena ou fecha a tela
	[Fact]
	public void WorldSelectOpensUnlockedWorldsAndDWSelectRoutes () {
		PlayerPrefs.SetInt("level3-1", 1);
		SelectDreamWorld s = Worlds();
		DWSelect select = Button<DWSelect>("Selecao", 0, -4);
		select.DW = s.gameObject;
		Engine.Touch(TouchPhase.Began, At(-2, 0));
		Engine.Frame();
		Assert.Equal(100, s.dreamScreen[1].transform.position.x);
		Engine.Touch(TouchPhase.Began, At(2, 0));
		Engine.Frame();
		Assert.Equal(0, s.dreamScreen[2].transform.position.x);

		// com a tela aberta os toques esperam SelectDW 31 e 0,6 s
		select.dreamWorld = 31;
		Engine.Click(At(0, -4));
		Engine.Frame();
		Assert.Equal(20, s.dreamScreen[2].transform.position.y);
		Engine.Touch(TouchPhase.Began, At(-6, 0));
		Engine.Frame();
		Assert.Equal(100, s.dreamScreen[0].transform.position.x);
		Engine.Run(0.6f);
		Engine.Touch(TouchPhase.Began, At(-6, 0));
		Engine.Frame();
		Assert.Equal(0, s.dreamScreen[0].transform.position.x);
		Assert.Single(select.audio.played);

		foreach (int[] pair in new[] { new[] { 0, 1 }, new[] { 1, 3 }, new[] { 2, 13 }, new[] { 3, 22 }, new[] { 4, 31 } }) {
			select.dreamWorld = pair[0];
			Engine.Click(At(0, -4));
			Engine.Frame();
			Assert.Equal(pair[1], Engine.SceneRequests.Last());
			Cam();
			s = Worlds();
			select = Button<DWSelect>("Selecao", 0, -4);
			select.DW = s.gameObject;
		}
	}

	// o cadeado some quando o primeiro nivel do mundo esta liberado
	[Fact]
	public void DreamChooseClearsTheLockOnceUnlocked () {
		PlayerPrefs.SetInt("level2-1", 1);
		DreamChoose[] worlds = { new GameObject("Mundo2").AddComponent<DreamChoose>(), new GameObject("Mundo3").AddComponent<DreamChoose>() };
		for (int i = 0; i < 2; i++) {
			worlds[i].firstLevel = "level" + (i + 2) + "-1";
			worlds[i].cadeado = new GameObject("Cadeado");
			worlds[i].cadeado.AddComponent<SpriteRenderer>();
		}
		Engine.Frame();
		Assert.Equal(0, worlds[0].cadeado.GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(1, worlds[1].cadeado.GetComponent<SpriteRenderer>().color.a);
	}

	// as setas deslizam os mundos por `time` segundos, para um lado ou para o outro
	[Fact]
	public void ArrowsSlideTheWorlds () {
		SelectDreamWorld s = Worlds();
		Button<DWButtonLeft>("Esquerda", -6, -4).DW = s.gameObject;
		Button<DWButtonRight>("Direita", 6, -4).DW = s.gameObject;
		Engine.Click(At(-6, -4));
		Engine.Run(1.5f);
		Assert.Equal(-4, s.dreamWorld[0].transform.position.x, 1);
		Assert.Equal(0, s.dreamWorld[1].transform.position.x, 1);
		Engine.Click(At(6, -4));
		Engine.Run(1.5f);
		Assert.Equal(-6, s.dreamWorld[0].transform.position.x, 1);
	}

	SelectDreamLevel Hub () {
		SelectDreamLevel h = new GameObject("Hub").AddComponent<SelectDreamLevel>();
		h.world = 1;
		h.doors = Enumerable.Range(0, 8).Select(i => Box("Porta" + (i + 1), "Untagged", -7 + 2 * i, 0, 1, 1)).ToArray();
		foreach (GameObject d in h.doors) d.AddComponent<SpriteRenderer>();
		h.spriteDoor = Enumerable.Range(0, 5).Select(i => new Sprite { name = "porta" + i }).ToArray();
		h.cam = GameObject.Find("Main Camera");
		h.back = new GameObject("Fundo");
		return h;
	}

	// portas pelo estado salvo, contagem de bonecas e puzzles, e o Final para 51 ou 49
	[Theory]
	[InlineData(false, 0)]
	[InlineData(true, 51)]
	public void DoorHubShowsStatesCountsAndSendsTheFinal (bool final, int scene) {
		int[] states = { 4, 4, 4, 4, 3, 2, 1, 0 };
		for (int i = 0; i < 8; i++) PlayerPrefs.SetInt("level1-" + (i + 1), states[i]);
		for (int w = 2; w <= 4; w++) PlayerPrefs.SetInt("bonecasWorld" + w, 8);
		if (final) PlayerPrefs.SetInt("Final", 1);
		SelectDreamLevel h = Hub();
		Engine.Frame();
		Assert.Equal(new[] { "porta4", "porta4", "porta4", "porta4", "porta3", "porta2", "porta1", "porta0" },
			h.doors.Select(d => d.GetComponent<SpriteRenderer>().sprite.name));
		Assert.Equal(5, PlayerPrefs.GetInt("bonecasWorld1"));
		Assert.Equal(5, PlayerPrefs.GetInt("puzzlesWorld1"));
		Assert.Equal(final ? new[] { 49 } : new int[0], Engine.SceneRequests);
		Assert.False(PlayerPrefs.HasKey("Final"));
		if (!final) return;
		PlayerPrefs.SetInt("Final", 1);
		for (int i = 0; i < 8; i++) PlayerPrefs.SetInt("level1-" + (i + 1), 4);
		Hub();
		Engine.Frame();
		Assert.Equal(scene, Engine.SceneRequests.Last());
	}

	// porta liberada aproxima a camera e carrega a cena 4; trancada nao faz nada; 0 e 1 voltam
	[Fact]
	public void DoorClicksZoomIntoUnlockedLevels () {
		PlayerPrefs.SetInt("level1-2", 1);
		SelectDreamLevel h = Hub();
		foreach (int i in new[] { 1, 2 }) {
			LevelSelect l = h.doors[i].AddComponent<LevelSelect>();
			l.DW = h.gameObject;
			l.dwLevel = 11 + i;
		}
		Engine.Frame();
		Engine.Click(At(-3, 0));
		Engine.Run(1);
		Assert.False(PlayerPrefs.HasKey("currentLevel"));
		Engine.Click(At(-5, 0));
		Engine.Run(0.5f);
		Assert.Equal(12, PlayerPrefs.GetInt("currentLevel"));
		Assert.Equal(-5, Camera.main.transform.position.x);
		Assert.True(Camera.main.orthographicSize < 5);
		Assert.Empty(Engine.SceneRequests);
		Engine.Run(0.6f);
		Assert.Equal(new[] { 4 }, Engine.SceneRequests);

		SelectDreamLevel back = Hub();
		back.gameObject.SendMessage("SelectLevel", 0);
		back.gameObject.SendMessage("SelectLevel", 1);
		Engine.Frame();
		Assert.Equal(2, Engine.SceneRequests.Last());
	}

	// depois de 6 s, a cena do nivel atual; o bonus do mundo so com os oito niveis em 3 ou mais
	[Theory]
	[InlineData(12, 3, 6)]
	[InlineData(21, 3, 46)]
	[InlineData(21, 2, 42)]
	[InlineData(0, 3, -1)]
	public void LoadingLoadsTheCurrentLevelsScene (int code, int state, int scene) {
		PlayerPrefs.SetInt("currentLevel", code);
		for (int i = 1; i <= 8; i++) PlayerPrefs.SetInt("level2-" + i, i == 8 ? state : 3);
		new GameObject("Loading").AddComponent<Loading>();
		Engine.Run(5.9f);
		Assert.Empty(Engine.SceneRequests);
		Engine.Run(0.2f);
		Assert.Equal(scene < 0 ? new int[0] : new[] { scene }, Engine.SceneRequests);
	}

	// a tela do puzzle vai para a fase ou para o hub do mundo
	[Theory]
	[InlineData(1, false, 11, false, 5)]
	[InlineData(1, true, 11, true, 3)]
	[InlineData(1, true, 11, false, 5)]
	[InlineData(1, true, 12, false, 3)]
	[InlineData(3, true, 31, true, 22)]
	public void PuzzleScreenLoadsByWorldAndState (int world, bool completed, int current, bool first, int scene) {
		PlayerPrefs.SetInt("currentLevel", current);
		PuzzleScreen p = new GameObject("Puzzle").AddComponent<PuzzleScreen>();
		p.world = world;
		p.isCompleted = completed;
		p.isFirstLevel = first;
		Engine.Run(4.9f);
		Assert.Empty(Engine.SceneRequests);
		Engine.Run(0.2f);
		Assert.Equal(new[] { scene }, Engine.SceneRequests);
	}

	// ScreenFade segue a camera e some; ScreenFadeIn aparece
	[Fact]
	public void FadesFollowTheCameraAndFade () {
		GameObject fade = new GameObject("Fade");
		fade.AddComponent<Renderer>();
		fade.AddComponent<ScreenFade>();
		GameObject fadeIn = new GameObject("FadeIn");
		fadeIn.AddComponent<Renderer>();
		fadeIn.AddComponent<ScreenFadeIn>();
		Camera.main.transform.position = new Vector3(8, 0, -10);
		Engine.Run(1.5f);
		Assert.Equal(8, fade.transform.position.x);
		Assert.InRange(fade.renderer.material.color.a, 0.6f, 0.9f);
		Assert.InRange(fadeIn.renderer.material.color.a, 0.3f, 0.7f);
		Engine.Run(1.6f);
		Assert.Null(GameObject.Find("Fade"));
		Assert.NotNull(GameObject.Find("FadeIn"));
	}

	// ScreenFadeCustom some depois de tempo2 ou, se for a ultima, leva ao bonus, ao final ou aos creditos
	[Theory]
	[InlineData("", 4, -1)]
	[InlineData("inicio", 4, 45)]
	[InlineData("inicio", 2, 41)]
	[InlineData("finalNormal", 4, 50)]
	[InlineData("finalEspecial", 4, 50)]
	[InlineData("creditos", 4, 1)]
	public void ScreenFadeCustomEndsOrRoutes (string ending, int state, int scene) {
		for (int i = 1; i <= 8; i++) PlayerPrefs.SetInt("level1-" + i, i == 8 ? state : 3);
		GameObject g = new GameObject("Fade");
		g.AddComponent<Renderer>();
		ScreenFadeCustom f = g.AddComponent<ScreenFadeCustom>();
		f.tempo1 = 1;
		f.tempo2 = 2;
		f.isUltimo = ending != "";
		if (ending != "") typeof(ScreenFadeCustom).GetField(ending).SetValue(f, true);
		Engine.Run(1.9f);
		Assert.Empty(Engine.SceneRequests);
		Assert.True(g.renderer.material.color.a < 1);
		Engine.Run(0.2f);
		Assert.Equal(scene < 0 ? new int[0] : new[] { scene }, Engine.SceneRequests);
		if (scene < 0) Assert.Null(GameObject.Find("Fade"));
	}

	// o intersticial do contador de visitas e mostrado uma vez; o banner fica embaixo no centro
	[Fact]
	public void AdsPrepareLoadAndShowOnce () {
		PlayerPrefs.SetInt("Ads", 4);
		new GameObject("Ads").AddComponent<Ads>();
		new GameObject("AdsGameOver").AddComponent<AdsGameOver>();
		new GameObject("Banner").AddComponent<AdsBanner>();
		Engine.Run(0.5f);
		Assert.Equal(5, PlayerPrefs.GetInt("Ads"));
		Assert.Single(Engine.Logs, "Ad shown: interstitial Interstitial_5");
		Assert.Single(Engine.Logs, "Ad shown: interstitial Interstitial_2");
		Assert.Single(Engine.Logs, "Ad banner <Ad_Identifier> placed at kPositionCenter kPositionBottom");
	}
}
