// Stand-in for the Google Mobile Ads plugin (GoogleMobileAds.Api), which can't be had here: only what
// AdmobScript calls. There is no ad network: LoadAd completes at once, failing when the ad unit id is
// null or empty; what an ad would show on screen is written as one line to standard output.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	// What the three kinds of ad share: their id, loading and the events around it.
	public abstract class Ad
	{
		protected string adUnitId;
		protected bool loaded;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
#pragma warning disable CS0067 // raised by a click on the ad, which nothing here simulates
		public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

		protected void Load(string id)
		{
			adUnitId = id;
			loaded = !string.IsNullOrEmpty(id);
			if (loaded)
				OnAdLoaded?.Invoke(this, EventArgs.Empty);
			else
				OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad unit id was given" });
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		// A full-screen ad is spent once shown; the viewer closes it at once.
		protected void ShowFullScreen(string name, Action whileOpen)
		{
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine(name + " " + adUnitId + " shown");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			whileOpen();
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class BannerView : Ad
	{
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Load(adUnitId);
		}

		public void Show()
		{
			if (loaded)
				Write("shown");
		}

		public void Hide()
		{
			Write("hidden");
		}

		public void Destroy()
		{
			loaded = false;
			Write("destroyed");
		}

		void Write(string what)
		{
			Console.WriteLine("Banner " + adUnitId + " " + what + " at " + position);
		}
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Load(adUnitId);
		}

		public void Show()
		{
			ShowFullScreen("Interstitial", () => { });
		}

		public void Destroy()
		{
			loaded = false;
			Console.WriteLine("Interstitial " + adUnitId + " destroyed");
		}
	}

	public class RewardBasedVideoAd : Ad
	{
		// An ad unit's reward is set on the network's side; this one stands for it.
		static readonly Reward reward = new Reward { Type = "coins", Amount = 10 };

		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			Load(adUnitId);
		}

		public void Show()
		{
			ShowFullScreen("Rewarded video", () => {
				OnAdStarted?.Invoke(this, EventArgs.Empty);
				OnAdRewarded?.Invoke(this, reward);
			});
		}
	}
}
