/*
 * Adapts the ASCSDKInterface singleton to the AdsProvider contract and reports outcomes through
 * the base class's Action fields. Initialize calls the SDK's Init, then OnEnabled to install the
 * video callback, and only after both succeed marks the provider initialized. The readiness checks
 * report that flag. Availability and the show methods ask the SDK's own video and interstitial
 * flags. Interstitial shows pass through AdHelper's gate and send an increasing level number to
 * the SDK.
 */
using System;
using System.Collections;
using Evvezo.Utils;
using Evvezo.PianoChallenge;
using MovementEffects;
using UnityEngine;

public class AdsChinese : AdsProvider {
    public const string NAME = "AdsChinese";
    /// <summary>
    /// Set only when Init and OnEnabled both return without throwing; IsInterstitialReady and
    /// IsRewardVideoReady report it.
    /// </summary>
    bool initialized = false;
    bool showingInterstitial = false;
    /// <summary>
    /// Incremented before each interstitial show, so the first show sends "4" to the SDK.
    /// </summary>
    public int level_index = 3;

    public AdsChinese ()
    {
        try {
        }
        catch (Exception) {
        }
    }

    /// <summary>
    /// As a coroutine, none of these steps run until the caller starts iterating it; Debug.LogError
    /// makes the start appear as an error in Unity's console.
    /// </summary>
    public override IEnumerator Initialize ()
    {
        Debug.LogError ("Ads - Initializing AdsChinese");
        Development.Log ("Ads - Initializing " + NAME);
        initialized = false;
        try {
            Development.Log ("Ads - "+NAME+" Init");
            ASCSDKInterface.Instance.Init();
            OnEnabled();
            initialized = true;
            AdHelper.Instance.SetAdvertiseId(NAME);
        }
        catch (Exception) {
        }
        finally {
            // Runs in finally, so OnInitialized fires even when Init throws, and listeners then
            // see initialized still false.
            OnInitialized ();
        }

        // Only delays the coroutine's end by five seconds; initialization has already been
        // reported above.
        yield return Timing.WaitForSeconds(5);
        try {
        }
        catch {}
        yield break;
    }

    public override void OnApplicationPaused (bool isPaused)
    {
    }

    public override void OnEnabled ()
    {
        try {
            // Any status other than SUCCESS counts as a failure; on success the watched, closed
            // and analytics steps run in that order.
            ASCSDKInterface.Instance.OnVideoCallBack = delegate (CallBackStatus status)
            {
                if (status == CallBackStatus.SUCCESS)
                {
                    Development.Log ("Ads - "+NAME+" rewarded video rewarded");
                    OnRewardVideoWatched ();
                    OnRewardVideoClosed ();
                    AnalyticsHelper.Instance.LogEvent (NAME + "_Show");
                }
                else
                {
                    Development.Log("Ads - "+NAME+" rewarded video failed");
                    OnRewardVideoFailed ();
                    AnalyticsHelper.Instance.LogEvent (NAME + "_Show_Failed");
                }
            };

            ASCSDKInterface.Instance.HideBanner();
        }
        catch (Exception) {
        }
    }

    public override bool IsInterstitialReady () {
        return this.initialized;
    }

    public override bool IsRewardVideoReady () {
        return this.initialized;
    }

    public override bool IsRewardVideoAvailable()
    {
        return ASCSDKInterface.Instance.GetVideoFlag();
    }

    public override string Name ()
    {
        return NAME;
    }

    public override void ShowInterstitial ()
    {
        if (showingInterstitial) return;

        // The SDK's flag, not initialized, decides whether anything is shown; when the flag is
        // false nothing is called, not even OnInterstitialFailed.
        if (ASCSDKInterface.Instance.GetIntersFlag())
        {
            showingInterstitial = false;
            ShowReadyInterstitial();
        }
    }

    public override void ShowRewardVideo()
    {
        // A false SDK flag and an exception from ShowVideo both end in OnRewardVideoFailed;
        // results of a started video arrive through the callback installed in OnEnabled.
        if (ASCSDKInterface.Instance.GetVideoFlag())
        {
            try
            {
                ASCSDKInterface.Instance.ShowVideo();
            }
            catch(Exception)
            {
                OnRewardVideoFailed();
            }
        }
        else
        {
            OnRewardVideoFailed();
        }
    }

    void ShowReadyInterstitial()
    {
        // A denied gate reports failure before level_index is touched, so the number only advances
        // for attempted shows.
        if (!AdHelper.CanShowInterstitial())
        {
            OnInterstitialFailed ();
            return;
        }

        showingInterstitial = false;
        try {
            level_index++;
            // Concatenating with the empty string turns level_index into its decimal text, e.g. 4
            // becomes "4".
            ASCSDKInterface.Instance.ShowInters(string.Empty + level_index);
        }
        catch (Exception) {
            OnInterstitialFailed ();
        }
    }
}
