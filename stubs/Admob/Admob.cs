// Stand-in for the AdMob plug-in (com.microeyes.admob), an ad service: nothing is fetched or shown.
// Prepared ads are kept by id; Load makes an ad loaded; Show logs the ad and uses it up; a loaded
// banner logs where it is placed.
using System.Collections.Generic;
using UnityEngine;

namespace com.microeyes.admob {
	public enum EBannerAdType { EBannerAdTypeSmartBannerPortrait }
	public enum EOrientation { kOrientationPortrait }
	public enum EAnimationInType { kAnimationPopUp }
	public enum EAnimationOutType { kAnimationPushDown }
	public enum EPosition { kPositionCenter, kPositionBottom }

	public abstract class Ad {
		public string Id { get; internal set; }
		public bool IsLoaded { get; protected set; }
		public void Create () { }
		public virtual void Load () { IsLoaded = true; }
	}

	public class InterstitialAd : Ad {
		public string AdUnitId;
		public void Show () {
			if (!IsLoaded) return;
			IsLoaded = false;
			Debug.Log("Ad shown: interstitial " + Id);
		}
	}

	public class BannerAd : Ad {
		public EBannerAdType BannerType;
		public EOrientation Orientation;
		public EAnimationInType AnimInType;
		public EAnimationOutType AnimOutType;
		public EPosition Horizontal, Vertical;
		public void SetPosition (EPosition horizontal, EPosition vertical) { Horizontal = horizontal; Vertical = vertical; }
		public override void Load () {
			base.Load();
			Debug.Log("Ad banner " + Id + " placed at " + Horizontal + " " + Vertical);
		}
	}

	public static class AdmobManager {
		static readonly Dictionary<string, Ad> ads = new Dictionary<string, Ad>();

		public static T Prepare<T> (string id) where T : Ad, new() {
			T ad = new T { Id = id };
			ads[id] = ad;
			return ad;
		}
		public static T Get<T> (string id) where T : Ad { Ad ad; return ads.TryGetValue(id, out ad) ? ad as T : null; }
		public static void Load (string id) { Ad ad; if (ads.TryGetValue(id, out ad)) ad.Load(); }
	}
}
