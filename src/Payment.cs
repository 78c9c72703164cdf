/*
 * Connects the game's shop to the platform store. Init registers seven product IDs and the event
 * listeners, Buy turns a shop item name into a purchase request, and the private handlers credit
 * the player when the store reports success. Every platform other than iPhone takes the Android
 * branch. On iOS a bought event credits coins or turns ads off at once. On Android a coin purchase
 * is consumed first, and coins are credited only when that consume succeeds, while the ad-removal
 * product stays owned. After Android billing setup succeeds, product details are fetched and any
 * products still owned are consumed or reapplied.
 */
using UnityEngine;

public class Payment
{
	/// <summary>
	/// Each ID is used in Init, in Buy and in a handler switch. Handlers match incoming identifiers
	/// against these constants by exact string comparison, so an identifier that matches none of
	/// them is ignored and nothing is credited.
	/// </summary>
	public const string IOS_COINS_1 = "com.belrora.farmfixsim.coins.1";
	public const string IOS_COINS_2 = "com.belrora.farmfixsim.coins.2";
	public const string IOS_COINS_3 = "com.belrora.farmfixsim.coins.3";
	public const string IOS_COINS_4 = "com.belrora.farmfixsim.coins.4";
	public const string IOS_COINS_5 = "com.belrora.farmfixsim.coins.5";
	public const string IOS_COINS_6 = "com.belrora.farmfixsim.coins.6";
	public const string IOS_ADMOB_OFF = "com.belrora.farmfixsim.advertisement.off";
	public const string ANDROID_COINS_1 = "com.belrora.farmfix.coins.1";
	public const string ANDROID_COINS_2 = "com.belrora.farmfix.coins.2";
	public const string ANDROID_COINS_3 = "com.belrora.farmfix.coins.3";
	public const string ANDROID_COINS_4 = "com.belrora.farmfix.coins.4";
	public const string ANDROID_COINS_5 = "com.belrora.farmfix.coins.5";
	public const string ANDROID_COINS_6 = "com.belrora.farmfix.coins.6";
	public const string ANDROID_ADMOB_OFF = "com.belrora.farmfix.advertisement.off";
	
