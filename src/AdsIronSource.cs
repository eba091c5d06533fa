/*
 * Implements AdsProvider with reward videos that always fail and report as unavailable, while
 * tracking interstitial request state in flags. Initialize reports OnInitialized without setting
 * initialized, then after five seconds starts an interstitial request. ShowInterstitial ignores
 * calls while a request or show is flagged, and otherwise starts a request that asks to show
 * afterward.
 */
using System;
using System.Collections;
using Evvezo.Utils;
using MovementEffects;
using UnityEngine;

public class AdsIronSource : AdsProvider {
    public const string NAME = "IronSource";
    const string APP_KEY = "YOUR_IRONSOURCE_APP_KEY";
    const int MAX_INTERSTITIAL_ATTEMPTS = 3;

    bool initialized = false;

    int  nInterstitialAttempts = 0;
    bool showingInterstitial = false;
    bool requestingInterstitial = false;

    public AdsIronSource ()
    {
        try {
        }
        catch (Exception) {
        }
    }

    public override IEnumerator Initialize ()
    {
        Development.Log ("Ads - Initializing " + NAME);

        initialized = false;

        try {
        }
        catch (Exception) {
        }
        finally {
            // In finally, so the initialized callback fires whatever the try block does.
            OnInitialized ();
        }

        yield return Timing.WaitForSeconds(5);
        try {
            RequestInterstitial ();
        }
        catch {}
        yield break;
    }

    public override void OnApplicationPaused (bool isPaused)
    {
    }

    public override void OnEnabled ()
    {
    }

    public override bool IsInterstitialReady () {
        return initialized;
    }

    public override bool IsRewardVideoReady () {
        return initialized;
    }

    public override bool IsRewardVideoAvailable()
    {
        return false;
    }

    public override string Name ()
    {
        return NAME;
    }

    public override void ShowInterstitial ()
    {
        // Either flag blocks a new request, so repeated calls while one is pending do nothing.
        if (showingInterstitial || requestingInterstitial) return;

        RequestInterstitial (true);
    }

    public override void ShowRewardVideo()
    {
        // Reward videos are not offered, so each request reports failure at once.
        OnRewardVideoFailed ();
    }

    void ShowReadyInterstitial()
    {
        if (!AdHelper.CanShowInterstitial())
        {
            OnInterstitialFailed ();
            return;
        }

        showingInterstitial = false;
        try {
        }
        catch (Exception) {
            OnInterstitialFailed ();
        }
    }

    /// <summary>
    /// thenShow is stored in showingInterstitial, which also blocks later ShowInterstitial calls;
    /// the attempt counter restarts at zero for each request.
    /// </summary>
    void RequestInterstitial(bool thenShow = false) {
        showingInterstitial = thenShow;
        nInterstitialAttempts = 0;

        requestingInterstitial = true;
    }
}
