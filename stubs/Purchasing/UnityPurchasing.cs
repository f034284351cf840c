// Stands in for Unity IAP (UnityEngine.Purchasing, the classic 1.x-4.5 surface) as Purchaser and StoreBord use it.
// No billing service is rebuilt: products are offered, every purchase answers unpaid (OnPurchaseFailed),
// restore answers false. Only a test's own call, UnityPurchasing.CompletePurchaseForTest, completes a purchase.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid,
        UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown
    }

    public enum PurchaseProcessingResult { Complete, Pending }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>();
    }

    public interface IAppleExtensions
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IPurchasingModule
    {
    }

    public class ProductDefinition
    {
        public ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }

        public string id { get; private set; }
        public ProductType type { get; private set; }
    }

    public class ProductMetadata
    {
        public ProductMetadata(string priceString, string description)
        {
            localizedPriceString = priceString;
            localizedDescription = description;
        }

        public string localizedPriceString { get; private set; }
        public string localizedDescription { get; private set; }
    }

    public class Product
    {
        internal Product(ProductDefinition definition, ProductMetadata metadata)
        {
            this.definition = definition;
            this.metadata = metadata;
            availableToPurchase = true;
        }

        public ProductDefinition definition { get; private set; }
        public ProductMetadata metadata { get; private set; }
        public bool availableToPurchase { get; private set; }
    }

    public class ProductCollection
    {
        private readonly List<Product> _products = new List<Product>();

        internal void Add(Product product)
        {
            _products.Add(product);
        }

        public Product WithID(string id)
        {
            return _products.Find(p => p.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }

        public Product purchasedProduct { get; private set; }
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        private static readonly StandardPurchasingModule _instance = new StandardPurchasingModule();

        public static StandardPurchasingModule Instance()
        {
            return _instance;
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.RemoveAll(p => p.id == id);
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        private static StandStore _store;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            _store = new StandStore(listener, builder.products);
            // The listener gets OnInitialized synchronously, before Initialize returns, and
            // OnInitializeFailed is never called. Unity IAP answers later, once the store has
            // fetched its products, and may report a failure instead.
            listener.OnInitialized(_store, _store);
        }

        // Test entry only: completes a purchase of productId through the listener last initialized.
        // Nothing in the game or the host calls it. False when nothing is initialized or the id is unknown.
        public static bool CompletePurchaseForTest(string productId)
        {
            Product product = _store == null ? null : _store.products.WithID(productId);
            if (product == null) {
                return false;
            }
            Debug.Log("IAP: purchase " + productId + " completed by a test");
            _store.listener.ProcessPurchase(new PurchaseEventArgs(product));
            return true;
        }

        private class StandStore : IStoreController, IExtensionProvider, IAppleExtensions
        {
            internal readonly IStoreListener listener;
            private readonly ProductCollection _products = new ProductCollection();

            internal StandStore(IStoreListener listener, List<ProductDefinition> definitions)
            {
                this.listener = listener;
                foreach (ProductDefinition d in definitions) {
                    // Every product gets the same price string and a made-up description and is
                    // always available to purchase, whereas Unity IAP fills these in from the
                    // store's product data.
                    _products.Add(new Product(d, new ProductMetadata("$0.99", "Product " + d.id)));
                }
            }

            public ProductCollection products
            {
                get { return _products; }
            }

            public void InitiatePurchase(Product product)
            {
                string id = product == null ? "(none)" : product.definition.id;
                if (product == null || _products.WithID(id) != product || !product.availableToPurchase) {
                    Debug.Log("IAP: purchase " + id + " failed: product unavailable");
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
                    return;
                }
                Debug.Log("IAP: purchase " + id + " (" + product.metadata.localizedPriceString + ") declined: no billing service");
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }

            public T GetExtension<T>()
            {
                return this is T extension ? extension : default(T);
            }

            public void RestoreTransactions(Action<bool> callback)
            {
                Debug.Log("IAP: restore transactions: nothing to restore (no billing service)");
                callback(false);
            }
        }
    }
}
