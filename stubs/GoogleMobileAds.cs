// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), an ad service: no network.
// An ad loads at once and raises AdLoaded; a shown ad prints which ad it is. A shown interstitial is
// used up and raises AdClosed on the next frame, as a player closing it at once.
using System;
using UnityEngine;

#pragma warning disable 67 // the events that only a real ad raises (opened, closing...) are subscribed to, never raised here

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public abstract class Ad
	{
		protected readonly string adUnitId;
		protected bool loaded, destroyed;

		protected Ad(string adUnitId) { this.adUnitId = adUnitId; }

		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		/// <summary>
		/// Raises AdLoaded before returning, unlike the real plug-in, which loads over the network
		/// and raises it later.
		/// </summary>
		public void LoadAd(AdRequest request)
		{
			if (destroyed)
				return;
			loaded = true;
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy()
		{
			destroyed = true;
			loaded = false;
		}

		protected void Close() { AdClosed?.Invoke(this, EventArgs.Empty); }
	}

	public class BannerView : Ad
	{
		readonly AdPosition position;
		bool shown;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId) { this.position = position; }

		public void Show()
		{
			if (loaded && !shown)
				Console.WriteLine("Ad: banner " + adUnitId + " shown at the " + position);
			shown = loaded;
		}

		public void Hide() { shown = false; }
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId) : base(adUnitId) { }

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded)
				return;
			Console.WriteLine("Ad: interstitial " + adUnitId + " shown");
			loaded = false;
			Engine.AnswerNextFrame(Close);
		}
	}
}
