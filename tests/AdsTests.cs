// The jobs of the ads scripts, each through the scene that the example builds, read from what the
// scripts and the stand-ins write to standard output.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The tests share Console's output and the static instances.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every fact builds its scene through Program.BuildScene and judges the scripts only by the lines
/// written to the console, so a change to any logged text must be mirrored in these expectations.
/// </summary>
public class AdsTests
{
	/// <summary>
	/// xUnit makes a new instance per fact, so each test starts with an empty capture.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public AdsTests()
	{
		// Each test loads a scene of its own, as if the game had started anew.
		AdmobScript.instance = null;
		Console.SetOut(output);
	}

	string[] Lines
	{
		// TrimEntries removes a trailing carriage return and stray spaces, so comparisons hold
		// whatever the platform's newline is.
		get { return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries); }
	}

	[Fact]
	public void FirstAdsObjectIsKeptAndASecondDestroysItself()
	{
		Program.BuildScene("b", "i", "r");
		AdmobScript first = AdmobScript.instance;
		// The second object's Destroy waits for the end of the SetActive frame, so its Awake and
		// OnEnable still run; by the following Start message its components have been cleared.
		Program.BuildScene("b", "i", "r");
		Assert.Same(first, AdmobScript.instance);
		// The second woke and was enabled, then was gone before its Start.
		Assert.Equal(2, Lines.Count(l => l == "AdmobScriptIntertstitialAdHandleOnAdLoaded() was fired"));
		Assert.Contains("SendMessage Start has no receiver!", Lines);
	}

	[Fact]
	public void InterstitialIsShownAndRequestedAgainAfterItCloses()
	{
		GameObject ads = Program.BuildScene("b", "i", "r");
		ads.SendMessage("Intertestial");
		// The first show spends the ad; a second "shown" line can only appear if closing the first
		// requested and loaded another.
		ads.SendMessage("ShowIntertestial");
		Assert.Equal(2, Lines.Count(l => l == "Interstitial i shown"));
		Assert.Equal(2, Lines.Count(l => l == "AdmobScriptIntertstitialAdHandleOnAdClosed was fired"));
	}

	[Fact]
	public void InterstitialThatFailedToLoadIsNotShown()
	{
		GameObject ads = Program.BuildScene("b", "", "r");
		ads.SendMessage("Intertestial");
		Assert.Contains("Interstitial Failed to load: no ad unit id was given", Lines);
		// Banner lines end in a position rather than "shown", so this checks only the full-screen
		// ads.
		Assert.DoesNotContain(Lines, l => l.EndsWith(" shown"));
	}

	[Fact]
	public void ShowBannerHidesTheShownBannerFirstAndHearsItsEvents()
	{
		Program.BuildScene("b", "i", "r");
		AdmobScript admob = AdmobScript.instance;
		admob.ShowBanner(AdPosition.Top);
		admob.ShowBanner(AdPosition.BottomRight);
		admob.admobAndroidBannerID = "";
		admob.ShowBanner(AdPosition.Top);
		Assert.Equal(new[] {
			"AdmobScriptBannerViewHandleOnAdLoaded() was fired", "Banner b shown at Top",
			"Banner b hidden at Top", "Banner b destroyed at Top",
			"AdmobScriptBannerViewHandleOnAdLoaded() was fired", "Banner b shown at BottomRight",
			"Banner b hidden at BottomRight", "Banner b destroyed at BottomRight",
			"Banner Failed to load: no ad unit id was given" }, Lines.Where(l => l.Contains("Banner")));
	}

	[Fact]
	public void BannerButtonsCycleThePositionsAndBTIsBottomLeft()
	{
		GameObject ads = Program.BuildScene("b", "i", "r");
		// Seven presses cycle through the six positions and wrap to TopLeft on the seventh.
		for (int i = 0; i < 7; i++)
			ads.SendMessage("Banner");
		ads.SendMessage("ShowBannerBT");
		Assert.Equal(new[] { "TopLeft", "Top", "TopRight", "Bottom", "BottomLeft", "BottomRight", "TopLeft", "BottomLeft" },
			Lines.Where(l => l.StartsWith("Banner b shown at ")).Select(l => l.Substring("Banner b shown at ".Length)));
	}

	[Fact]
	public void HideHidesTheBannerAndThrowsBeforeAnyBanner()
	{
		GameObject ads = Program.BuildScene("b", "i", "r");
		Assert.Throws<NullReferenceException>(() => AdmobScript.instance.HideBannerView());
		ads.SendMessage("Hide");
		Assert.StartsWith("NullReferenceException: ", Lines.Last());
		ads.SendMessage("Banner");
		ads.SendMessage("Hide");
		Assert.Equal("Banner b hidden at TopLeft", Lines.Last());
	}

	[Fact]
	public void DestroybannerDestroysTheBanner()
	{
		GameObject ads = Program.BuildScene("b", "i", "r");
		ads.SendMessage("ShowBannerTR");
		ads.SendMessage("Destroybanner");
		Assert.Equal("Banner b destroyed at TopRight", Lines.Last());
	}

	[Fact]
	public void VideoRewardsWhenLoadedAndIsRequestedAgainWhenNot()
	{
		GameObject ads = Program.BuildScene("b", "i", "r");
		ads.SendMessage("Video");
		ads.SendMessage("ShowVideoAdmob");
		string[] lines = Lines;
		int shown = Array.IndexOf(lines, "Rewarded video r shown");
		int notLoaded = Array.IndexOf(lines, "can't Show Rewded Video");
		// InRange also fails when either line is missing, since a missing line gives an index of
		// -1.
		Assert.InRange(shown, 0, notLoaded);
		// The range excludes index notLoaded itself, so the reward must be logged after the show
		// and before the refusal.
		Assert.Contains("User rewarded with: 10 coins", lines[shown..notLoaded]);
		Assert.Contains("AdmobScript HandleRewardBasedVideoLoaded() Was Fires", lines[notLoaded..]);
	}

	[Fact]
	public void VideoThatFailedToLoadIsRequestedAgain()
	{
		GameObject ads = Program.BuildScene("b", "i", "");
		ads.SendMessage("Video");
		string[] lines = Lines;
		int notLoaded = Array.IndexOf(lines, "can't Show Rewded Video");
		// If the refusal line were missing, the index would be -1 and this would check the first
		// line instead.
		Assert.Equal("AdmobScript Was Fires", lines[notLoaded + 1]);
	}

	[Fact]
	public void DisabledAdsObjectNoLongerHearsItsAds()
	{
		GameObject ads = Program.BuildScene("b", "i", "r");
		ads.SendMessage("ShowBannerTL");
		ads.SetActive(false);
		// Earlier output is dropped so that only lines written while the object is disabled are
		// counted.
		output.GetStringBuilder().Clear();
		AdmobScript.instance.ShowInterstital();
		// The private bannerView field is read by reflection so that the banner can be reloaded
		// without going through the script.
		BannerView banner = (BannerView)typeof(AdmobScript)
			.GetField("bannerView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AdmobScript.instance);
		banner.LoadAd(new AdRequest.Builder().Build());
		Assert.Equal(new[] { "Interstitial i shown" }, Lines);
	}

	[Fact]
	public void SceneWithoutIdsTakesAdsIdScriptsPlaceholders()
	{
		// With no ids given, BuildScene falls back to AdsIdScript's static values.
		GameObject ads = Program.BuildScene();
		ads.SendMessage("Intertestial");
		ads.SendMessage("Banner");
		Assert.Contains("Interstitial " + AdsIdScript.m_androidAdmobInterstitalId + " shown", Lines);
		Assert.Contains("Banner " + AdsIdScript.m_androidAdmobBannerId + " shown at TopLeft", Lines);
	}
}
