// Stands in for the in-app purchase (billing) service IAPManager: prices come from the game config,
// and no purchase is ever paid.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using UnityEngine;

public class IAPManager : MonoBehaviour
{
    /// <summary>Packages are numbered as the config's iap_prices lists them.</summary>
    const int VIP_PASS_WEEK = 4;
    const int VIP_PASS_MONTH = 5;

    static IAPManager instance;

    /// <summary>The one in the scene, else a new one on an object named "[@IAPManager]".</summary>
    public static IAPManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<IAPManager>();
                if (instance == null)
                    instance = new GameObject("[@IAPManager]").AddComponent<IAPManager>();
            }
            return instance;
        }
    }

    /// <summary>A bought package, announced once the store has been paid.</summary>
    public event Action<int> onPurchased;

    /// <summary>A package the store was not paid for.</summary>
    public event Action<int> onPurchaseFailed;

    List<string> prices;

    /// <summary>The price text of each package, from the config's iap_prices.</summary>
    public List<string> iap_prices
    {
        get
        {
            if (prices == null)
            {
                var config = (TextAsset)Resources.Load("GameConfigs");
                prices = JObject.Parse(config.text)["iap_prices"].ToObject<List<string>>();
            }
            return prices;
        }
    }

    public bool VIPPassWeekPurchased { get; private set; }

    public bool VIPPassMonthPurchased { get; private set; }

    public void BuyVIPPassWeekPackage()
    {
        Buy(VIP_PASS_WEEK);
    }

    public void BuyVIPPassMonthPackage()
    {
        Buy(VIP_PASS_MONTH);
    }

    /// <summary>The billing service is not reachable here, so nothing is ever paid.</summary>
    protected virtual bool Pay(int package)
    {
        return false;
    }

    void Buy(int package)
    {
        if (!Pay(package))
        {
            onPurchaseFailed?.Invoke(package);
            return;
        }
        if (package == VIP_PASS_WEEK)
            VIPPassWeekPurchased = true;
        else if (package == VIP_PASS_MONTH)
            VIPPassMonthPurchased = true;
        onPurchased?.Invoke(package);
    }
}
