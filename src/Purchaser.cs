using System;
using UnityEngine;
using UnityEngine.Purchasing;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Handles Unity IAP setup and callbacks for 26 car products plus a consumable, a non-consumable
/// and a subscription. Each product is referred to in code by a general ID, which is mapped to
/// per-store IDs when the configuration is built.
/// </summary>
public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// This must be assigned before any car purchase completes, because every car branch in
    /// ProcessPurchase writes to it.
    /// </summary>
    public SelectCarJob obnov;
    /// <summary>
    /// These references are static, so they outlive this component and are shared by every
    /// Purchaser instance. A Purchaser in a later scene sees them already set and skips
    /// initialization. Purchase callbacks still go to the listener instance that was passed to
    /// UnityPurchasing.Initialize.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    private static string kProductIDConsumable = "consumable";
    private static string kProductIDNonConsumable = "nonconsumable";
    private static string kProductIDSubscription = "subscription";
    private static string myNewMiddl = "middle";

    // General product identifiers for the consumable, non-consumable, and subscription products.
    // Use these handles in the code to reference which product to purchase.
    private static string kProductIDCar1 = "car1";
    /// <summary>
    /// The general IDs compared in ProcessPurchase must match these strings exactly, because the
    /// comparison is ordinal and case-sensitive.
    /// </summary>
    private static string kProductIDCar2 = "car2";
    private static string kProductIDCar3 = "car3";
    private static string kProductIDCar4 = "car4";
    private static string kProductIDCar5 = "car5";
    private static string kProductIDCar6 = "car6";
    private static string kProductIDCar7 = "car7";
    private static string kProductIDCar8 = "car8";
    private static string kProductIDCar9 = "car9";
    private static string kProductIDCar10 = "car10";
    private static string kProductIDCar11 = "car11";
    private static string kProductIDCar12 = "car12";
    private static string kProductIDCar13 = "car13";
    private static string kProductIDCar14 = "car14";
    private static string kProductIDCar15 = "car15";
    private static string kProductIDCar16 = "car16";
    private static string kProductIDCar17 = "car17";
    private static string kProductIDCar18 = "car18";
    private static string kProductIDCar19 = "car19";
    private static string kProductIDCar20 = "car20";
    private static string kProductIDCar21 = "car21";
    private static string kProductIDCar22 = "car22";
    private static string kProductIDCar23 = "car23";
    private static string kProductIDCar24 = "car24";
    private static string kProductIDCar25 = "car25";
    private static string kProductIDCar26 = "car26";
    // iOS App Store-specific product identifiers.
    private  static string kProductNameAppleConsumable = "com.unity3d.test.services.purchasing.consumable";
    private  static string kProductNameAppleNonConsumable = "com.unity3d.test.services.purchasing.nonconsumable";
    private  static string kProductNameAppleSubscription  = "com.unity3d.test.services.purchasing.subscription";
    private static string kProductNameAppleNew = "middle_stickApple";
    // GooglePlay store-specific product identifiers.
    private static string kProductNameGooglePlayConsumable = "com.unity3d.test.services.purchasing.consumable";
    private static string kProductNameGooglePlayNonConsumable = "blbalbalbal";
    private static string kProductNameGooglePlaySubscription = "com.unity3d.test.services.purchasing.subscription";
    /// <summary>
    /// A store-specific ID must match the product ID configured in the Google Play listing. The
    /// mapping is keyed by the general ID, for example "car1" to "car1_purchase_md".
    /// </summary>
    private static string kProductNameGooglePlayCar1 = "car1_purchase_md";
    private static string kProductNameGooglePlayCar2 = "car2_purchase_md";
    private static string kProductNameGooglePlayCar3 = "car3_purchase_md";
    private static string kProductNameGooglePlayCar4 = "car4_purchase_md";
    private static string kProductNameGooglePlayCar5 = "car5_purchase_md";
    private static string kProductNameGooglePlayCar6 = "car6_purchase_md";
    private static string kProductNameGooglePlayCar7 = "car7_purchase_md";
    private static string kProductNameGooglePlayCar8 = "car8_purchase_md";
    private static string kProductNameGooglePlayCar9 = "car9_purchase_md";
    private static string kProductNameGooglePlayCar10 = "car10_purchase_md";
    private static string kProductNameGooglePlayCar11 = "car11_purchase_md";
    private static string kProductNameGooglePlayCar12 = "car12_purchase_md";
    private static string kProductNameGooglePlayCar13 = "car13_purchase_md";
    private static string kProductNameGooglePlayCar14 = "car14_purchase_md";
    private static string kProductNameGooglePlayCar15 = "car15_purchase_md";
    private static string kProductNameGooglePlayCar16 = "car16_purchase_md";
    private static string kProductNameGooglePlayCar17 = "car17_purchase_md";
    private static string kProductNameGooglePlayCar18 = "car18_purchase_md";
    private static string kProductNameGooglePlayCar19 = "car19_purchase_md";
    private static string kProductNameGooglePlayCar20 = "car20_purchase_md";
    private static string kProductNameGooglePlayCar21 = "car21_purchase_md";
    private static string kProductNameGooglePlayCar22 = "car22_purchase_md";
    private static string kProductNameGooglePlayCar23 = "car23_purchase_md";
    private static string kProductNameGooglePlayCar24 = "car24_purchase_md";
    private static string kProductNameGooglePlayCar25 = "car25_purchase_md";
    private static string kProductNameGooglePlayCar26 = "car26_purchase_md";



    /// <summary>
    /// Checking only the static controller means initialization starts once per process, not once
    /// per scene load. After OnInitializeFailed the controller is still null, so the next Purchaser
    /// to start tries again.
    /// </summary>
    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }

    /// <summary>
    /// IsInitialized stays false until OnInitialized runs. A call made while an earlier
    /// initialization is still pending passes this check and builds a new configuration.
    /// </summary>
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

        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.
        builder.AddProduct(kProductIDConsumable, ProductType.Consumable, new IDs
        {
            {kProductNameAppleConsumable, AppleAppStore.Name },
			{kProductNameGooglePlayConsumable, GooglePlay.Name}
        });
        // Continue adding the non-consumable product.
        builder.AddProduct(kProductIDNonConsumable, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNonConsumable, AppleAppStore.Name },
			{kProductNameGooglePlayNonConsumable, GooglePlay.Name},
        });

        // All AddProduct calls must finish before UnityPurchasing.Initialize. Products added to
        // the builder after that call are not part of this configuration.
        builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs
        {
            {kProductNameAppleSubscription, AppleAppStore.Name },
			{kProductNameGooglePlaySubscription, GooglePlay.Name},
        });




        // Each car is registered as NonConsumable, so the store keeps ownership of it and returns
        // it on restore. The general ID "car1" is what the Buy methods and ProcessPurchase compare
        // against, while Google Play is queried with "car1_purchase_md". General IDs must be
        // unique across all AddProduct calls.
        builder.AddProduct(kProductIDCar1, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar1, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar2, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar2, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar3, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar3, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar4, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar4, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar5, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar5, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar6, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar6, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar7, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar7, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar8, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar8, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar9, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar9, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar10, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar10, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar11, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar11, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar12, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar12, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar13, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar13, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar14, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar14, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar15, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar15, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar16, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar16, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar17, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar17, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar18, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar18, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar19, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar19, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar20, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar20, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar21, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar21, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar22, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar22, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar23, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar23, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar24, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar24, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar25, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar25, GooglePlay.Name},
        });
        builder.AddProduct(kProductIDCar26, ProductType.NonConsumable, new IDs
        {
            {kProductNameAppleNew, AppleAppStore.Name },
			{kProductNameGooglePlayCar26, GooglePlay.Name},
        });




        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }


    /// <summary>
    /// OnInitialized is the only place that sets both references, and it sets them together. Until
    /// it runs, every buy and restore call returns early with a log line and does nothing else.
    /// </summary>
    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    /// <summary>
    /// This buys the product registered under kProductIDConsumable. Whatever that product grants is
    /// handled in ProcessPurchase.
    /// </summary>
    public void BuyConsumable()
    {
        // Buy the consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDConsumable);
    }

    /// <summary>
    /// A public parameterless method like this can be bound directly to a UI Button's OnClick in
    /// the Inspector. Each BuyCarN passes only its own general ID, and the result arrives
    /// asynchronously.
    /// </summary>
    public void BuyCar1()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar1);
    }
    public void BuyCar2()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar2);
    }
    public void BuyCar3()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar3);
    }
    public void BuyCar4()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar4);
    }
    public void BuyCar5()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar5);
    }
    public void BuyCar6()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar6);
    }
    public void BuyCar7()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar7);
    }
    public void BuyCar8()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar8);
    }
    public void BuyCar9()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar9);
    }
    public void BuyCar10()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar10);
    }
    public void BuyCar11()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar11);
    }
    public void BuyCar12()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar12);
    }
    public void BuyCar13()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar13);
    }
    public void BuyCar14()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar14);
    }

    public void BuyCar15()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar15);
    }
    public void BuyCar16()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar16);
    }
    public void BuyCar17()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar17);
    }
    public void BuyCar18()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar18);
    }
    public void BuyCar19()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar19);
    }
    public void BuyCar20()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar20);
    }
    public void BuyCar21()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar21);
    }
    public void BuyCar22()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar22);
    }
    public void BuyCar23()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar23);
    }
    public void BuyCar24()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar24);
    }
    public void BuyCar25()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar25);
    }
    public void BuyCar26()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDCar26);
    }




    public void BuyNonConsumable()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kProductIDNonConsumable);
    }


    public void BuySubscription()
    {
        // Buy the subscription product using its the general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        // Notice how we use the general product identifier in spite of this ID being mapped to
        // custom store-specific identifiers above.
        BuyProductID(kProductIDSubscription);
    }


    /// <summary>
    /// This method only starts a purchase. Success or failure is reported later through
    /// ProcessPurchase or OnPurchaseFailed, never through a return value.
    /// </summary>
    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        try {
            // A buy attempt made before OnInitialized, or after OnInitializeFailed, is only logged
            // and is not queued for later.
            if (IsInitialized ()) {
                // ... look up the Product reference with the general product identifier and the Purchasing 
                // system's products collection.
                Product product = m_StoreController.products.WithID (productId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase) {
                    // This logs the general ID, for example 'car1'. OnPurchaseFailed logs the
                    // store-specific ID instead.
                    Debug.Log (string.Format ("Purchasing product asychronously: '{0}'", product.definition.id));
                    // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                    // asynchronously.
                    m_StoreController.InitiatePurchase (product);
                } else {
                    // product is null when the ID was not added to the builder.
                    // availableToPurchase is false when the current store did not return the
                    // product during initialization.
                    Debug.Log ("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            // Otherwise ...
            else {
                // ... report the product look-up failure situation  
                Debug.Log ("BuyProductID FAIL. Not initialized.");
            }
        } catch (System.Exception e) {
            // Any exception is logged here and not rethrown. A caller such as a UI button never
            // sees it, and no OnPurchaseFailed call follows from this path.
            Debug.Log ("BuyProductID: FAIL. Exception during purchase. " + e);
        }
    }


    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting for initialization or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            // Calling this before initialization has finished does nothing. The caller has to call
            // it again after OnInitialized.
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer || 
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions> ();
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
    /// Nothing here retries. Both references stay null, so every BuyProductID logs "Not
    /// initialized" until InitializePurchasing is called again and succeeds.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// Every branch, including the unrecognised-product branch, ends by returning
    /// PurchaseProcessingResult.Complete. The store then treats the transaction as finished and
    /// does not deliver it again on the next launch. Any grant for a product must therefore be
    /// fully done before this method returns. Restored non-consumables on Apple also arrive here,
    /// so a car branch can run again for a car that is already owned; setting the flag to 1 again
    /// leaves the same state.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable, StringComparison.Ordinal))
        {
            // definition.id is the general ID, so matching here does not depend on which store
            // delivered the purchase.
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            Debug.Log("1000 dollars");

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar1, StringComparison.Ordinal))
        {
            // The car branches repeat the same steps for each carN: log, save the flag, set the
            // field on obnov, and call Obnovlenie. The order of the ReportProgress call varies
            // between branches.
            Debug.Log("Car1 buy complete");
            // The ownership flag is saved before obnov is touched. If obnov is not assigned, the
            // next line throws, but the flag for car1 is already stored. The key is the literal
            // "car1", not kProductIDCar1, so changing the product ID does not change the saved
            // key. The value is written through ObscuredPrefs, so any code that reads it must use
            // ObscuredPrefs with the same key, not PlayerPrefs.
            ObscuredPrefs.SetInt("car1", 1);
            obnov.car1 = 1;
            // Obnovlenie is called only after the matching carN field on obnov has been set to 1.
            obnov.Obnovlenie();
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar2, StringComparison.Ordinal))
        {
            Debug.Log("Car2 buy complete");
            ObscuredPrefs.SetInt("car2", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car2 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar3, StringComparison.Ordinal))
        {
            Debug.Log("Car3 buy complete");
            ObscuredPrefs.SetInt("car3", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car3 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar4, StringComparison.Ordinal))
        {
            Debug.Log("Car4 buy complete");
            ObscuredPrefs.SetInt("car4", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car4 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar5, StringComparison.Ordinal))
        {
            Debug.Log("Car5 buy complete");
            ObscuredPrefs.SetInt("car5", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car5 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar6, StringComparison.Ordinal))
        {
            Debug.Log("Car6 buy complete");
            ObscuredPrefs.SetInt("car6", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car6 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar7, StringComparison.Ordinal))
        {
            Debug.Log("Car7 buy complete");
            ObscuredPrefs.SetInt("car7", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car7 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar8, StringComparison.Ordinal))
        {
            Debug.Log("Car8 buy complete");
            ObscuredPrefs.SetInt("car8", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car8 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar9, StringComparison.Ordinal))
        {
            Debug.Log("Car9 buy complete");
            ObscuredPrefs.SetInt("car9", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car9 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar10, StringComparison.Ordinal))
        {
            Debug.Log("Car10 buy complete");
            ObscuredPrefs.SetInt("car10", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car10 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar11, StringComparison.Ordinal))
        {
            Debug.Log("Car11 buy complete");
            ObscuredPrefs.SetInt("car11", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car11 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar12, StringComparison.Ordinal))
        {
            Debug.Log("Car12 buy complete");
            ObscuredPrefs.SetInt("car12", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car12 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar13, StringComparison.Ordinal))
        {
            Debug.Log("Car13 buy complete");
            ObscuredPrefs.SetInt("car13", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car13 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar14, StringComparison.Ordinal))
        {
            Debug.Log("Car14 buy complete");
            ObscuredPrefs.SetInt("car14", 1);
            obnov.car14 = 1;
            obnov.Obnovlenie();
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar15, StringComparison.Ordinal))
        {
            Debug.Log("Car15 buy complete");
            ObscuredPrefs.SetInt("car15", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car15 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar16, StringComparison.Ordinal))
        {
            Debug.Log("Car16 buy complete");
            ObscuredPrefs.SetInt("car16", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car16 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar17, StringComparison.Ordinal))
        {
            Debug.Log("Car17 buy complete");
            ObscuredPrefs.SetInt("car17", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car17 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar18, StringComparison.Ordinal))
        {
            Debug.Log("Car18 buy complete");
            ObscuredPrefs.SetInt("car18", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car18 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar19, StringComparison.Ordinal))
        {
            Debug.Log("Car19 buy complete");
            ObscuredPrefs.SetInt("car19", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car19 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar20, StringComparison.Ordinal))
        {
            Debug.Log("Car20 buy complete");
            ObscuredPrefs.SetInt("car20", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car20 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar21, StringComparison.Ordinal))
        {
            Debug.Log("Car21 buy complete");
            ObscuredPrefs.SetInt("car21", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car21 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar22, StringComparison.Ordinal))
        {
            Debug.Log("Car22 buy complete");
            ObscuredPrefs.SetInt("car22", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car22 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar23, StringComparison.Ordinal))
        {
            Debug.Log("Car23 buy complete");
            ObscuredPrefs.SetInt("car23", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car23 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar24, StringComparison.Ordinal))
        {
            Debug.Log("Car24 buy complete");
            ObscuredPrefs.SetInt("car24", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car24 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar25, StringComparison.Ordinal))
        {
            Debug.Log("Car25 buy complete");
            ObscuredPrefs.SetInt("car25", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car25 = 1;
            obnov.Obnovlenie();

        }
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDCar26, StringComparison.Ordinal))
        {
            Debug.Log("Car26 buy complete");
            ObscuredPrefs.SetInt("car26", 1);
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
            obnov.car26 = 1;
            obnov.Obnovlenie();

        }






        // A non-consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable, StringComparison.Ordinal))
        {
            // This product is only logged when bought, and nothing is saved for it.
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
        // A subscription product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, kProductIDSubscription, StringComparison.Ordinal))
        {
            // Like the non-consumable, a subscription purchase is only logged and grants nothing
            // here.
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Or ... an unknown product has been purchased by this user.
        else
        {
            // An unknown ID is only logged. It still reaches the Complete return below, so that
            // transaction is closed without any grant.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    /// <summary>
    /// This logs storeSpecificId, not the general ID. On Google Play a failed car1 purchase
    /// therefore appears as 'car1_purchase_md', not 'car1'.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", 
            product.definition.storeSpecificId, failureReason));
    }
}
