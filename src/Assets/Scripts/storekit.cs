/*
 * Unlocks two paid themes through Google in-app billing. The event handlers are subscribed while
 * the component is enabled, and Start initialises billing with the key. When billing is supported,
 * the inventory for both product ids is queried. Each owned purchase, and each successful new
 * purchase, with a matching id stores a PlayerPrefs flag under that id and sends the unlock
 * message to the object named mainmenu.
 */
using UnityEngine;
using System.Collections.Generic;

public class storekit : MonoBehaviour
{
    #region selfKey
    string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";    
    #endregion


    #region storekit

    /// <summary>
    /// These ids are the PlayerPrefs keys for the unlock flags, and they are what the handlers
    /// compare against; the buy methods pass their own literal ids.
    /// </summary>
    public static string procut01 = "pm_theme_2";
    public static string procut02 = "pm_theme_3";
    void OnEnable()
    {
        GoogleIABManager.billingSupportedEvent += GoogleIABManager_billingSupportedEvent;
        GoogleIABManager.billingNotSupportedEvent += GoogleIABManager_billingNotSupportedEvent;
        GoogleIABManager.queryInventorySucceededEvent += GoogleIABManager_queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += GoogleIABManager_queryInventoryFailedEvent;
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += GoogleIABManager_purchaseCompleteAwaitingVerificationEvent;
        GoogleIABManager.purchaseSucceededEvent += GoogleIABManager_purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += GoogleIABManager_purchaseFailedEvent;
    }

    /// <summary>
    /// The manager's events are static and keep references to this instance, so each subscription
    /// made in OnEnable is removed here.
    /// </summary>
    void OnDisable()
    {
        GoogleIABManager.billingSupportedEvent -= GoogleIABManager_billingSupportedEvent;
        GoogleIABManager.billingNotSupportedEvent -= GoogleIABManager_billingNotSupportedEvent;
        GoogleIABManager.queryInventorySucceededEvent -= GoogleIABManager_queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent -= GoogleIABManager_queryInventoryFailedEvent;
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= GoogleIABManager_purchaseCompleteAwaitingVerificationEvent;
        GoogleIABManager.purchaseSucceededEvent -= GoogleIABManager_purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent -= GoogleIABManager_purchaseFailedEvent;
    }

    void Start() {

        GoogleIAB.init(key);
                
    }

    /// <summary>
    /// Runs only after init reports billing support; the inventory query is requested here and not
    /// in Start.
    /// </summary>
    void GoogleIABManager_billingSupportedEvent() {
        Debug.Log("init ok");
        string[] items = { procut01, procut02 };
        GoogleIAB.queryInventory(items);
        Debug.Log("Query Inventory");
    }

    void GoogleIABManager_billingNotSupportedEvent(string obj) {
        Debug.Log("### init error");
    }

    /// <summary>
    /// Restores earlier purchases: each owned product that matches one of the two ids sets its flag
    /// to 1 and unlocks its theme. Other ids are ignored.
    /// </summary>
    void GoogleIABManager_queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) {
        foreach (var item in purchases) {
            if (item.productId == procut01) {
                PlayerPrefs.SetInt(procut01, 1);
                // Find returns only active objects, so this needs an active GameObject named
                // mainmenu, and that object needs a handler for the message.
                GameObject.Find("mainmenu").SendMessage("OpenThema02Lock");
                Debug.Log("----> Buy Thema 2");
            } else if (item.productId == procut02) {
                PlayerPrefs.SetInt(procut02, 1);
                GameObject.Find("mainmenu").SendMessage("OpenThema03Lock");
                Debug.Log("----> Buy Thema 3");
            }
        }
    }

    void GoogleIABManager_queryInventoryFailedEvent(string obj) {
        Debug.Log("Query Error :" + obj);
    }

    void GoogleIABManager_purchaseCompleteAwaitingVerificationEvent(string arg1, string arg2) {
        Debug.Log("purchaseCompleteAwaitingVerificationEvent : " + arg1 + " / " + arg2);
    }

    /// <summary>
    /// Applies the same unlock as the inventory path, but for one new purchase.
    /// </summary>
    void GoogleIABManager_purchaseSucceededEvent(GooglePurchase obj) {
        Debug.Log("purchaseSucceededEvent : " + obj.purchaseState.ToString() + " / " + obj.productId);

            if (obj.productId == procut01) {
                PlayerPrefs.SetInt(procut01, 1);
                GameObject.Find("mainmenu").SendMessage("OpenThema02Lock");
                Debug.Log("----> Buy Thema 2");
            } else if (obj.productId == procut02) {
                PlayerPrefs.SetInt(procut02, 1);
                GameObject.Find("mainmenu").SendMessage("OpenThema03Lock");
                Debug.Log("----> Buy Thema 3");
            } 

        
    }

    /// <summary>
    /// Failures are only logged, and no flag is changed.
    /// </summary>
    void GoogleIABManager_purchaseFailedEvent(string obj) {
        Debug.Log("purchase failed : " + obj);
    }

    void Thema02_Buy(){
        GoogleIAB.purchaseProduct("pm_theme_2");
    }

    void Thema03_Buy(){
        GoogleIAB.purchaseProduct("pm_theme_3");
    }

    #endregion
}
