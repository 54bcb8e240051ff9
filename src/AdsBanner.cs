using UnityEngine;
using com.microeyes.admob;

public class AdsBanner : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
		
		BannerAd bannerAd = AdmobManager.Prepare<BannerAd>("<Ad_Identifier>"); 

		
		bannerAd.Create();
		bannerAd.BannerType = EBannerAdType.EBannerAdTypeSmartBannerPortrait;
		bannerAd.Orientation = EOrientation.kOrientationPortrait;
		bannerAd.AnimInType = EAnimationInType.kAnimationPopUp;		
		
		bannerAd.AnimOutType = EAnimationOutType.kAnimationPushDown;
		
		bannerAd.SetPosition(EPosition.kPositionCenter, EPosition.kPositionBottom); // layout the position of banner
		
		// when you fill all needed properties to banner ads ,you will call create native ads to fit your demand
		AdmobManager.Load("<Ad_Identifier>");
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
