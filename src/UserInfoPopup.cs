/*
 * Profile popup that fills crowns, stars, level, exp progress and the VIP and no-ads badges from
 * the profile on each enable. It starts with the Facebook button, login animation and user name
 * hidden. It listens for login and user data messages while enabled, and a Facebook login shows
 * the animation until the login-finished message hides it.
 */
using UnityEngine;
using System.Collections;
using Evvezo.Utils.MessageBus;
using Evvezo.Utils;
using Evvezo.PianoChallenge;

public class UserInfoPopup : SSController
{
    [SerializeField]
    private UILabel lblUserName;

    [SerializeField]
    private UILabel lblLevel, lblExp, lblCrown, lblStar;

    [SerializeField]
    private UISlider progressBar;
    [SerializeField]
    private UITexture avatar;
    [SerializeField]
    private Texture2D defaultAvatar;
    [SerializeField]
    private GameObject VIPPass;
    [SerializeField]
    private GameObject NoAds;

    [SerializeField]
    private GameObject btnFacebookLogin;
    [SerializeField]
    private GameObject loggingInAnimation;

    public override void OnEnable()
    {

        // The VIP badge shows for either a weekly or a monthly pass; the no-ads badge shows when
        // ads are off.
        VIPPass.SetActive(AdHelper.Instance.isVIPPassWeekEnabled || AdHelper.Instance.isVIPPassMonthEnabled);
        NoAds.SetActive(!AdHelper.Instance.isAdsEnabled);

        this.lblCrown.text = ProfileHelper.Instance.TotalCrowns.ToString();
        this.lblStar.text = ProfileHelper.Instance.TotalStars.ToString();
        int level = ProfileHelper.Instance.Level;
        this.lblLevel.text = level.ToString();
        int totalExp = ProfileHelper.Instance.TotalExp;

        var levelConfig = GameManager.Instance.configUserLevel.GetConfigUserByLevel(level);
        int expNeedtoNextLv = levelConfig.ExpNeedtoNextLevel;
        // For a row with no next-level need, the bar and exp label keep whatever they showed
        // before.
        if (expNeedtoNextLv > 0)
        {
            
            // With EXPInTotal 1000 and a need of 500, 1250 exp gives 0.5 and 250/500. 1600 exp
            // gives 1.2, shown as a full bar with the localized text 275 instead of numbers.
            float value = (totalExp - levelConfig.EXPInTotal) / (float)expNeedtoNextLv;
            value = value < 0 ? 0 : value;
            if (value > 1) {
                lblExp.text = Localization.Get("275");
                value = 1;
            }
            else {
                this.lblExp.text = (totalExp-levelConfig.EXPInTotal).ToString() + "/" + expNeedtoNextLv;
            }
            this.progressBar.value = value;
            
        }

    

        this.btnFacebookLogin   .SetActive(false);
        this.loggingInAnimation .SetActive(false);
        this.lblUserName.gameObject.SetActive(false);
        this.avatar.mainTexture = this.defaultAvatar;

        //hide users name
        lblUserName.text = string.Empty;

        // Paired with the unsubscribes in OnDisable, so each enable adds one subscription per
        // message.
        SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.LoginFinished, OnLoginFinished);
        SingletonMono<MessageBus>.Instance.Subscribe(MessageBusType.UserDataChanged, OnUserDataChanged);

        this.RefreshInstructions();
    }

    public override void OnDisable()
    {
        SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.LoginFinished, OnLoginFinished);
        SingletonMono<MessageBus>.Instance.Unsubscribe(MessageBusType.UserDataChanged, OnUserDataChanged);
    }
    private void RefreshInstructions()
    {
    }
    private void OnUserDataChanged(Message obj)
    {
        this.RefreshInstructions();
        StartCoroutine(this.DownloadFacebookAvatar(1.0f));
    }
    private IEnumerator DownloadFacebookAvatar(float waitingTime)
    {
        yield return new WaitForSeconds(waitingTime);
    }

    public void OnClose()
    {
        // Closes the current scene through the scene manager singleton.
        SingletonMono<SceneManager>.Instance.CloseScene();
    }
    public void OnLoginFacebook()
    {
        // The login button stays hidden after login; only the animation is hidden again when login
        // finishes.
        this.loggingInAnimation .SetActive(true);
        this.btnFacebookLogin   .SetActive(false);
        ProfileHelper.Instance.LoginFacebook();
    }

    private void OnLoginFinished(Message obj)
    {
        AnalyticsHelper.Instance.LogFBLogin();
        this.loggingInAnimation.SetActive(false);
        this.RefreshInstructions();
        StartCoroutine(this.DownloadFacebookAvatar(1.0f));
    }
}
