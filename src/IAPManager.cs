using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Lives across scene loads and takes the shop's purchases to the store. A completed purchase
/// credits its coins, or stores adInt so that no more ads are shown; a declined one gives nothing.
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener
{
    public static IAPManager Instance { get; set; }

    private const string coins500 = "coins500";
    private const string coins1250 = "coins1250";
    private const string coins2000 = "coins2000";
    private const string coins3500 = "coins3500";
    private const string removeAds = "removeads";

    private IStoreController storeController;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        DontDestroyOnLoad(this.gameObject);

        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(coins500, ProductType.Consumable);
        builder.AddProduct(coins1250, ProductType.Consumable);
        builder.AddProduct(coins2000, ProductType.Consumable);
        builder.AddProduct(coins3500, ProductType.Consumable);
        builder.AddProduct(removeAds, ProductType.NonConsumable);
        UnityPurchasing.Initialize(this, builder);
    }

    public void Buy500Coins()
    {
        BuyProduct(coins500);
    }

    public void Buy1250Coins()
    {
        BuyProduct(coins1250);
    }

    public void Buy2000Coins()
    {
        BuyProduct(coins2000);
    }

    public void Buy3500Coins()
    {
        BuyProduct(coins3500);
    }

    public void BuyRemoveAds()
    {
        BuyProduct(removeAds);
    }

    void BuyProduct(string productId)
    {
        if (storeController != null)
        {
            storeController.InitiatePurchase(productId);
        }
        else
        {
            Debug.Log("Purchase of " + productId + " failed: the store is not ready");
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        storeController = controller;
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        string id = args.purchasedProduct.definition.id;
        if (id == coins500)
        {
            AddCoins(500);
        }
        else if (id == coins1250)
        {
            AddCoins(1250);
        }
        else if (id == coins2000)
        {
            AddCoins(2000);
        }
        else if (id == coins3500)
        {
            AddCoins(3500);
        }
        else if (id == removeAds)
        {
            // Setup, MainMenu and the rockets stop showing ads once this key exists.
            PlayerPrefs.SetInt("adInt", 1);
            PlayerPrefs.Save();
        }
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log("Purchase of " + product.definition.id + " failed: " + failureReason);
    }

    void AddCoins(int amount)
    {
        MoneyManager.money += amount;
        PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
        PlayerPrefs.Save();
    }
}
