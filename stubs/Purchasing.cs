// Stand-in for Unity IAP (UnityEngine.Purchasing) and the store behind it: a billing service, not
// rebuilt. It answers as the Google Play store would for a player who does not pay: every purchase
// fails. Only a test's own call to StandInStore.PayForTests makes it pay.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum InitializationFailureReason { PurchasingUnavailable }

    public enum PurchaseFailureReason { PaymentDeclined }

    public enum PurchaseProcessingResult { Complete }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension { }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IPurchasingModule { }

    public class StandardPurchasingModule : IPurchasingModule
    {
        static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

        public static StandardPurchasingModule Instance() { return instance; }
    }

    public static class AppleAppStore { public const string Name = "AppleAppStore"; }

    public static class GooglePlay { public const string Name = "GooglePlay"; }

    /// <summary>A product's id in each store.</summary>
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> byStore = new Dictionary<string, string>();

        public void Add(string id, params string[] stores)
        {
            foreach (string store in stores) byStore[store] = id;
        }

        internal string For(string store)
        {
            string id;
            return byStore.TryGetValue(store, out id) ? id : null;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { return byStore.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
        public string storeSpecificId { get; internal set; }
        public ProductType type { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
        public bool availableToPurchase { get; internal set; }
    }

    public class ProductCollection
    {
        internal readonly List<Product> list = new List<Product>();

        public Product WithID(string id) { return list.Find(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; internal set; }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<Product> products = new List<Product>();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }

        /// <summary>
        /// The Google Play id is always chosen, falling back to the generic id when none is given
        /// for that store. Unity IAP chooses the id for the store it is running on.
        /// </summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            ProductDefinition definition = new ProductDefinition { id = id, type = type, storeSpecificId = storeIDs.For(GooglePlay.Name) ?? id };
            products.Add(new Product { definition = definition, availableToPurchase = true });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>Connects to the store stand-in, which offers every product the builder added.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            // OnInitialized is called before Initialize returns, and OnInitializeFailed is never
            // called. Unity IAP initializes asynchronously and can fail.
            StandInStore store = new StandInStore(listener);
            store.products.list.AddRange(builder.products);
            listener.OnInitialized(store, store);
        }

        internal static void Reset() { StandInStore.pays = false; }
    }

    /// <summary>The store: a purchase is declined, as for a player who does not pay.</summary>
    public sealed class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
    {
        internal static bool pays;
        readonly IStoreListener listener;
        internal readonly ProductCollection products = new ProductCollection();

        internal StandInStore(IStoreListener listener) { this.listener = listener; }

        /// <summary>For a test's own call only: from now on the store takes the payment.</summary>
        public static void PayForTests() { pays = true; }

        ProductCollection IStoreController.products { get { return products; } }

        public void InitiatePurchase(Product product)
        {
            // The result of ProcessPurchase is ignored. In Unity IAP, a Pending result keeps the
            // transaction open until it is confirmed.
            if (pays) listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            else listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
        }

        public T GetExtension<T>() where T : IStoreExtension { return this is T extension ? extension : default(T); }

        /// <summary>Nothing was bought, so nothing is restored.</summary>
        public void RestoreTransactions(Action<bool> callback) { callback(true); }
    }
}
