// Stand-in for the Android in-app billing plug-in (AndroidInAppPurchaseManager, BillingResult, GooglePurchaseTemplate, inventory).
using System.Collections.Generic;

public class AndroidInAppPurchaseManager : EventDispatcher
{
	// Test hook, default false: the store answers unpaid (purchase and consume refused, inventory empty).
	// Only a test sets it to true, which makes purchase, consume and the inventory succeed for the asked SKU.
	public static bool paid = false;

	// SKUs registered by addProduct.
	private readonly List<string> products = new List<string>();

	// What the store reports as owned; valid after "on_retrieve_produc_finished".
	public AndroidInventory inventory { get; private set; } = new AndroidInventory();

	public void addProduct(string sku)
	{
		if (!products.Contains(sku)) products.Add(sku);
	}

	// Setup succeeds; "on_billing_setup_finished" is raised on a later frame.
	public void loadStore()
	{
		UnityEngine.EngineHost.Later(() => dispatch("on_billing_setup_finished", new BillingResult(true, null)));
	}

	// The query succeeds; "on_retrieve_produc_finished" is raised on a later frame.
	public void retrieveProducDetails()
	{
		UnityEngine.EngineHost.Later(() => dispatch("on_retrieve_produc_finished", new BillingResult(true, null)));
	}

	// Refused unless paid: "on_product_purchased" is raised on a later frame.
	public void purchase(string sku)
	{
		UnityEngine.EngineHost.Later(() => dispatch("on_product_purchased", Answer(sku)));
	}

	// Refused unless paid: "on_product_consumed" is raised on a later frame.
	public void consume(string sku)
	{
		UnityEngine.EngineHost.Later(() => dispatch("on_product_consumed", Answer(sku)));
	}

	private static BillingResult Answer(string sku)
	{
		return paid ? new BillingResult(true, new GooglePurchaseTemplate(sku)) : new BillingResult(false, null);
	}
}

// The owned products as the store reports them: nothing unless AndroidInAppPurchaseManager.paid.
public class AndroidInventory
{
	public bool IsProductPurchased(string sku)
	{
		return AndroidInAppPurchaseManager.paid;
	}
}

public class BillingResult
{
	public BillingResult(bool isSuccess, GooglePurchaseTemplate purchase)
	{
		this.isSuccess = isSuccess;
		this.purchase = purchase;
	}

	public bool isSuccess { get; private set; }

	// The purchase the result is about; null when it failed.
	public GooglePurchaseTemplate purchase { get; private set; }
}

public class GooglePurchaseTemplate
{
	public GooglePurchaseTemplate(string sku)
	{
		SKU = sku;
	}

	public string SKU { get; private set; }
}
