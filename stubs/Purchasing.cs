// Stand-in for Unity IAP (UnityEngine.Purchasing), the store: only the members IAP_Manager and Shop use.
// Initialize answers at once with OnInitialized. Every purchase is answered unpaid (OnPurchaseFailed)
// unless a test has set UnityPurchasing.PayForTests, then it is paid (ProcessPurchase). It prints what it does.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum PurchaseFailureReason
    {
        PaymentDeclined
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public class ProductDefinition
    {
        public string id;
    }

    public class ProductMetadata
    {
        public decimal localizedPrice = 0.99m;
        public string isoCurrencyCode = "USD";
    }

    public class Product
    {
        public ProductDefinition definition = new ProductDefinition();
        public ProductMetadata metadata = new ProductMetadata();
    }

    public class ProductCollection
    {
        internal readonly Dictionary<string, Product> all = new Dictionary<string, Product>();

        /// <summary>The product with that id, or null when the store was not given it.</summary>
        public Product WithID(string id)
        {
            Product product;
            all.TryGetValue(id, out product);
            return product;
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly ProductCollection products = new ProductCollection();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        /// <summary>The type is the caller's own enum (the game's ProductType); the stand-in ignores it.</summary>
        public void AddProduct(string id, Enum type)
        {
            Product product = new Product();
            product.definition.id = id;
            products.all[id] = product;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>Only tests set this: while true, every purchase is paid.</summary>
        public static bool PayForTests;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Player.Output("[store] initialised with " + builder.products.all.Count + " products");
            listener.OnInitialized(new StoreController(listener, builder.products));
        }

        class StoreController : IStoreController
        {
            readonly IStoreListener listener;

            public ProductCollection products { get; private set; }

            public StoreController(IStoreListener listener, ProductCollection products)
            {
                this.listener = listener;
                this.products = products;
            }

            public void InitiatePurchase(Product product)
            {
                if (PayForTests)
                {
                    Player.Output("[store] purchase " + product.definition.id + ": paid");
                    PurchaseEventArgs args = new PurchaseEventArgs();
                    args.purchasedProduct = product;
                    listener.ProcessPurchase(args);
                }
                else
                {
                    Player.Output("[store] purchase " + product.definition.id + ": unpaid (" + PurchaseFailureReason.PaymentDeclined + ")");
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
            }
        }
    }
}
