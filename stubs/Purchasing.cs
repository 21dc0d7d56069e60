// Stand-in for the in-app billing API (namespace UnityEngine.Purchasing) that Purchaser.cs calls.
// No billing service is contacted: the store holds exactly the builder's products, every purchase is
// declined as unpaid, and only a test's own call to UnityPurchasing.ApprovePaymentsForTest() makes it pay.
// All answers arrive on the next frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum PurchaseProcessingResult { Complete }
    public enum PurchaseFailureReason { PaymentDeclined, ProductUnavailable }
    public enum InitializationFailureReason { NoProductsAvailable }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider { T GetExtension<T>() where T : class; }

    public interface IAppleExtensions { void RestoreTransactions(Action<bool> callback); }

    public class ProductDefinition
    {
        public string id;
        public string storeSpecificId;   // no per-store ids here: the same as id
    }

    public class Product
    {
        public ProductDefinition definition;
        public bool availableToPurchase;
    }

    public class ProductCollection
    {
        public List<Product> all = new List<Product>();

        // Null when the id is not one of the store's products.
        public Product WithID(string id) { return all.Find(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs { public Product purchasedProduct; }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        public List<string> productIds = new List<string>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            productIds.Add(id);
            return this;
        }
    }

    public static class UnityPurchasing
    {
        static bool paymentsApproved;

        // Test-only: from now on InitiatePurchase pays and calls ProcessPurchase.
        public static void ApprovePaymentsForTest() { paymentsApproved = true; }

        public static void Reset() { paymentsApproved = false; }

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Store store = new Store { listener = listener };
            foreach (string id in builder.productIds)
            {
                ProductDefinition definition = new ProductDefinition { id = id, storeSpecificId = id };
                store.products.all.Add(new Product { definition = definition, availableToPurchase = true });
            }
            Debug.Log("Store initialising with " + store.products.all.Count + " products: " + string.Join(", ", builder.productIds));
            if (store.products.all.Count == 0)
                Engine.NextFrame(() => listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable));
            else
                Engine.NextFrame(() => listener.OnInitialized(store, store));
        }

        class Store : IStoreController, IExtensionProvider, IAppleExtensions
        {
            public IStoreListener listener;
            ProductCollection collection = new ProductCollection();

            public ProductCollection products { get { return collection; } }

            public void InitiatePurchase(Product product)
            {
                if (!collection.all.Contains(product) || !product.availableToPurchase)
                    Engine.NextFrame(() => listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable));
                else if (paymentsApproved)
                    Engine.NextFrame(() => listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product }));
                else
                    Engine.NextFrame(() => listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined));
            }

            public T GetExtension<T>() where T : class { return this as T; }

            // Nothing was paid for before, so the restore succeeds with nothing to restore.
            public void RestoreTransactions(Action<bool> callback) { Engine.NextFrame(() => callback(true)); }
        }
    }
}
