/*
 * Wires Google Play in-app billing to the saved coin balance and the no-ads flag. Start
 * initializes billing and subscribes the handlers to the plugin's static events. A successful
 * purchase is consumed at once, and only the consume-success handler grants the reward, so
 * PlayerPrefs change only after consumption succeeds. A failed purchase triggers an inventory
 * query, and the query result consumes every owned item it reports, so each of those also passes
 * through the same crediting path. storeProducts is replaced with the SKU details on each
 * successful query.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class InAppPurchaseManager : MonoBehaviour {
public static List<GoogleSkuInfo> storeProducts;

/// <summary>
/// Order matters: consumePurchaseSucceededEvent maps index 0 to the no-ads flag and indices 1 to 3
/// to 500, 1200 and 2500 coins, and the same array is passed to queryInventory.
/// </summary>
public static string[] allSkus = {
		"com.brisadex.runpix.noads",
		"com.brisadex.runpix.500coins",
		"com.brisadex.runpix.1200coins",
		"com.brisadex.runpix.2500coins"
	};
	// Use this for initialization
	void Start () {
       
		string key = "your public key from the Android developer portal here";

		key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init( key);
		
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;

		print ("Zentelin initialize the store");
	}
	
	void billingSupportedEvent()
	{
		Debug.Log ("Renlatia billingSupportedEvent");
	}

	void billingNotSupportedEvent( string error )
	{
		Debug.Log ("Renlatia billingNotSupportedEvent: " + error);
	}


	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log ("Renlatia purchased Item=" + purchase.productId);

		// Nothing is granted here; the reward waits for consumePurchaseSucceededEvent.
		GoogleIAB.consumeProduct(purchase.productId);



	}


	void purchaseFailedEvent( string error,int response )
	{
		Debug.Log ("purchaseFailedEvent: " + error +", response: "+response);
		GoogleIAB.queryInventory(allSkus);

	}


	void queryInventoryFailedEvent( string error )
	{
	}

	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		storeProducts = skus;
		Debug.Log ( "queryInventorySucceededEvent.==" );
		
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );

		// Every owned purchase is consumed, so each one is granted through
		// consumePurchaseSucceededEvent.
		foreach (var item in purchases) {
			Debug.Log("Renlatia found owned Item Warning..###"+item.productId);
			GoogleIAB.consumeProduct(item.productId);
		}

		foreach (var item in skus) {
			Debug.Log("Renlatia found items and price ="+item.price);
		}

	}
	void consumePurchaseSucceededEvent(GooglePurchase purchase){
		
		Debug.Log ("consumePurchaseSucceededEvent: " + purchase.productId);
		int money = PlayerPrefs.GetInt("availableCoins",0);



		// Example: a 1200-coin pack with 100 saved coins writes 1300. A product id that matches no
		// entry falls through every branch and grants nothing.
		if(purchase.productId == allSkus[0]){
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
		}else if(purchase.productId == allSkus[1]){
			money+=500;
			PlayerPrefs.SetInt("availableCoins",money);
		}else if(purchase.productId == allSkus[2]){
			money+=1200;
			PlayerPrefs.SetInt("availableCoins",money);

		}else if(purchase.productId == allSkus[3]){
			money+=2500;
			PlayerPrefs.SetInt("availableCoins",money);
		}
	}
	
	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log ("consumePurchaseFailedEvent: " + error);
	}
}
