/*
 * Static Android and iOS ad unit ID strings for banner, interstitial and rewarded ads, readable
 * without any instance.
 */
using UnityEngine;

public class AdsIdScript : MonoBehaviour {

    public static string m_androidAdmobBannerId = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
    public static string m_androidAdmobInterstitalId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
	public static string m_androidAdmobRewardedAdID = "";

	public static string m_IOSAdmobBannerId = "";
	public static string m_IOSAdmobInterstitalId = "";
	public static string m_IOSAdmobRewardedAdID = "";
}
