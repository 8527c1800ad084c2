/*
 * Runs the Android in-app purchase flow for six coin packs through static state shared by the
 * whole game. init registers the purchase and consume listeners and a billing-setup listener, then
 * opens the store. When setup succeeds, the product list is fetched, any pack still owned is
 * consumed, and isInited becomes true. A buy calls purchase; a successful purchase event triggers
 * a consume of the same SKU, and only a successful consume event credits coins to
 * DravenexGame.instanciate.
 */
using UnityEngine;
using System.Collections.Generic;
using UnionAssets.FLE;


public class DravenexCashShop : MonoBehaviour {
	

	public string info = "Otvor tento script a zmen ceny a aj names";

	/// <summary>
	/// Coins credited for each pack when its consume succeeds. These are static and writable, so
	/// changing them at runtime changes later rewards.
	/// </summary>
	public static int small_coin_pack_value = 10000;
	public static int medium_coin_pack_value = 28000;
	public static int big_coin_pack_value = 50000;
	public static int large_coin_pack_value = 85000;
	public static int extralarge_coin_pack_value = 100000;
	public static int extreme_coin_pack_value = 1000000;
	

	/// <summary>
	/// The SKUs are const so the switch statements below can use them as case labels.
	/// IsProductPurchased and the billing events look products up by these strings.
	/// </summary>
	public const string small_coin_pack = "small_coin_pack";
	public const string medium_coin_pack = "medium_coin_pack";
	public const string big_coin_pack = "big_coin_pack";
	public const string large_coin_pack = "large_coin_pack";
	public const string extralarge_coin_pack = "extralarge_coin_pack";
	public const string extreme_coin_pack = "extreme_coin_pack";


	
	/// <summary>
	/// Key handed to loadStore in init.
	/// </summary>
	public const string waobase64EncodedPublicKey = "YOUR_BASE64_ENCODED_PUBLIC_KEY";

	public const string BOOST_NAME = "meno_boostu";
	

	
	/// <summary>
	/// Set once init has registered the listeners, so later init calls return at once and no
	/// listener is added twice.
	/// </summary>
	private static bool ListnersAdded;
	/// <summary>
	/// True only after product details were retrieved successfully; read through isInited.
	/// </summary>
	private static bool _isInited;

	

	private static Dictionary<string, int> purchasRow;
	private static Dictionary<string, int> lostedRow;
	
	
	
	public static void init(){
		if(ListnersAdded){
			return;
		}

		
		SA_Singleton<AndroidInAppPurchaseManager>.instance.addEventListener("on_product_purchased", OnProductPurchased);
		SA_Singleton<AndroidInAppPurchaseManager>.instance.addEventListener("on_product_consumed", OnProductConsumed);
		SA_Singleton<AndroidInAppPurchaseManager>.instance.addEventListener("on_billing_setup_finished", OnBillingConnected);
		
		SA_Singleton<AndroidInAppPurchaseManager>.instance.loadStore(waobase64EncodedPublicKey);

		
		ListnersAdded = true;


	}

	#region Functions
	
	public static void purchase(string SKU){
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(SKU);
	}
	
	public static void consume(string SKU){
		SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(SKU);
	}
	#endregion



	public static bool isInited{
		get{
			return _isInited;
		}
	}
	
	
	#region Event Handlers
	/// <summary>
	/// Turns a successful purchase into a consume request for the same SKU. An SKU that is not one
	/// of the six packs is never consumed here.
	/// </summary>
	private static void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase){
		switch(purchase.SKU){
		case small_coin_pack:
			consume(small_coin_pack);
			break;
		case medium_coin_pack:
			consume(medium_coin_pack);
			break;
		case big_coin_pack:
			consume(big_coin_pack);
			break;
		case large_coin_pack:
			consume(large_coin_pack);
			break;
		case extralarge_coin_pack:
			consume(extralarge_coin_pack);
			break;
		case extreme_coin_pack:
			consume(extreme_coin_pack);
			break;
		}
	}

	/// <summary>
	/// Coins are credited only after consumption; for example, a consumed medium_coin_pack adds
	/// 28000 coins. An unknown SKU adds nothing.
	/// </summary>
	private static void OnProcessingConsumeProduct(GooglePurchaseTemplate purchase){
		switch(purchase.SKU){
		case small_coin_pack:
			DravenexGame.instanciate.AddCoins(small_coin_pack_value);
			break;
		case medium_coin_pack:
			DravenexGame.instanciate.AddCoins(medium_coin_pack_value);
			break;
		case big_coin_pack:
			DravenexGame.instanciate.AddCoins(big_coin_pack_value);
			break;
		case large_coin_pack:
			DravenexGame.instanciate.AddCoins(large_coin_pack_value);
			break;
		case extralarge_coin_pack:
			DravenexGame.instanciate.AddCoins(extralarge_coin_pack_value);
			break;
		case extreme_coin_pack:
			DravenexGame.instanciate.AddCoins(extreme_coin_pack_value);
			break;
		}
	}

	private static void OnProductPurchased(CEvent e){
		BillingResult result = e.data as BillingResult;
		// Only successful results go on to a consume; a failed result is dropped.
		if(result.isSuccess){
			OnProcessingPurchasedProduct(result.purchase);
		}
	}

	private static void OnProductConsumed(CEvent e){
		BillingResult result = e.data as BillingResult;
		if(result.isSuccess){
			OnProcessingConsumeProduct(result.purchase);
		}
	}

	private static void OnBillingConnected(CEvent e){
		BillingResult result = e.data as BillingResult;
		// Removes itself before anything else, so it handles a single setup result.
		SA_Singleton<AndroidInAppPurchaseManager>.instance.removeEventListener("on_billing_setup_finished", OnBillingConnected);

		if(result.isSuccess){
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addEventListener("on_retrieve_produc_finished", OnRetriveProductsFinised);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.retrieveProducDetails();
		}
	}

	private static void OnRetriveProductsFinised(CEvent e){
		BillingResult result = e.data as BillingResult;
		// Unhooked before use, like the setup handler, so each retrieveProducDetails call gets one
		// answer.
		SA_Singleton<AndroidInAppPurchaseManager>.instance.removeEventListener("on_retrieve_produc_finished", OnRetriveProductsFinised);

		if(result.isSuccess){
			// Consumes a leftover owned pack before the store is marked ready.
			UpdateStoreData();
			_isInited = true;
		}
		else if(!isInited){
			init();
		}
	}

	/// <summary>
	/// The else-if chain consumes at most one owned pack per call, checking from small to extreme.
	/// If both small and big are owned, only small is consumed here, and big waits for a later
	/// call.
	/// </summary>
	private static void UpdateStoreData(){
		if(SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(small_coin_pack)){
			consume(small_coin_pack);
		}
		else if(SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(medium_coin_pack)){
			consume(medium_coin_pack);
		}
		else if(SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(big_coin_pack)){
			consume(big_coin_pack);
		}
		else if(SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(large_coin_pack)){
			consume(large_coin_pack);
		}
		else if(SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(extralarge_coin_pack)){
			consume(extralarge_coin_pack);
		}
		else if(SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(extreme_coin_pack)){
			consume(extreme_coin_pack);
		}
	}
	#endregion
}
