using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class AdmobScript : MonoBehaviour
{
    [Header("-----ANDROID IDS-----")]
    public string admobAndroidBannerID;
	public string admobAndroidIntertestialID;
	public string admobAndroidRewadedAdID;

    [Header("-----IOS IDS-----")]
    public string admobIOSBannerID;
    public string admobIOSIntertestialID;
    public string admobIOSRewadedAdID;


    public static AdmobScript instance;
    private BannerView bannerView;
    private InterstitialAd interstitialAd;
    private RewardBasedVideoAd rewardBasedVideo;
    bool isbannerLoaded;
    bool rewardBasedEventHandlersSet;

    void Awake() {
        if (instance == null) { 
			DontDestroyOnLoad (this.gameObject);
			instance = this;
        }
        else
        {
            if (instance != this)
            {
                Destroy(this.gameObject);
            }
        }
    }
	private void OnEnable()
	{
		RequestIntestitial ();
	}
    void SubscribeInterstitialAdEvents() {
        // Called when an ad request has successfully loaded.
        interstitialAd.OnAdLoaded += IntertstitialAdHandleOnAdLoaded;
        // Called when an ad request failed to load.
        interstitialAd.OnAdFailedToLoad += IntertstitialAdHandleOnAdFailedToLoad;
        // Called when an ad is shown.
        interstitialAd.OnAdOpening += IntertstitialAdHandleOnAdOpened;
        // Called when the user returned from the app after an ad click.
        interstitialAd.OnAdClosed += IntertstitialAdHandleOnAdClosed;
        // Called when the ad click caused the user to leave the application.
        interstitialAd.OnAdLeavingApplication += IntertstitialAdHandleOnAdLeavingApplication;
    }
    void AdmobVideoAdEvents() {
        if (!rewardBasedEventHandlersSet)
        {
            // Called when an ad request has successfully loaded.
            rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
            // Called when an ad request failed to load.
            rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
            // Called when an ad is shown.
            rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
            // Called when the ad starts to play.
            rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
            // Called when the user should be rewarded for watching a video.
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoAd;
            // Called when the ad is closed.
            rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;

            Debug.Log("handlers Set");
            rewardBasedEventHandlersSet = true;
        }
    }
    void SubscribeBannerAdEvents() {
        // Called when an ad request has successfully loaded.
        bannerView.OnAdLoaded += BannerViewHandleOnAdLoaded;
        // Called when an ad request failed to load.
        bannerView.OnAdFailedToLoad += BannerViewHandleOnAdFailedToLoad;
        // Called when an ad is clicked.
        bannerView.OnAdOpening += BannerViewHandleOnAdOpened;
        // Called when the user returned from the app after an ad click.
        bannerView.OnAdClosed += BannerViewHandleOnAdClosed;
        // Called when the ad click caused the user to leave the application.
        bannerView.OnAdLeavingApplication += BannerViewHandleOnAdLeavingApplication;
    }
	private void OnDisable()
	{
        if (bannerView != null)
        {
            bannerView.OnAdLoaded -= BannerViewHandleOnAdLoaded;
            // Called when an ad request failed to load.
            bannerView.OnAdFailedToLoad -= BannerViewHandleOnAdFailedToLoad;
            // Called when an ad is clicked.
            bannerView.OnAdOpening -= BannerViewHandleOnAdOpened;
            // Called when the user returned from the app after an ad click.
            bannerView.OnAdClosed -= BannerViewHandleOnAdClosed;
            // Called when the ad click caused the user to leave the application.
            bannerView.OnAdLeavingApplication -= BannerViewHandleOnAdLeavingApplication;
        }

        interstitialAd.OnAdLoaded -= IntertstitialAdHandleOnAdLoaded;
        // Called when an ad request failed to load.
        interstitialAd.OnAdFailedToLoad -= IntertstitialAdHandleOnAdFailedToLoad;
        // Called when an ad is shown.
        interstitialAd.OnAdOpening -= IntertstitialAdHandleOnAdOpened;
        // Called when the user returned from the app after an ad click.
        interstitialAd.OnAdClosed -= IntertstitialAdHandleOnAdClosed;
        // Called when the ad click caused the user to leave the application.
        interstitialAd.OnAdLeavingApplication -= IntertstitialAdHandleOnAdLeavingApplication;
    }
	public void RequestBannerAdTL()
	{
		#if UNITY_ANDROID
		string adUnitId =admobAndroidBannerID;
		#elif UNITY_IPHONE
        string adUnitId =admobIOSBannerID;
		#else
        string adUnitId = "unexpected_platform";
		#endif
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.TopLeft);
        SubscribeBannerAdEvents();
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        isbannerLoaded = true;
        bannerView.Show();
    }
    public void RequestBannerAdTR()
	{
		#if UNITY_ANDROID
		string adUnitId =admobAndroidBannerID;
		#elif UNITY_IPHONE
        string adUnitId =admobIOSBannerID;
		#else
        string adUnitId = "unexpected_platform";
		#endif
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.TopRight);
        SubscribeBannerAdEvents();
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        isbannerLoaded = true;
        bannerView.Show();
    }
    public void RequestBannerAdTC()
	{
		#if UNITY_ANDROID
		string adUnitId =admobAndroidBannerID;
		#elif UNITY_IPHONE
        string adUnitId =admobIOSBannerID;
		#else
        string adUnitId = "unexpected_platform";
		#endif
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        SubscribeBannerAdEvents();
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        isbannerLoaded = true;
        bannerView.Show();
    }
    public void RequestBannerAdBL()
	{
		#if UNITY_ANDROID
		string adUnitId =admobAndroidBannerID;
		#elif UNITY_IPHONE
        string adUnitId =admobIOSBannerID;
		#else
        string adUnitId = "unexpected_platform";
		#endif
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.BottomLeft);
        SubscribeBannerAdEvents();
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        isbannerLoaded = true;
        bannerView.Show();
    }
    public void RequestBannerAdBR()
	{
		#if UNITY_ANDROID
		string adUnitId =admobAndroidBannerID;
		#elif UNITY_IPHONE
        string adUnitId =admobIOSBannerID;
		#else
        string adUnitId = "unexpected_platform";
		#endif
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.BottomRight);
        SubscribeBannerAdEvents();
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        isbannerLoaded = true;
        bannerView.Show();
    }
    public void RequestBannerAdBC()
	{
		#if UNITY_ANDROID
		string adUnitId =admobAndroidBannerID;
		#elif UNITY_IPHONE
        string adUnitId =admobIOSBannerID;
		#else
        string adUnitId = "unexpected_platform";
		#endif
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        SubscribeBannerAdEvents();
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        isbannerLoaded = true;
        bannerView.Show();
    }
	public void RequestIntestitial()
	{
		#if UNITY_ANDROID
		string adUnitId =admobAndroidIntertestialID;
		#elif UNITY_IPHONE
        string adUnitId =admobIOSIntertestialID;
		#else
        string adUnitId = "unexpected_platform";
		#endif

        if (interstitialAd != null)
            interstitialAd.Destroy();
        // Initialize an InterstitialAd.
        interstitialAd = new InterstitialAd(adUnitId);
        SubscribeInterstitialAdEvents();
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitialAd with the request.
        interstitialAd.LoadAd(request);
	}
	public void RequestRewaredVideo()
	{
		#if UNITY_ANDROID
		string adUnitId =admobAndroidRewadedAdID;
		#elif UNITY_IPHONE
        string adUnitId =admobIOSRewadedAdID;
		#else
        string adUnitId = "unexpected_platform";
		#endif

        // Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        AdRequest request = new AdRequest.Builder().Build();
        // Load the rewarded video ad with the request.
        this.rewardBasedVideo.LoadAd(request, adUnitId);
        AdmobVideoAdEvents();

    }
    public void ShowBanner(AdPosition position) {
        if (isbannerLoaded) {
            HideBannerView();
        }
        if (isbannerLoaded == false) {
            if (bannerView != null)
                bannerView.Destroy();
            if (position == AdPosition.Top)
                RequestBannerAdTC();
            if (position == AdPosition.TopLeft)
                RequestBannerAdTL();
            if (position == AdPosition.TopRight)
                RequestBannerAdTR();
            if(position == AdPosition.Bottom)
                RequestBannerAdBC();
            if (position == AdPosition.BottomLeft)
                RequestBannerAdBL();
            if (position == AdPosition.BottomRight)
                RequestBannerAdBR();

        }
    }
    public void HideBannerView() {
        bannerView.Hide();
        isbannerLoaded = false;
    }
    public void Destroybanner() {
        bannerView.Destroy();
    }
    public void ShowInterstital()
    {
        if (interstitialAd.IsLoaded())
        {
            interstitialAd.Show();
        }
    }
    public void ShowVideo()
    {
        if (this.rewardBasedVideo.IsLoaded()) {
            Debug.Log("SHowing RewardedVideo");
            this.rewardBasedVideo.Show();
        }
        else
        {
            Debug.Log("can't Show Rewded Video");
            RequestRewaredVideo();
        }
    }
	public void BannerViewHandleOnAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print(this.GetType().ToString() + "BannerViewHandleOnAdLoaded() was fired");

    }

    public void BannerViewHandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("Banner Failed to load: " + args.Message);

    }

    public void BannerViewHandleOnAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print(this.GetType().ToString() + "BannerViewHandleOnAdOpened() was fired");

    }

    public void BannerViewHandleOnAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print(this.GetType().ToString() + "BannerViewHandleOnAdClosed() was fired");
    }

    public void BannerViewHandleOnAdLeavingApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print(this.GetType().ToString() + "BannerViewHandleOnAdLeavingApplication() was fired");

    }
    #region InterstitialAdHandlers
    public void IntertstitialAdHandleOnAdLoaded(object sender, EventArgs args)
    {
		MonoBehaviour.print(this.GetType().ToString()+"IntertstitialAdHandleOnAdLoaded() was fired");

        
    }

    public void IntertstitialAdHandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("Interstitial Failed to load: " + args.Message);

    }

    public void IntertstitialAdHandleOnAdOpened(object sender, EventArgs args)
    {
		MonoBehaviour.print(this.GetType().ToString()+"IntertstitialAdHandleOnAdOpened() was fired");

    }

    public void IntertstitialAdHandleOnAdClosed(object sender, EventArgs args)
    {
		MonoBehaviour.print(this.GetType().ToString()+"IntertstitialAdHandleOnAdClosed was fired");
        RequestIntestitial();
    }

    public void IntertstitialAdHandleOnAdLeavingApplication(object sender, EventArgs args)
    {
		MonoBehaviour.print(this.GetType().ToString()+"IntertstitialAdHandleOnAdLeavingApplication() was fired");

    }
    #endregion

    #region RewardedVideoAdHandlers
    public void HandleRewardBasedVideoAd(object sender, Reward args)
    {
        MonoBehaviour.print("User rewarded with: " + args.Amount.ToString() + " " + args.Type);
    }
   

    public void HandleRewardBasedVideoFailedToLoad(object sender, EventArgs args)
    {
       
        MonoBehaviour.print(this.GetType().ToString()+" Was Fires");
    }

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print(this.GetType().ToString()+" HandleRewardBasedVideoLoaded() Was Fires");
        
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print(this.GetType().ToString()+" Was Fires");
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print(this.GetType().ToString()+" Was Fires");
    }
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print(this.GetType().ToString()+" Was Fires");
        
    }
    #endregion
}
