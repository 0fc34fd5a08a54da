// Stand-in for Google Mobile Ads (GoogleMobileAds.Api), an ad service: an ad loads at the start of the next
// frame, or fails to while MobileAds.noFill is on; a loaded ad shows once and prints that it shows, and a
// rewarded video rewards the player unless MobileAds.closedEarly is on.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public static class MobileAds {
		/// <summary>
		/// The host's switch: while it is on, the service has no ad to fill a request.
		/// </summary>
		public static bool noFill;
		/// <summary>
		/// The host's switch: while it is on, the player closes each rewarded video before its end.
		/// </summary>
		public static bool closedEarly;

		internal static void Load(Action loaded, Action<string> failed){
			Loop.Later(() => {
				if (noFill)
					failed("No fill");
				else
					loaded();
			});
		}
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build(){
				return new AdRequest();
			}
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize(320, 50);
		readonly int width, height;

		AdSize(int width, int height){
			this.width = width;
			this.height = height;
		}

		public override string ToString(){
			return width + "x" + height;
		}
	}

	public enum AdPosition {
		Top
	}

	public class BannerView {
		readonly AdSize size;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize size, AdPosition position){
			this.size = size;
			this.position = position;
		}

		public void LoadAd(AdRequest request){
			MobileAds.Load(() => Console.WriteLine("A " + size + " banner ad shows at the " + position), message => { });
		}
	}

	public class InterstitialAd {
		bool loaded;

		public InterstitialAd(string adUnitId){
		}

		public void LoadAd(AdRequest request){
			MobileAds.Load(() => loaded = true, message => { });
		}

		public bool IsLoaded(){
			return loaded;
		}

		public void Show(){
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine("An interstitial ad shows");
		}
	}

	public class RewardBasedVideoAd {
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		bool loaded;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		/// <summary>
		/// A new request replaces the video that was loaded.
		/// </summary>
		public void LoadAd(AdRequest request, string adUnitId){
			loaded = false;
			MobileAds.Load(() => {
				loaded = true;
				OnAdLoaded?.Invoke(this, EventArgs.Empty);
			}, message => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = message }));
		}

		public bool IsLoaded(){
			return loaded;
		}

		/// <summary>
		/// The player watches the video to its end, or closes it before the reward.
		/// </summary>
		public void Show(){
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine("A rewarded video shows");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			if (!MobileAds.closedEarly)
				OnAdRewarded?.Invoke(this, new Reward());
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}

	public class Reward : EventArgs {
	}

	public class CustomNativeEventArgs : EventArgs {
	}
}
