using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Unity IAP listener for three consumable diamond-card packs. The wallet is credited only in
/// ProcessPurchase. Instance is assigned in Awake, so it points at the most recently awakened
/// IAPManager.
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener
{
    //Scripts variables
    public Wallet WalletScript;

    //Product IDs
    public static string Product_1200_Dcards = "1200_diamond_cards";
    public static string Product_500_Dcards = "500_diamond_cards";
    public static string Product_80_Dcards = "80_diamond_card_01";

    //Store variables
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// The store references are static, so they outlive this component. After one successful
    /// initialization, a later IAPManager's Start skips setup.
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

    public static IAPManager Instance { get; set; }

    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are already initialized and we do not need to do anything.
            return;
        }

        //Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add our purchasable product and indicate its type.
        builder.AddProduct(Product_1200_Dcards, ProductType.Consumable);
        builder.AddProduct(Product_500_Dcards, ProductType.Consumable);
        builder.AddProduct(Product_80_Dcards, ProductType.Consumable);

        // Initialization is asynchronous. The store references stay null until OnInitialized runs,
        // and until then every buy or restore call only logs a failure.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    // 80 cards
    public void Buy80Diamond()
    {
        BuyProductID(Product_80_Dcards);
    }

    // 500 Cards
    public void Buy500Diamond()
    {
        BuyProductID(Product_500_Dcards);
    }

    // 1200 Cards
    public void Buy1200Diamond()
    {
        BuyProductID(Product_1200_Dcards);
    }

    /// <summary>
    /// Starting a purchase never changes any balance. The outcome arrives later through
    /// ProcessPurchase or OnPurchaseFailed.
    /// </summary>
    void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ...
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));

                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    // Restore purchases in case player re-installs the application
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

            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) =>
            {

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
    /// Nothing here retries. IsInitialized stays false until InitializePurchasing is called again
    /// and that attempt succeeds.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Matching is by exact, case-sensitive product id. The amount credited is the number written
    /// in each branch, not a value read from the id.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (string.Equals(args.purchasedProduct.definition.id, Product_80_Dcards, StringComparison.Ordinal))
        {
            // Buying "80_diamond_card_01" adds 80 diamond cards. Wallet immediately passes the new
            // balance to its backup.
            WalletScript.AddDiamondCardAmount(80);

            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

        }
        // A consumable product has been purchased by this user.
        else if (string.Equals(args.purchasedProduct.definition.id, Product_500_Dcards, StringComparison.Ordinal))
        {
            WalletScript.AddDiamondCardAmount(500);

            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
        // A consumable product has been purchased by this user.
        else if (string.Equals(args.purchasedProduct.definition.id, Product_1200_Dcards, StringComparison.Ordinal))
        {
            WalletScript.AddDiamondCardAmount(1200);

            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
        // Or ... an unknown product has been purchased by this user.
        else
        {
            // An unrecognised id credits nothing and still reaches the Complete return below, so
            // the store treats the transaction as finished.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// This logs the store-specific id, not the generic id passed to BuyProductID.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
            product.definition.storeSpecificId, failureReason));
    }
}
