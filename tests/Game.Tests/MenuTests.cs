using UnityEngine;
using Xunit;

public class MenuTests : EngineTest {
	// J1: depois de 5 s, Ads = 0 salvo no arquivo e a cena 1 pedida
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
}
