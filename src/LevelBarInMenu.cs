/*
 * Shows the user's level and progress toward the next level in the menu. It refreshes when user
 * data changes, and when exp rises it plays a plus-exp animation before refreshing. Subscriptions
 * made on enable are removed on disable.
 */
using Evvezo.Utils.MessageBus;
using DG.Tweening;
using UnityEngine;

public class LevelBarInMenu : MonoBehaviour
{
    [SerializeField]
    private UISlider     lvProgress;
    [SerializeField]
    private UILabel      lblLevel;
    [SerializeField]
    private Animator     animPlusExp;
    // Use this for initialization
    void OnEnable()
    {
        SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.ExpIncreased, OnExpIncreased);
        // The Message overload of RefreshInfo is the one subscribed here and removed in OnDisable.
        SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.UserDataChanged, RefreshInfo);

        RefreshInfo();
    }

    private void RefreshInfo(Message msg)
    {
        RefreshInfo();
    }

    void RefreshInfo()
    {
        int level = Evvezo.PianoChallenge.ProfileHelper.Instance.Level;
        int exp = Evvezo.PianoChallenge.ProfileHelper.Instance.TotalExp;
        // Any exception, including a null row for a missing level, leaves the bar and label
        // unchanged.
        try
        {
            ConfigUserLevelItem currentLevelConfig = Evvezo.PianoChallenge.GameManager.Instance.configUserLevel.GetConfigUserByLevel(level);
            int expNeedToNextLv = currentLevelConfig.ExpNeedtoNextLevel;
            if (expNeedToNextLv > 0)
            {
                // Gives progress within the current level. With EXPInTotal 300, a need of 200 and
                // 350 exp, the bar shows 0.25; the value is clamped at 0 but not at 1.
                float value = (exp - currentLevelConfig.EXPInTotal) / (float)expNeedToNextLv;
                value = value < 0 ? 0 : value;
                lvProgress.value = value;
                lblLevel.text = level.ToString();
            }
            else
            {
                lvProgress.value = 0;
                lblLevel.text = level.ToString();
            }
        }
        catch (System.Exception ex)
        {
            
        }
    }

    void OnDisable()
    {
        SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.ExpIncreased, OnExpIncreased);
        SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.UserDataChanged, RefreshInfo);
    }

    void OnExpIncreased(Message msg)
    {
        // msg.data must hold a boxed int.
        int plusExp = (int)msg.data;

        animPlusExp.SetTrigger("default");

        int animatingScore = 0;
        float dTime = 0f;
        // With no exp gained, the tween starts after a 0.5 second delay, so the refresh lands
        // about one second later instead of half a second.
        if (plusExp == 0)
        {
            dTime = 0.5f;
        }
        DOTween.To(()
         => animatingScore, x => animatingScore = x, plusExp, 0.5f)
            .OnUpdate(() =>
            {
            }).SetDelay(dTime)
            .OnComplete(() =>
            {
                animPlusExp.SetTrigger("PlayAnim");
                RefreshInfo();
            }).Play();
    }

    
    // Update is called once per frame
    void Update()
    {
    }
}
