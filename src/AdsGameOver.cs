using UnityEngine;
using com.microeyes.admob;

public class AdsGameOver : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
		
		
		InterstitialAd interstitialAd = AdmobManager.Prepare<InterstitialAd>("Interstitial_2");
		interstitialAd.AdUnitId = "<AD_UNIT_ID>";
		interstitialAd.Create();
		interstitialAd.Load();// for example, calling it in start - it's a async task
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		InterstitialAd interstitialAd = AdmobManager.Get<InterstitialAd>("Interstitial_2"); //because we use interstitail ad
		if(interstitialAd.IsLoaded)
		{
			interstitialAd.Show();
		}
		
		
	}
	
	
}
