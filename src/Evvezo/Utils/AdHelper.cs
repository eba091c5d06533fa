/*
 * Puts two ad providers behind one lazily made singleton. The constructor wires every provider's
 * callbacks to shared handlers, and Initialize runs each provider's setup as an MEC coroutine.
 * ShowRewardVideo stores the caller's callbacks in fields that the watched and failed handlers
 * take and clear. VIP passes are 0/1 PlayerPrefs flags; either one turns ads off, interstitials
 * included.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MovementEffects;
using UnityEngine;

namespace Evvezo.Utils
{
    public enum RewardType
    {
        Booster,
        DoubleReward,
        Ruby
    }

    /// <summary>
    /// The ad layer over the two providers, and the VIP passes that turn ads off and unlock the
    /// premium songs.
    /// </summary>
    public class AdHelper
    {
        private const string VIP_PASS_WEEK = "VIP pass week";
        private const string VIP_PASS_MONTH = "VIP pass month";

        private static AdHelper instance;

        private readonly AdsChinese chinese = new AdsChinese();
        private readonly List<AdsProvider> providers;
        private bool chineseInitialized;
        private string advertiseId;
        private Action rewardWatched;
        private Action rewardFailed;

        public static AdHelper Instance
        {
            get
            {
                if (instance == null)
                    instance = new AdHelper();
                return instance;
            }
        }

        private AdHelper()
        {
            // List order sets priority: when both have a video, the first is used.
            providers = new List<AdsProvider> { chinese, new AdsIronSource() };
            foreach (AdsProvider provider in providers)
            {
                // Each lambda captures this copy and so reports its own provider.
                AdsProvider source = provider;
                provider.OnInitialized = () => OnProviderInitialized(source);
                provider.OnInterstitialFailed = () => Development.Log("Ads - " + source.Name() + " interstitial failed");
                provider.OnInterstitialClosed = () => FirebaseHelper.IncreaseInterstitials();
                // Both providers share these handlers, so a result from either settles the one
                // pending request.
                provider.OnRewardVideoWatched = OnRewardVideoWatched;
                provider.OnRewardVideoFailed = OnRewardVideoFailed;
                provider.OnRewardVideoClosed = () => Development.Log("Ads - " + source.Name() + " rewarded video closed");
            }
        }

        /// <summary>
        /// Starts each provider's Initialize; their waits are MEC times, so MEC runs them.
        /// </summary>
        public void Initialize()
        {
            foreach (AdsProvider provider in providers)
                Timing.RunCoroutine(RunOnMec(provider.Initialize()));
        }

        private static IEnumerator<float> RunOnMec(IEnumerator routine)
        {
            while (routine.MoveNext())
                yield return routine.Current is float time ? time : 0f;
        }

        private void OnProviderInitialized(AdsProvider provider)
        {
            // Only the first provider's setup is tracked, for chineseVideoStatus.
            if (provider == chinese)
                chineseInitialized = true;
            Development.Log("Ads - " + provider.Name() + " initialized");
        }

        /// <summary>
        /// -1 until the SDK is initialized, then 1 when it has a video and 0 when it has none.
        /// </summary>
        public int chineseVideoStatus
        {
            get
            {
                if (!chineseInitialized)
                    return -1;
                return chinese.IsRewardVideoAvailable() ? 1 : 0;
            }
        }

        public bool isAdsEnabled
        {
            get { return !isVIPPassWeekEnabled && !isVIPPassMonthEnabled; }
        }

        public static bool CanShowInterstitial()
        {
            // Static shortcut over the singleton; interstitials are allowed exactly when no VIP
            // pass is on.
            return Instance.isAdsEnabled;
        }

        public void SetAdvertiseId(string providerName)
        {
            // Only stored and logged; nothing in this class reads it back.
            advertiseId = providerName;
            Development.Log("Ads - advertising through " + advertiseId);
        }

        /// <summary>
        /// Goes to a provider that has a video; with none, onFailed runs at once. The reward waits
        /// for the provider's answer, and a failure leaves it waiting for a late reward until the
        /// next request.
        /// </summary>
        public void ShowRewardVideo(RewardType type, Action onWatched, Action onFailed = null)
        {
            // A new request replaces any callbacks still pending from an earlier one.
            rewardWatched = onWatched;
            rewardFailed = onFailed;
            AdsProvider provider = providers.Find(p => p.IsRewardVideoAvailable());
            Development.Log("Ads - reward video for " + type + (provider == null ? ": none available" : " from " + provider.Name()));
            // In that case the failure runs synchronously, before this method returns.
            if (provider == null)
                OnRewardVideoFailed();
            else
                provider.ShowRewardVideo();
        }

        private void OnRewardVideoWatched()
        {
            // Read and cleared before the call, so a repeated watched event does not run the
            // action again. The action may also start a new request without its callbacks being
            // wiped afterwards.
            Action watched = rewardWatched;
            rewardWatched = null;
            rewardFailed = null;
            FirebaseHelper.IncreaseRewardedVideos();
            if (watched != null)
                watched();
        }

        private void OnRewardVideoFailed()
        {
            Action failed = rewardFailed;
            rewardFailed = null;
            if (failed != null)
                failed();
        }

        public bool isVIPPassWeekEnabled
        {
            // GetInt gives 0 for an absent key, so a pass never set reads as off.
            get { return PlayerPrefs.GetInt(VIP_PASS_WEEK) == 1; }
        }

        public bool isVIPPassMonthEnabled
        {
            get { return PlayerPrefs.GetInt(VIP_PASS_MONTH) == 1; }
        }

        public void SetVIPPassWeek(bool enabled)
        {
            PlayerPrefs.SetInt(VIP_PASS_WEEK, enabled ? 1 : 0);
            // Saved at once so the flag is written to disk, not only held in memory.
            PlayerPrefs.Save();
        }

        public void SetVIPPassMonth(bool enabled)
        {
            PlayerPrefs.SetInt(VIP_PASS_MONTH, enabled ? 1 : 0);
            PlayerPrefs.Save();
        }
    }
}
