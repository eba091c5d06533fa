/*
 * Sells weekly and monthly VIP passes. While enabled, it shows prices from IAPManager and listens
 * on the message bus for purchase failure, purchase success and restore completion. OnDisable
 * removes the same three subscriptions. A buy tap shows the loading overlay and asks IAPManager to
 * buy. The bus handlers hide the overlay. On success or restore, they pass IAPManager's purchased
 * flag for a VIP package to AdHelper and close the popup. The restore section is shown only on
 * iPhone.
 */
using Evvezo.PianoChallenge;
using UnityEngine;

public class VIPPassPopUp : SSController
{
    [SerializeField] UILabel lbPriceVIPPassWeekly;
    [SerializeField] UILabel lbPriceVIPPassMonthy;

    [SerializeField] GameObject restoreVIPPassSection;

    public void InitUI()
    {
    }

    public override void OnEnable()
    {
        base.OnEnable();
        // Count above 5 guards the fixed indexes 4 and 5 used for the weekly and monthly prices.
        // With fewer entries, the labels keep their current text.
        if (IAPManager.Instance.iap_prices != null && IAPManager.Instance.iap_prices.Count > 5)
        {
            //SetPrice
            lbPriceVIPPassWeekly.text = IAPManager.Instance.iap_prices[4];
            lbPriceVIPPassMonthy.text = IAPManager.Instance.iap_prices[5];
        }
        InitUI();
        // Added on every enable and removed in OnDisable, so each subscription is paired with an
        // unsubscribe.
        SingletonMono<Evvezo.Utils.MessageBus.MessageBus>.Instance.Subscribe(MessageBusType.PurchaseFailed, OnProductPurchasedFailed);
        SingletonMono<Evvezo.Utils.MessageBus.MessageBus>.Instance.Subscribe(MessageBusType.ProductPurchased, OnProductPurchased);
        SingletonMono<Evvezo.Utils.MessageBus.MessageBus>.Instance.Subscribe(MessageBusType.OnCompletedRestoreApple, OncompletedRestore);

        restoreVIPPassSection.SetActive(Application.platform == RuntimePlatform.IPhonePlayer);
    }

    public override void OnDisable()
    {
        base.OnDisable();
        SingletonMono<Evvezo.Utils.MessageBus.MessageBus>.Instance.Unsubscribe(MessageBusType.PurchaseFailed, OnProductPurchasedFailed);
        SingletonMono<Evvezo.Utils.MessageBus.MessageBus>.Instance.Unsubscribe(MessageBusType.ProductPurchased, OnProductPurchased);
        SingletonMono<Evvezo.Utils.MessageBus.MessageBus>.Instance.Unsubscribe(MessageBusType.OnCompletedRestoreApple, OncompletedRestore);
    }

    private void OncompletedRestore(Evvezo.Utils.MessageBus.Message mess)
    {
        SingletonMono<SceneManager>.Instance.SetLoadingVisible(false);

        // mess.data must hold a StorePackage. Package numbers outside the configured iap_values
        // range change nothing, but the popup still closes.
        StorePackage package = (StorePackage)mess.data;
        if ((int)package >= 0 && (int)package < SingletonMono<GameManager>.Instance.GameConfigs.iap_values.Count)
        {
            if (package == StorePackage.VIPPassWeek)
            {
                // The value passed comes from IAPManager's flag, not from the message.
                Evvezo.Utils.AdHelper.Instance.SetVIPPassWeek(IAPManager.Instance.VIPPassWeekPurchased);
            }
            else if (package == StorePackage.VIPPassMonth)
            {
                Evvezo.Utils.AdHelper.Instance.SetVIPPassMonth(IAPManager.Instance.VIPPassMonthPurchased);
            }
        }
        SingletonMono<SceneManager>.Instance.SetLoadingVisible(false);
        ClosePopUp();
    }

    /// <summary>
    /// Follows the same steps as the restore handler. Any purchase announced while the popup is
    /// open closes it, whether it is a VIP pass or not.
    /// </summary>
    private void OnProductPurchased(Evvezo.Utils.MessageBus.Message mess)
    {
        SingletonMono<SceneManager>.Instance.SetLoadingVisible(false);

        StorePackage package = (StorePackage)mess.data;
        if ((int)package >= 0 && (int)package < SingletonMono<GameManager>.Instance.GameConfigs.iap_values.Count)
        {
            if (package == StorePackage.VIPPassWeek)
            {
                Evvezo.Utils.AdHelper.Instance.SetVIPPassWeek(IAPManager.Instance.VIPPassWeekPurchased);
            }
            else if (package == StorePackage.VIPPassMonth)
            {
                Evvezo.Utils.AdHelper.Instance.SetVIPPassMonth(IAPManager.Instance.VIPPassMonthPurchased);
            }
        }
        SingletonMono<SceneManager>.Instance.SetLoadingVisible(false);

        ClosePopUp();
    }

    /// <summary>
    /// Event's not purchaes
    /// </summary>
    private void OnProductPurchasedFailed(Evvezo.Utils.MessageBus.Message mess)
    {
        // Only hides the overlay; the popup stays open.
        SingletonMono<SceneManager>.Instance.SetLoadingVisible(false);
    }

    public void BuyVIPPassWeeklyItem()
    {
        // The overlay stays up until one of the bus handlers hides it.
        SingletonMono<SceneManager>.Instance.SetLoadingVisible(true);
        SingletonMono<IAPManager>.Instance.BuyVIPPassWeekPackage();
    }

    public void BuyVIPPassMonthlyItem()
    {
        SingletonMono<SceneManager>.Instance.SetLoadingVisible(true);
        SingletonMono<IAPManager>.Instance.BuyVIPPassMonthPackage();
    }

    public void RestoreItem()
    {
    }

    public void ClosePopUp()
    {
        SingletonMono<SceneManager>.Instance.CloseScene();
    }

}
