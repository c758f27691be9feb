using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The game's store client. It starts when the main menu turns on its inApps object, registers
/// every product id of GameConstants with the store, and hands each purchase's outcome to the
/// listener that asked for it. The controller is static, so it outlives the menu's scene.
/// </summary>
public class IAP_Manager : MonoBehaviour, IStoreListener
{
    public static IStoreController m_StoreController;

    private static Zalvilin_InAPP listener;


    void Start()
    {
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(GameConstants.coinPackOf500, ProductType.Consumable);
        builder.AddProduct(GameConstants.coinPackOf1000, ProductType.Consumable);
        builder.AddProduct(GameConstants.coinPackOf1500, ProductType.Consumable);
        builder.AddProduct(GameConstants.coinPackOf2000, ProductType.Consumable);

        builder.AddProduct(GameConstants.gemsPackOf100, ProductType.Consumable);
        builder.AddProduct(GameConstants.gemsPackOf250, ProductType.Consumable);
        builder.AddProduct(GameConstants.gemsPackOf500, ProductType.Consumable);
        builder.AddProduct(GameConstants.gemsPackOf750, ProductType.Consumable);

        builder.AddProduct(GameConstants.inAppStarterPack, ProductType.Consumable);
        builder.AddProduct(GameConstants.inAppSuperStarterPack, ProductType.Consumable);
        builder.AddProduct(GameConstants.inAppEconomyPack, ProductType.Consumable);
        builder.AddProduct(GameConstants.inAppSuperEconomyPack, ProductType.Consumable);
        builder.AddProduct(GameConstants.inAppMegaPack, ProductType.Consumable);
        builder.AddProduct(GameConstants.inAppSuperMegaPack, ProductType.Consumable);
        builder.AddProduct(GameConstants.inAppWorldFamusPack, ProductType.Consumable);
        builder.AddProduct(GameConstants.inAppSuperWorldFamusPack, ProductType.Consumable);

        builder.AddProduct(GameConstants.removeAds, ProductType.NonConsumable);

        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Asks the store for the product; before the store is set up, or for an id it does not know,
    /// the listener hears PurchaseFailed at once.
    /// </summary>
    public static void PurchaseItem(string sku, Zalvilin_InAPP inAppListener)
    {
        listener = inAppListener;
        if (m_StoreController != null)
        {
            Product product = m_StoreController.products.WithID(sku);
            if (product != null)
            {
                m_StoreController.InitiatePurchase(product);
                return;
            }
        }
        listener.PurchaseFailed(sku);
    }

    public void OnInitialized(IStoreController controller)
    {
        m_StoreController = controller;
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        listener.PurchaseSuccessful(args.purchasedProduct.definition.id);
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        listener.PurchaseFailed(product.definition.id);
    }
}
