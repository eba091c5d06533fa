/*
 * Abstract contract for ad network adapters: a caller assigns the public Action fields, runs
 * Initialize as a coroutine, then uses the show and readiness methods, with results reported back
 * through those Actions.
 */
using System;
using System.Collections;

public abstract class AdsProvider {
    public Action OnInitialized;
    public Action OnInterstitialFailed;
    public Action OnRewardVideoFailed;

    public Action OnInterstitialClosed;
    public Action OnRewardVideoWatched;
    public Action OnRewardVideoClosed;

    public abstract string Name ();
    public abstract IEnumerator Initialize ();
    public abstract void OnApplicationPaused (bool isPaused);
    public abstract void OnEnabled ();

    public abstract void ShowInterstitial ();
    public abstract void ShowRewardVideo ();

    public abstract bool IsInterstitialReady ();
    public abstract bool IsRewardVideoReady ();
    public abstract bool IsRewardVideoAvailable();
}
