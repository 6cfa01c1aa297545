/*
 * Connects to Google Play billing through GoogleIAB when the object starts, then asks for the
 * player's owned products from a fixed list of four ids. A successful purchase and a successful
 * inventory query apply the same mapping from product id to PlayerPrefs values: an ad-removal
 * flag, a ball count of 7, a level count of 15, or both counts for the combined product. A failed
 * purchase issues the inventory query again, so products the player already owns are written back.
 * An inventory failure is ignored.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Prime31;
public class AndroidInApps : MonoBehaviour {


/// <summary>
/// Static handle to this component, assigned in Start rather than at construction, so it is empty
/// until Start has run.
/// </summary>
public static AndroidInApps instance;

	void Start () {
	instance = this;
	    // use the public key from the Google Play store
        var key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init( key ); // setup GoogleIAB to work in your game
		// listen for purchase events
		
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;

		// listen for querying inventory events
		
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		var skus = new string[] { "com.ball.robot.transform.war.game.noads", "com.ball.robot.transform.war.game.unlockballs", "com.ball.robot.transform.war.game.unlocklevels", "com.ball.robot.transform.war.game.unlockall" };	
		GoogleIAB.queryInventory( skus );

		
	}
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		
		
		if (purchase.productId == "com.ball.robot.transform.war.game.noads") {		
			PlayerPrefs.SetInt ("NoAdsBuy", 1);
				}
		if (purchase.productId == "com.ball.robot.transform.war.game.unlockballs") {		
			// The value 7 passes every BallNSelect gate in ButtonActions (each needs at least its
			// own number), and 15 likewise passes every LevelN gate.
			PlayerPrefs.SetInt ("TotalBallsUnlocked", 7);
		}
		if (purchase.productId == "com.ball.robot.transform.war.game.unlocklevels") {		
			PlayerPrefs.SetInt ("TotalLevelsUnlocked", 15);
		}
		if (purchase.productId == "com.ball.robot.transform.war.game.unlockall") {		
			PlayerPrefs.SetInt ("TotalBallsUnlocked", 7);
			PlayerPrefs.SetInt ("TotalLevelsUnlocked", 15);
		}
		
	}


	void purchaseFailedEvent( string error, int errorCode )
	{
		
		// After a failed purchase, ownership is reloaded so that a product bought earlier, or
		// already owned, is still written to PlayerPrefs.
		var skus = new string[] { "com.ball.robot.transform.war.game.noads", "com.ball.robot.transform.war.game.unlockballs", "com.ball.robot.transform.war.game.unlocklevels", "com.ball.robot.transform.war.game.unlockall" };	
		GoogleIAB.queryInventory( skus );
	}


	void queryInventoryFailedEvent( string error )
	{
		
	}


	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );


		// Each owned purchase writes fixed values, so running this on every query leaves the same
		// state as the first time.
		foreach (GooglePurchase item  in purchases) {
			if (item.productId == "com.ball.robot.transform.war.game.noads") {		
				PlayerPrefs.SetInt ("NoAdsBuy", 1);
			}
			if (item.productId == "com.ball.robot.transform.war.game.unlockballs") {		
				PlayerPrefs.SetInt ("TotalBallsUnlocked", 7);
			}
			if (item.productId == "com.ball.robot.transform.war.game.unlocklevels") {		
				PlayerPrefs.SetInt ("TotalLevelsUnlocked", 15);
			}
			if (item.productId == "com.ball.robot.transform.war.game.unlockall") {		
				PlayerPrefs.SetInt ("TotalBallsUnlocked", 7);
				PlayerPrefs.SetInt ("TotalLevelsUnlocked", 15);
			}
		}
	}



}
