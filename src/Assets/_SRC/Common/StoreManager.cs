using Soomla.Store;
using UnityEngine;

public class StoreManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake; UIManager reaches the store only through this field, so a later
	/// StoreManager replaces an earlier one.
	/// </summary>
	public static StoreManager instance;

	public UIManager uiManager;

	const string REMOVE_ADS_ID = "remove_ads";
	const string COINS_PACK_1000_ID = "coins_pack_1000";

	void Awake()
	{
		instance = this;
	}

	public void PurchaseProduct()
	{
		uiManager.ShowWaitingForConnectionPanel();

		if (SoomlaStore.BuyMarketItem(REMOVE_ADS_ID))
		{
			RemoveAds();
		}
		else
		{
			uiManager.ShowPurchaseFailedPanel();
		}
	}

	public void RestorePurchasedProducts()
	{
		uiManager.ShowWaitingForConnectionPanel();

		if (SoomlaStore.RestoreTransactions().Contains(REMOVE_ADS_ID))
		{
			RemoveAds();
		}
		else
		{
			uiManager.ShowPurchaseFailedPanel();
		}
	}

	public void PurchaseCoins()
	{
		uiManager.ShowWaitingForConnectionPanel();

		if (SoomlaStore.BuyMarketItem(COINS_PACK_1000_ID))
		{
			GameData.instance.AddCoins(1000);
			uiManager.ShowThanksForPurchasePanel();
		}
		else
		{
			uiManager.ShowPurchaseFailedPanel();
		}
	}

	/// <summary>
	/// Shared by purchase and restore, so both end with the flag set, ads destroyed and the thanks
	/// panel shown.
	/// </summary>
	void RemoveAds()
	{
		GameData.instance.removeAdsWasPurchased = true;
		AdsManager.instance.DestroyAllAds();
		uiManager.ShowThanksForPurchasePanel();
	}
}
