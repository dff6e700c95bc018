// Stand-in for the ad service (not the real one): it shows no ad and only prints what it was asked.
using UnityEngine;

public static class Admob {
	public static BannerView bannerView = new BannerView ();

	public static void RequestInterstitial () {
		Engine.Out.WriteLine ("ad: interstitial requested");
	}

	public static void ShowInterstitial () {
		Engine.Out.WriteLine ("ad: interstitial shown (stand-in: no ad)");
	}

	public class BannerView {
		public void Hide () {
			Engine.Out.WriteLine ("ad: banner hidden");
		}
	}
}