	/// <summary>
	/// Must run before any purchase result can be handled, because the listeners that credit the
	/// player are attached only here.
	/// </summary>
	public static void Init()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			IOSInAppPurchaseManager.instance.addProductId(IOS_COINS_1);
			IOSInAppPurchaseManager.instance.addProductId(IOS_COINS_2);
			IOSInAppPurchaseManager.instance.addProductId(IOS_COINS_3);
			IOSInAppPurchaseManager.instance.addProductId(IOS_COINS_4);
			IOSInAppPurchaseManager.instance.addProductId(IOS_COINS_5);
			IOSInAppPurchaseManager.instance.addProductId(IOS_COINS_6);
			IOSInAppPurchaseManager.instance.addProductId(IOS_ADMOB_OFF);
			// Listeners are attached before loadStore so that events raised while the store loads
			// already have a handler.
			IOSInAppPurchaseManager.instance.addEventListener("product_bought", new DataEventHandlerFunction(oniOSProductBought));
			IOSInAppPurchaseManager.instance.addEventListener("transaction_failed", new DataEventHandlerFunction(oniOSTransactionFailed));
			IOSInAppPurchaseManager.instance.addEventListener("restore_transaction_failed", new EventHandlerFunction(oniOSRestoreTransactionFailed));
			IOSInAppPurchaseManager.instance.addEventListener("verification_response", new DataEventHandlerFunction(oniOSVerificationResponce));
			IOSInAppPurchaseManager.instance.loadStore();
		}
		else
		{
			AndroidInAppPurchaseManager manager = SA_Singleton<AndroidInAppPurchaseManager>.instance;
			manager.addProduct(ANDROID_COINS_1);
			manager.addProduct(ANDROID_COINS_2);
			manager.addProduct(ANDROID_COINS_3);
			manager.addProduct(ANDROID_COINS_4);
			manager.addProduct(ANDROID_COINS_5);
			manager.addProduct(ANDROID_COINS_6);
			manager.addProduct(ANDROID_ADMOB_OFF);
			manager.addEventListener("on_product_purchased", new DataEventHandlerFunction(OnProductPurchased));
			manager.addEventListener("on_product_consumed", new DataEventHandlerFunction(OnProductConsumed));
			// Starts the one-shot Android chain: setup finished, then product details retrieved,
			// then UpdateStoreData.
			manager.addEventListener("on_billing_setup_finished", new DataEventHandlerFunction(OnBillingConnected));
			manager.loadStore();
		}
	}
	
	/// <summary>
	/// Only iOS has an explicit restore call. On Android, products that are still owned are
	/// detected by UpdateStoreData after billing setup.
	/// </summary>
	public static void Restore()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			IOSInAppPurchaseManager.instance.restorePurchases();
		}
	}
	
	/// <summary>
	/// Accepts the shop names Coins_1 to Coins_6 and AdMobOff; any other name sends no request. For
	/// example, Buy("Coins_3") on Android calls purchase(ANDROID_COINS_3), then on success
	/// OnProductPurchased consumes it, and OnProductConsumed finally calls Player.BoughtCoins(3),
	/// which adds 200 coins.
	/// </summary>
	public static void Buy(string name)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			switch (name)
			{
				case "Coins_1": IOSInAppPurchaseManager.instance.buyProduct(IOS_COINS_1); break;
				case "Coins_2": IOSInAppPurchaseManager.instance.buyProduct(IOS_COINS_2); break;
				case "Coins_3": IOSInAppPurchaseManager.instance.buyProduct(IOS_COINS_3); break;
				case "Coins_4": IOSInAppPurchaseManager.instance.buyProduct(IOS_COINS_4); break;
				case "Coins_5": IOSInAppPurchaseManager.instance.buyProduct(IOS_COINS_5); break;
				case "Coins_6": IOSInAppPurchaseManager.instance.buyProduct(IOS_COINS_6); break;
				case "AdMobOff": IOSInAppPurchaseManager.instance.buyProduct(IOS_ADMOB_OFF); break;
			}
		}
		else
		{
			AndroidInAppPurchaseManager manager = SA_Singleton<AndroidInAppPurchaseManager>.instance;
			switch (name)
			{
				case "Coins_1": manager.purchase(ANDROID_COINS_1); break;
				case "Coins_2": manager.purchase(ANDROID_COINS_2); break;
				case "Coins_3": manager.purchase(ANDROID_COINS_3); break;
				case "Coins_4": manager.purchase(ANDROID_COINS_4); break;
				case "Coins_5": manager.purchase(ANDROID_COINS_5); break;
				case "Coins_6": manager.purchase(ANDROID_COINS_6); break;
				case "AdMobOff": manager.purchase(ANDROID_ADMOB_OFF); break;
			}
		}
	}
	
	/// <summary>
	/// The pack number passed to Player.BoughtCoins is turned into a coin amount there. The iOS
	/// path has no consume step, so the credit happens directly on this event.
	/// </summary>
	private static void oniOSProductBought(CEvent e)
	{
		IOSStoreKitResponse response = e.data as IOSStoreKitResponse;
		switch (response.productIdentifier)
		{
			case IOS_COINS_1: Player.BoughtCoins(1); break;
			case IOS_COINS_2: Player.BoughtCoins(2); break;
			case IOS_COINS_3: Player.BoughtCoins(3); break;
			case IOS_COINS_4: Player.BoughtCoins(4); break;
			case IOS_COINS_5: Player.BoughtCoins(5); break;
			case IOS_COINS_6: Player.BoughtCoins(6); break;
			case IOS_ADMOB_OFF: Player.AdMobOff(); break;
		}
	}
	
	private static void oniOSRestoreTransactionFailed()
	{
	}
	
	private static void oniOSTransactionFailed(CEvent e)
	{
	}
	
	private static void oniOSVerificationResponce(CEvent e)
	{
	}
	
	/// <summary>
	/// Coin packs are not credited here. They are consumed first, and OnProcessingConsumeProduct
	/// credits them when the consume event reports success. The ad-removal product is never
	/// consumed, so it stays in the inventory and UpdateStoreData can reapply it later.
	/// </summary>
	private static void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase)
	{
		AndroidInAppPurchaseManager manager = SA_Singleton<AndroidInAppPurchaseManager>.instance;
		switch (purchase.SKU)
		{
			case ANDROID_COINS_1: manager.consume(ANDROID_COINS_1); break;
			case ANDROID_COINS_2: manager.consume(ANDROID_COINS_2); break;
			case ANDROID_COINS_3: manager.consume(ANDROID_COINS_3); break;
			case ANDROID_COINS_4: manager.consume(ANDROID_COINS_4); break;
			case ANDROID_COINS_5: manager.consume(ANDROID_COINS_5); break;
			case ANDROID_COINS_6: manager.consume(ANDROID_COINS_6); break;
			case ANDROID_ADMOB_OFF: Player.AdMobOff(); break;
		}
	}
	
	/// <summary>
	/// There is no ad-removal case here because only coin packs are ever consumed.
	/// </summary>
	private static void OnProcessingConsumeProduct(GooglePurchaseTemplate purchase)
	{
		switch (purchase.SKU)
		{
			case ANDROID_COINS_1: Player.BoughtCoins(1); break;
			case ANDROID_COINS_2: Player.BoughtCoins(2); break;
			case ANDROID_COINS_3: Player.BoughtCoins(3); break;
			case ANDROID_COINS_4: Player.BoughtCoins(4); break;
			case ANDROID_COINS_5: Player.BoughtCoins(5); break;
			case ANDROID_COINS_6: Player.BoughtCoins(6); break;
		}
	}
	
	/// <summary>
	/// A result without isSuccess is dropped, so a failed or cancelled purchase credits nothing.
	/// </summary>
	private static void OnProductPurchased(CEvent e)
	{
		BillingResult result = e.data as BillingResult;
		if (result.isSuccess)
		{
			OnProcessingPurchasedProduct(result.purchase);
		}
	}
	
	private static void OnProductConsumed(CEvent e)
	{
		BillingResult result = e.data as BillingResult;
		if (result.isSuccess)
		{
			OnProcessingConsumeProduct(result.purchase);
		}
	}
	
	/// <summary>
	/// The listener removes itself so the chain runs once per Init. On success it subscribes to the
	/// retrieval event before requesting details, so the completion event is not missed.
	/// </summary>
	private static void OnBillingConnected(CEvent e)
	{
		BillingResult result = e.data as BillingResult;
		SA_Singleton<AndroidInAppPurchaseManager>.instance.removeEventListener("on_billing_setup_finished", new DataEventHandlerFunction(OnBillingConnected));
		if (result.isSuccess)
		{
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addEventListener("on_retrieve_produc_finished", new DataEventHandlerFunction(OnRetriveProductsFinised));
			SA_Singleton<AndroidInAppPurchaseManager>.instance.retrieveProducDetails();
		}
	}
	
	/// <summary>
	/// Also removes itself after one call, and only inspects the inventory when retrieval
	/// succeeded.
	/// </summary>
	private static void OnRetriveProductsFinised(CEvent e)
	{
		BillingResult result = e.data as BillingResult;
		SA_Singleton<AndroidInAppPurchaseManager>.instance.removeEventListener("on_retrieve_produc_finished", new DataEventHandlerFunction(OnRetriveProductsFinised));
		if (result.isSuccess)
		{
			UpdateStoreData();
		}
	}
	
	/// <summary>
	/// A coin pack that is still owned, because its earlier consume never completed, is consumed
	/// now. The credit then arrives through OnProductConsumed. An owned ad-removal product calls
	/// Player.AdMobOff on every successful setup, which sets the flag again, saves, and turns ads
	/// off.
	/// </summary>
	private static void UpdateStoreData()
	{
		AndroidInAppPurchaseManager manager = SA_Singleton<AndroidInAppPurchaseManager>.instance;
		if (manager.inventory.IsProductPurchased(ANDROID_COINS_1))
		{
			manager.consume(ANDROID_COINS_1);
		}
		if (manager.inventory.IsProductPurchased(ANDROID_COINS_2))
		{
			manager.consume(ANDROID_COINS_2);
		}
		if (manager.inventory.IsProductPurchased(ANDROID_COINS_3))
		{
			manager.consume(ANDROID_COINS_3);
		}
		if (manager.inventory.IsProductPurchased(ANDROID_COINS_4))
		{
			manager.consume(ANDROID_COINS_4);
		}
		if (manager.inventory.IsProductPurchased(ANDROID_COINS_5))
		{
			manager.consume(ANDROID_COINS_5);
		}
		if (manager.inventory.IsProductPurchased(ANDROID_COINS_6))
		{
			manager.consume(ANDROID_COINS_6);
		}
		if (manager.inventory.IsProductPurchased(ANDROID_ADMOB_OFF))
		{
			Player.AdMobOff();
		}
	}
}
