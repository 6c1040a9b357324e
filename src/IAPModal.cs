/*
 * Button callbacks that forward coin-pack and ad-removal purchases to the IAPManager singleton;
 * NoAdPurchased is set true as soon as BuyRemoveAds returns.
 */
using UnityEngine;

public class IAPModal : MonoBehaviour {

    public static bool NoAdPurchased;

    public void buy500()
    {
        IAPManager.Instance.Buy500Coins();
    }

    public void buy1250()
    {
        IAPManager.Instance.Buy1250Coins();
    }
    public void buy2000()
    {
        IAPManager.Instance.Buy2000Coins();
    }
    public void buy3500()
    {
        IAPManager.Instance.Buy3500Coins();
    }
   
    public void byNoAd()
    {
        IAPManager.Instance.BuyRemoveAds();
        NoAdPurchased = true;
    }

}
