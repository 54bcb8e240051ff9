using UnityEngine;
using com.microeyes.admob;



public class Ads : MonoBehaviour {


	int ad;
	string adSt;
	// Use this for initialization
	void Start () {


		ad = PlayerPrefs.GetInt ("Ads");
	
		ad++;

		PlayerPrefs.SetInt ("Ads", ad);
		PlayerPrefs.Save ();

		adSt = "Interstitial_" + ad;
	
		InterstitialAd interstitialAd = AdmobManager.Prepare<InterstitialAd>(adSt);
		interstitialAd.AdUnitId = "<AD_UNIT_ID>";
		interstitialAd.Create();
		interstitialAd.Load();// for example, calling it in start - it's a async task
	}
	
	// Update is called once per frame
	void Update () 
	{
		InterstitialAd interstitialAd = AdmobManager.Get<InterstitialAd>(adSt); //because we use interstitail ad
		if(interstitialAd.IsLoaded)
		{
			interstitialAd.Show();
		}
	}


}
