/*
 * Decides whether the social and in-app-purchase event notices should show by comparing the
 * version last dismissed, kept in PlayerPrefs, with the version in GameManager's game configs. A
 * lazily created singleton loads both stored versions once. Each getter is true while the config
 * version is newer. Setting false saves the config version so the notice stays dismissed in later
 * sessions.
 */
using System;
using Evvezo.PianoChallenge ;
using UnityEngine;


namespace Evvezo
{
    public class EventManager
    {
        const string SOCIAL_EVENT_VERSION = "MPHightlight";
        const string IAP_EVENT_VERSION = "IAP Event Version";

        static EventManager instance;

        public static EventManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EventManager();
                }
                return instance;
            }
        }

        int socialEventVersion;
        int iapEventVersion;

        public bool SocialNotifiable
        {
            get
            {
                return socialEventVersion < GameManager.Instance.GameConfigs.socialEventVersion ;
            }
            set
            {
                // Only saves when a pending notice is dismissed. Either way the cached version
                // takes the config value, so the getter then reads false. Example: stored 2,
                // config 3 gives true; setting false writes 3 and the getter gives false.
                if (!value && SocialNotifiable)
                {
                    PlayerPrefs.SetInt(SOCIAL_EVENT_VERSION, GameManager.Instance.GameConfigs.socialEventVersion);
                    PlayerPrefs.Save();
                }
                socialEventVersion = GameManager.Instance.GameConfigs.socialEventVersion;
            }
        }

        public bool IapNotifiable
        {
            get
            {
                return iapEventVersion < GameManager.Instance.GameConfigs.iapEventVersion;
            }
            set
            {
                if (!value && IapNotifiable)
                {
                    PlayerPrefs.SetInt(IAP_EVENT_VERSION, GameManager.Instance.GameConfigs.iapEventVersion);
                    PlayerPrefs.Save();
                }

                iapEventVersion = GameManager.Instance.GameConfigs.iapEventVersion;
            }
        }

        EventManager()
        {
            // GetInt gives 0 for a missing key, so on first run any config version above 0 shows
            // the notice.
            socialEventVersion = PlayerPrefs.GetInt(SOCIAL_EVENT_VERSION);
            iapEventVersion = PlayerPrefs.GetInt(IAP_EVENT_VERSION);
        }
    }
}
