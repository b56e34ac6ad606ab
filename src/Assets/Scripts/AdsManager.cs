using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class AdsManager : MonoBehaviour
{
	private BannerView bannerView;
	private bool bannerViewLoaded;

	private BannerView bannerViewBottom;
	private bool bannerViewBottomLoaded;

	private InterstitialAd interstitial;
	private InterstitialAd interstitialMiniGame;

	public bool inMiniGame;
	public Text adsCounter;

	private bool dontShow;
	private bool dontShowMinigame;
	private int countShowMiniGameAds;
	private int secondsADS;

	private void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
		else if (instance != this)
		{
			Destroy(this.gameObject);
		}
		DontDestroyOnLoad(this.gameObject);
	}

	public static AdsManager instance = null;
	void Start()
	{
		adsCounter.enabled = false;
		secondsADS = PlayerPrefs.GetInt("secondsADS",90);
		if (!GameData.instance.isFirstTime)
			StartInterstitialCoroutine();
		// Destroying previous banners and all ads requests
		DestroyAllAds();

		StartCoroutine(RequestCoroutine());

		PlayerPrefs.SetInt("FirstIntertisial", 0);

	}

	public IEnumerator RequestCoroutine()
	{
		yield return new WaitForSeconds(2);
		RequestBanner ();

		yield return new WaitForSeconds(1);
		RequestBannerBottom ();

		yield return new WaitForSeconds(1);
		RequestInterstitialMiniGames();

		yield return new WaitForSeconds(1);
		RequestInterstitial();

	}

	public void StartInterstitialCoroutine()
	{
		StartCoroutine(ShowInterstitialCoroutine());
	}

	#region Request *************************************************
	// Requests Ads
	public void RequestBanner()
	{
		// Checking if the player is premium 
		if (GameData.instance.removeAdsWasPurchased || bannerView != null || bannerViewLoaded)
			return;

		#if UNITY_IPHONE
		string id = "";
		#else
		string id = "YOUR_BANNER_AD_UNIT_ID";
		#endif

		// Created banner
		bannerView = new BannerView(id, AdSize.SmartBanner, AdPosition.Top);

		// Called when an ad request has successfully loaded.
		bannerView.AdLoaded += HandleAdLoaded;
		// Called when an ad request failed to load.
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		// Called when an ad is clicked.
		bannerView.AdOpened += HandleAdOpened;
		// Called when the user is about to return to the app after an ad click.
		bannerView.AdClosing += HandleAdClosing;
		// Called when the user returned from the app after an ad click.
		bannerView.AdClosed += HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		bannerView.AdLeftApplication += HandleAdLeftApplication;

		bannerView.LoadAd(createAdRequest());
		bannerView.Hide();
		// Not reloading ads if they are already loaded
		bannerViewLoaded = true;

	}

	public void RequestBannerBottom()
	{
		// Checking if the player is premium 
		if (GameData.instance.removeAdsWasPurchased || bannerViewBottom != null || bannerViewBottomLoaded)
			return;

		#if UNITY_IPHONE
		string id = "";
		#else
		string id = "YOUR_BANNER_AD_UNIT_ID";
		#endif

		// Banner created
		bannerViewBottom = new BannerView(id, AdSize.SmartBanner, AdPosition.Bottom);

		// Called when an ad request has successfully loaded.
		bannerViewBottom.AdLoaded += HandleAdLoaded;
		// Called when an ad request failed to load.
		bannerViewBottom.AdFailedToLoad += HandleAdFailedToLoad;
		// Called when an ad is clicked.
		bannerViewBottom.AdOpened += HandleAdOpened;
		// Called when the user is about to return to the app after an ad click.
		bannerViewBottom.AdClosing += HandleAdClosing;
		// Called when the user returned from the app after an ad click.
		bannerViewBottom.AdClosed += HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		bannerViewBottom.AdLeftApplication += HandleAdLeftApplication;

		bannerViewBottom.LoadAd(createAdRequest());
		bannerViewBottom.Hide();
		bannerViewBottomLoaded = true;

	}

	public void RequestInterstitial()
	{
		if (interstitial != null)
		{
			interstitial.Destroy();
		}

		// Checking if the player is premium
		if (GameData.instance.removeAdsWasPurchased)
		{
			return;
		}

		if (interstitial != null && interstitial.IsLoaded())
			return;

		#if UNITY_IPHONE
		string id = "";
		#else
		string id = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		#endif

		// Interstitial created
		interstitial = new InterstitialAd(id);

		// Called when an ad request has successfully loaded.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is clicked.
		interstitial.AdOpened += HandleInterstitialOpened;
		// Called when the user is about to return to the app after an ad click.
		interstitial.AdClosing += HandleInterstitialClosing;
		// Called when the user returned from the app after an ad click.
		interstitial.AdClosed += HandleInterstitialClosed;
		// Called when the ad click caused the user to leave the application.
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;

		interstitial.LoadAd(createAdRequest());
	}

	public void RequestInterstitialMiniGames()
	{
		if (interstitialMiniGame != null)
		{
			interstitialMiniGame.Destroy();
		}

		// Checking if the player is premium 
		if (GameData.instance.removeAdsWasPurchased)
		{
			return;
		}

		if (interstitialMiniGame != null && interstitialMiniGame.IsLoaded())
			return;

		#if UNITY_IPHONE
		string id = "";
		#else
		string id = "YOUR_MINIGAME_INTERSTITIAL_AD_UNIT_ID";
		#endif

		// Created Interstitial Minigame
		interstitialMiniGame = new InterstitialAd(id);

		// Called when an ad request has successfully loaded.
		interstitialMiniGame.AdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		interstitialMiniGame.AdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is clicked.
		interstitialMiniGame.AdOpened += HandleInterstitialOpened;
		// Called when the user is about to return to the app after an ad click.
		interstitialMiniGame.AdClosing += HandleInterstitialClosing;
		// Called when the user returned from the app after an ad click.
		interstitialMiniGame.AdClosed += HandleInterstitialClosedMinigame;
		// Called when the ad click caused the user to leave the application.
		interstitialMiniGame.AdLeftApplication += HandleInterstitialLeftApplication;

		interstitialMiniGame.LoadAd(createAdRequest());
	}

	// Creating a new AdRequest object
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.Build();
	}
	#endregion

	#region Show ***************************************************
	// Shows ads if they are available
	public void ShowInterstitial()
	{
		if (PlayerPrefs.GetInt("FirstIntertisial") == 0)
		{
			PlayerPrefs.SetInt("FirstIntertisial", 1);
			return;
		}

		// Checking if the player is premium, interstitials that are not prepared and it is a already showed interstitial
		if (GameData.instance.removeAdsWasPurchased || inMiniGame || interstitial == null)
		{
			return;
		}

		if (interstitial.IsLoaded() && !dontShow)
		{

			interstitial.Show();
			Debug.Log("Muestra publicidad");
			dontShow = true;
		}
	}

	public void ShowInterstitialMiniGame()
	{
		// Checking if the player is premium
		if (GameData.instance.removeAdsWasPurchased)
		{
			return;
		}

		// Shows interstitials 1 in 5 of the times
		countShowMiniGameAds++;

		if (interstitialMiniGame.IsLoaded() && countShowMiniGameAds >= 5)
		{
			interstitialMiniGame.Show();
			Debug.Log("Muestra anuncio");
			countShowMiniGameAds = 0;
		}
	}

	public void ShowBanner()
	{
		// Checking if the player is premium
		if (GameData.instance.removeAdsWasPurchased)
		{
			return;
		}

		if (bannerView != null)
			bannerView.Show();
	}

	public void HideBanner()
	{
		if (bannerView != null)
			bannerView.Hide();
	}

	public void ShowBannerBottom()
	{
		// Checking if the player is premium
		if (GameData.instance.removeAdsWasPurchased)
		{
			return;
		}

		if (bannerViewBottom != null)
			bannerViewBottom.Show();
	}

	public void HideBannerBottom()
	{
		if (bannerViewBottom != null)
			bannerViewBottom.Hide();
	}

	public void DestroyAllAds()
	{
		// Checking if the ad is null, if not it destroys the ad
		if (bannerView != null)
		{
			bannerView.Destroy();
		}
		if (bannerViewBottom != null)
		{
			bannerViewBottom.Destroy();
		}
		if (interstitial != null)
		{
			interstitial.Destroy();
		}
	}

	void OnLevelWasLoaded(int level)
	{
		
	}


	public IEnumerator ShowInterstitialCoroutine()
	{
		// it cannot be lower to 10 seconds
		if (secondsADS < 0 )
		{
			secondsADS = 0;
		}

		if(secondsADS < 10)
			secondsADS = 10;
			
		while (true)
		{
			// If the player has paid the ads do not working
			if (GameData.instance.removeAdsWasPurchased)
			{
				adsCounter.enabled = false;
				break;
			}

			yield return new WaitForSeconds(1);

			if(!GameData.instance.inMiniMode)
			{
				// Rest from the counter
				secondsADS--;
			} 

			// Checking if the container is not null and assgining the text to the counter
			if (adsCounter != null)
			{
				adsCounter.text = "Advertising in " + secondsADS + "s";
			}

			// When the seconds reach zero I reset the seconds and show ads


			if (secondsADS == 0)
			{
				secondsADS = 90;

				try
				{
					ShowInterstitial();
				}
				catch
				{
					
				}


			}

			// If the player is not Premium then the counter appears
			if (!GameData.instance.removeAdsWasPurchased && adsCounter != null)
				adsCounter.enabled = true;

		}

	}
	#endregion

	public void CounterToShowInterstitial()
	{
		int newCounter = PlayerPrefs.GetInt("counterToShowInterstitial", 0);
		Debug.Log("Counter" + newCounter);

		if (newCounter >= 3)
		{
			PlayerPrefs.SetInt("counterToShowInterstitial", 0);
		}
		else
		{
			PlayerPrefs.SetInt("counterToShowInterstitial", newCounter + 1);
		}
	}




	void OnApplicationQuit()
	{
		DestroyAllAds();

		PlayerPrefs.SetInt("secondsADS", secondsADS);
	}

	public void OnApplicationPause(bool paused)
	{
		// If the game goes on pause state the remaining seconds are saved
		if (paused)
		{
			PlayerPrefs.SetInt("secondsADS", secondsADS);
		}
	}

	#region Handlers ***********************************************************

	// Banner

	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}

	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("HandleAdOpened event received");
	}

	void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("HandleAdClosing event received");
	}

	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}

	// Interstitial

	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}

	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}

	public void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}

	void HandleInterstitialClosing(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}

	public void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosed event received");

		dontShow = false;
		RequestInterstitial();
	}

	public void HandleInterstitialClosedMinigame(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosed event received");

		RequestInterstitialMiniGames();
	}

	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}

	#endregion
}
