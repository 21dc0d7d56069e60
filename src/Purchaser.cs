using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Connects Unity IAP to the coin balance. Six consumable gold packs each credit
/// LootCoins.FINALLoot_Coins and persist it under the "FINALLoot_Coins" PlayerPrefs key.
/// </summary>
public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Static, so the references outlive this instance and are shared by every Purchaser. A later
    /// instance whose Start finds a controller already set skips initialization.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    /// <summary>
    /// Each id is both registered with the builder and compared ordinally in ProcessPurchase. It
    /// must match the store product id exactly, case included, or the purchase falls into the
    /// unrecognised branch.
    /// </summary>
    public static string product_100_gold = "gold100";
    public static string product_500_gold = "gold500";
    public static string product_1000_gold = "gold1000";
    public static string product_2500_gold = "gold2500";
    public static string product_5000_gold = "5000";
    public static string product_2500promo_gold = "gold2500promo";
    public GameObject Lootcoins;

    private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
    private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";

    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        //Add products that will be purchasable and indicate its type.
        builder.AddProduct(product_100_gold, ProductType.Consumable);
        builder.AddProduct(product_500_gold, ProductType.Consumable);
        builder.AddProduct(product_1000_gold, ProductType.Consumable);
        builder.AddProduct(product_2500_gold, ProductType.Consumable);
        builder.AddProduct(product_5000_gold, ProductType.Consumable);
        // Initialization completes in OnInitialized or OnInitializeFailed. Until OnInitialized
        // runs, IsInitialized stays false, and every buy or restore call only logs.
        builder.AddProduct(product_2500promo_gold, ProductType.Consumable);

        // Initialize IAP Service Asynchronously
        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void Buy100gold()
    {
        // Buy the IAP product using its general identifier. Expect a response either
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        // Notice how we use the general product identifier in spite of this ID
        // being mapped to a platform-specific store identifier elsewhere.
        BuyProductID(product_100_gold);
    }

    public void Buy1000gold()
    {
        BuyProductID(product_1000_gold);
    }

    public void Buy500gold()
    {
        BuyProductID(product_500_gold);
    }


    public void Buy2500gold()
    {
        BuyProductID(product_2500_gold);
    }

    public void Buy2500goldPromo()
    {
        BuyProductID(product_2500promo_gold);
    }

    public void Buy5000gold()
    {
        BuyProductID(product_5000_gold);
    }

    /// <summary>
    /// Every Buy method funnels here. Nothing is granted in this method; coins arrive only through
    /// ProcessPurchase. WithID yields null for an id that was not added in InitializePurchasing.
    /// </summary>
    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                // asynchronously.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
            // retrying initiailization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) => {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }
    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;

    }


    /// <summary>
    /// Only logged. The static references stay null, so a later InitializePurchasing call or
    /// another Purchaser's Start tries again.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Unity IAP calls this once per delivered transaction, including ones held over and
    /// redelivered when purchasing initializes. Every path returns Complete, the unrecognised-id
    /// path included. An id that matches no branch is therefore finished without any coins granted.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // The component is looked up before the id is matched. A missing LootCoins component gives
        // null here and only fails once a branch uses it. Unrecognised ids never touch it.
        LootCoins savecoins = Lootcoins.GetComponent<LootCoins>();
        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, product_100_gold, StringComparison.Ordinal))
        {
            Debug.Log("+ 100 golds");
            // The compound assignment adds once, and the outer assignment stores that same sum
            // again, so the balance grows by exactly 100: 300 becomes 400, not 500. The other
            // branches follow the same pattern with their own amounts.
            savecoins.FINALLoot_Coins = savecoins.FINALLoot_Coins += 100;
            savecoins.updateCoinsText();
            // The balance is written and flushed before the method returns Complete. After
            // Complete the store treats this consumable as delivered and does not hand it back on
            // the next launch, so a crash before Save would lose the coins. The key is the same
            // one PlayerPrefsSaves.savecolor writes.
            PlayerPrefs.SetInt("FINALLoot_Coins", savecoins.FINALLoot_Coins);
            PlayerPrefs.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, product_500_gold, StringComparison.Ordinal))
        {
            Debug.Log("+ 500 golds");
            savecoins.FINALLoot_Coins = savecoins.FINALLoot_Coins += 500;
            savecoins.updateCoinsText();
            PlayerPrefs.SetInt("FINALLoot_Coins", savecoins.FINALLoot_Coins);
            PlayerPrefs.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, product_1000_gold, StringComparison.Ordinal))
        {
            Debug.Log("+ 1000 golds");
            savecoins.FINALLoot_Coins = savecoins.FINALLoot_Coins += 1000;
            savecoins.updateCoinsText();
            PlayerPrefs.SetInt("FINALLoot_Coins", savecoins.FINALLoot_Coins);
            PlayerPrefs.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, product_2500_gold, StringComparison.Ordinal))
        {
            Debug.Log("+ 2500 golds");
            savecoins.FINALLoot_Coins = savecoins.FINALLoot_Coins += 2500;
            savecoins.updateCoinsText();
            PlayerPrefs.SetInt("FINALLoot_Coins", savecoins.FINALLoot_Coins);
            PlayerPrefs.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, product_2500promo_gold, StringComparison.Ordinal))
        {
            // The promo product grants the same 2500 coins as the regular 2500 pack; only its
            // store id differs.
            Debug.Log("+ 2500 golds");
            savecoins.FINALLoot_Coins = savecoins.FINALLoot_Coins += 2500;
            savecoins.updateCoinsText();
            PlayerPrefs.SetInt("FINALLoot_Coins", savecoins.FINALLoot_Coins);
            PlayerPrefs.Save();
        }
        else if (String.Equals(args.purchasedProduct.definition.id, product_5000_gold, StringComparison.Ordinal))
        {
            Debug.Log("+ 5000 golds");
            savecoins.FINALLoot_Coins = savecoins.FINALLoot_Coins += 5000;
            savecoins.updateCoinsText();
            PlayerPrefs.SetInt("FINALLoot_Coins", savecoins.FINALLoot_Coins);
            PlayerPrefs.Save();
        }
        // Or ... an unknown product has been purchased by this user.
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// Only logs. The coin balance is left unchanged on failure.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }


}
