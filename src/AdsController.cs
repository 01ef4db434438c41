/*
 * Each public method forwards one call to the AdmobScript singleton, so UI buttons can trigger ads
 * without holding a reference. Start loads the first rewarded video, so AdmobScript.instance must
 * already be set by its Awake.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdsController : MonoBehaviour
{
    public static AdsController instance;

    void Awake() {
        // Each new component overwrites the reference, so the last one awakened wins.
        instance = this;
    }
	// Use this for initialization
	void Start ()
    {
        AdmobScript.instance.RequestRewaredVideo();
    }
	
	public void ShowIntertestial() {
		AdmobScript.instance.ShowInterstital ();
	}
	public void ShowBannerTL() {
		AdmobScript.instance.ShowBanner(AdPosition.TopLeft);
	}
	public void ShowBannerTC() {
		AdmobScript.instance.ShowBanner(AdPosition.Top);
	}
	public void ShowBannerTR() {
		AdmobScript.instance.ShowBanner(AdPosition.TopRight);
	}
    public void ShowBannerBC() {
        AdmobScript.instance.ShowBanner(AdPosition.Bottom);
    }
    public void ShowBannerBT() {
        AdmobScript.instance.ShowBanner(AdPosition.BottomLeft);
    }
    public void ShowBannerBR() {
        AdmobScript.instance.ShowBanner(AdPosition.BottomRight);
    }
    public void ShowVideoAdmob()
    {
        AdmobScript.instance.ShowVideo();
    }
}
