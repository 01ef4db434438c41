// The start: does the host's part that Unity plays in a game, and no more. It builds the scene, then
// sends each line of standard input to it as a button press.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		GameObject ads = BuildScene(args);
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (line.Trim().Length > 0)
				ads.SendMessage(line.Trim());
		}
		return 0;
	}

	// One object holding the three scripts, kept inactive while AdmobScript's inspector ids are set
	// (banner, interstitial, rewarded; AdsIdScript's where one is not given), then activated and sent
	// Start, as Unity loads a scene.
	public static GameObject BuildScene(params string[] ids)
	{
		GameObject ads = new GameObject("Ads");
		ads.SetActive(false);
		AdmobScript admob = ads.AddComponent<AdmobScript>();
		admob.admobAndroidBannerID = ids.Length > 0 ? ids[0] : AdsIdScript.m_androidAdmobBannerId;
		admob.admobAndroidIntertestialID = ids.Length > 1 ? ids[1] : AdsIdScript.m_androidAdmobInterstitalId;
		admob.admobAndroidRewadedAdID = ids.Length > 2 ? ids[2] : AdsIdScript.m_androidAdmobRewardedAdID;
		ads.AddComponent<AdsController>();
		ads.AddComponent<TestAds>();
		ads.SetActive(true);
		ads.SendMessage("Start");
		return ads;
	}
}
