/*
 * Keeps one persistent store listener across scenes; any later copy destroys its own object.
 * Purchase and error events fill message, success and showMessageWindow for a window to display.
 */
using UnityEngine;
using Soomla.Store;

public class InAppPurchase : MonoBehaviour {
	private static InAppPurchase instance;
	
	public bool showMessageWindow = false;
	public string message;
	public bool success;
	
	// Use this for initialization
	void Start () {
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad(this);
			// Runs only for the first instance, so the store and its event handlers are set up
			// once.
			SoomlaStore.Initialize (new MyStoreAssets());
			
			StoreEvents.OnItemPurchased += OnItemPurchased;
			StoreEvents.OnUnexpectedErrorInStore += OnUnexpectedErrorInStore;
		} else {
			Destroy(this.gameObject);
		}
	}
	
	public void OnItemPurchased(PurchasableVirtualItem pvi){
		Debug.Log ("OnItemPurchased: " + pvi.ItemId);
		message = pvi.Name + " PURCHASED :)";
		success = true;
		// Nothing in this class sets showMessageWindow back to false.
		showMessageWindow = true;
	}
	
	public void OnUnexpectedErrorInStore(string err){
		Debug.Log ("OnUnexpectedErrorInStore" + err);
		message = "UNEXPECTED ERROR OCCURED.";
		success = false;
		showMessageWindow = true;
	}
}
