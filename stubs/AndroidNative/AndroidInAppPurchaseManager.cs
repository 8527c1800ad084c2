// Stand-in for Stan's Android Native: Google Play billing. Nothing is ever paid; only a test can mark a product bought.
using System;
using System.Collections.Generic;

public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
    public readonly AndroidInventory inventory = new AndroidInventory();

    /// <summary>
    /// The key is ignored here; the real plugin uses it to check purchase signatures.
    /// </summary>
    public void loadStore(string base64EncodedPublicKey)
    {
        Console.WriteLine("[Billing] loadStore: billing service connected");
        dispatch("on_billing_setup_finished", new BillingResult(true, null));
    }

    public void retrieveProducDetails()
    {
        Console.WriteLine("[Billing] retrieveProducDetails: inventory loaded");
        dispatch("on_retrieve_produc_finished", new BillingResult(true, null));
    }

    public void purchase(string SKU)
    {
        Console.WriteLine("[Billing] purchase " + SKU + ": not paid, nothing bought");
        // This always reports failure, where the real plugin opens Google Play's purchase dialog
        // and reports its outcome.
        dispatch("on_product_purchased", new BillingResult(false, new GooglePurchaseTemplate { SKU = SKU }));
    }

    public void consume(string SKU)
    {
        bool owned = inventory.Take(SKU);
        Console.WriteLine("[Billing] consume " + SKU + (owned ? ": consumed" : ": not owned"));
        dispatch("on_product_consumed", new BillingResult(owned, new GooglePurchaseTemplate { SKU = SKU }));
    }
}

public class AndroidInventory
{
    private readonly HashSet<string> bought = new HashSet<string>();

    public bool IsProductPurchased(string SKU)
    {
        return bought.Contains(SKU);
    }

    // Test-only: stands for a purchase made and paid outside this run.
    public void MarkBoughtForTest(string SKU)
    {
        bought.Add(SKU);
    }

    internal bool Take(string SKU)
    {
        return bought.Remove(SKU);
    }
}

public class BillingResult
{
    public readonly bool isSuccess;
    public readonly GooglePurchaseTemplate purchase;

    public BillingResult(bool isSuccess, GooglePurchaseTemplate purchase)
    {
        this.isSuccess = isSuccess;
        this.purchase = purchase;
    }
}

public class GooglePurchaseTemplate
{
    public string SKU;
}
