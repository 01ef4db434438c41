/*
 * Test buttons calling AdmobScript.instance directly; Banner steps the banner through six
 * positions on successive presses.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class TestAds : MonoBehaviour {
	int count;
	public void Intertestial()
    {
        AdmobScript.instance.ShowInterstital();
    }

    public void Video()
    {
        AdmobScript.instance.ShowVideo();
    }

    public void Banner() {
        // count modulo 6 picks the position: presses 0 to 5 go top-left, top, top-right, bottom,
        // bottom-left, bottom-right; count 6 restarts at top-left.
        if (count%6 == 0) {
            AdmobScript.instance.ShowBanner(AdPosition.TopLeft);
        }
        if (count %6 == 1) {
            AdmobScript.instance.ShowBanner(AdPosition.Top);
        }
        if (count % 6 == 2) {
            AdmobScript.instance.ShowBanner(AdPosition.TopRight);
        }
        if (count %6 == 3) {
            AdmobScript.instance.ShowBanner(AdPosition.Bottom);
        }
        if (count % 6 == 4) {
            AdmobScript.instance.ShowBanner(AdPosition.BottomLeft);
        }
        if (count % 6 == 5) {
            AdmobScript.instance.ShowBanner(AdPosition.BottomRight);
        }
        // Incremented after the checks, so the first press uses 0.
        count++;
    }
    public void Hide() {
        AdmobScript.instance.HideBannerView();
    }
    public void unityads()
    {
    }

}
