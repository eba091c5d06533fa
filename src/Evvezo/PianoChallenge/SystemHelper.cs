/*
 * Gives the device one lasting id: the first read makes a GUID of 32 hex digits and saves it to
 * PlayerPrefs at once, and later reads return it.
 */
using System;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public static class SystemHelper
    {
        private const string DEVICE_ID = "DeviceUniqueID";

        /// <summary>
        /// Made once on this device and kept in PlayerPrefs.
        /// </summary>
        public static string deviceUniqueID
        {
            get
            {
                string id = PlayerPrefs.GetString(DEVICE_ID);
                // GetString yields an empty string for an absent key.
                if (string.IsNullOrEmpty(id))
                {
                    id = Guid.NewGuid().ToString("N");
                    PlayerPrefs.SetString(DEVICE_ID, id);
                    PlayerPrefs.Save();
                }
                return id;
            }
        }
    }
}
