// Stand-in for Unity's in-app purchasing service (UnityEngine.Purchasing), which is not rebuilt:
// only the members that IAPManager calls. Its store answers as for an unpaid purchase: it prints
// the refusal and reports every purchase as declined.
using System;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum PurchaseFailureReason { PaymentDeclined }

    public interface IPurchasingModule { }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public class ProductDefinition
    {
        public string id { get; }

        public ProductDefinition(string id) => this.id = id;
    }

    public class Product
    {
        public ProductDefinition definition { get; }

        public Product(ProductDefinition definition) => this.definition = definition;
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }

        public PurchaseEventArgs(Product purchasedProduct) => this.purchasedProduct = purchasedProduct;
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        public static ConfigurationBuilder Instance(IPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type) => this;
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            listener.OnInitialized(new DecliningStore(listener), null);
        }

        class DecliningStore : IStoreController
        {
            readonly IStoreListener listener;

            public DecliningStore(IStoreListener listener) => this.listener = listener;

            public void InitiatePurchase(string productId)
            {
                Console.WriteLine("store: purchase of " + productId + " declined");
                listener.OnPurchaseFailed(new Product(new ProductDefinition(productId)), PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
