// Stand-in for the iOS StoreKit plug-in (IOSInAppPurchaseManager, IOSStoreKitResponse).
using System.Collections.Generic;

public class IOSInAppPurchaseManager : EventDispatcher
{
	// Test hook, default false: the store answers unpaid (every purchase fails).
	// Only a test sets it to true, which makes buyProduct succeed for the asked product.
	public static bool paid = false;

	private static readonly IOSInAppPurchaseManager theInstance = new IOSInAppPurchaseManager();

	// The same object every time.
	public static IOSInAppPurchaseManager instance
	{
		get { return theInstance; }
	}

	// Product ids registered by addProductId.
	private readonly List<string> productIds = new List<string>();

	public void addProductId(string productId)
	{
		if (!productIds.Contains(productId)) productIds.Add(productId);
	}

	// The store loads; the game listens to no event of it.
	public void loadStore()
	{
	}

	// Unpaid: "transaction_failed" on a later frame. Paid: "product_bought" with that product id.
	public void buyProduct(string productId)
	{
		UnityEngine.EngineHost.Later(() => dispatch(paid ? "product_bought" : "transaction_failed", new IOSStoreKitResponse(productId)));
	}

	// Nothing to restore: "restore_transaction_failed" (no data) on a later frame.
	public void restorePurchases()
	{
		UnityEngine.EngineHost.Later(() => dispatch("restore_transaction_failed"));
	}
}

public class IOSStoreKitResponse
{
	public IOSStoreKitResponse(string productIdentifier)
	{
		this.productIdentifier = productIdentifier;
	}

	public string productIdentifier { get; private set; }
}
