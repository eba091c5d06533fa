using UnityEngine;

namespace Evvezo.Utils
{
    /// <summary>
    /// The ad layer and the VIP passes that turn ads off and unlock the premium songs.
    /// </summary>
    public class AdHelper
    {
        private const string VIP_PASS_WEEK = "VIP pass week";
        private const string VIP_PASS_MONTH = "VIP pass month";

        private static AdHelper instance;

        public static AdHelper Instance
        {
            get
            {
                if (instance == null)
                    instance = new AdHelper();
                return instance;
            }
        }

        public bool isVIPPassWeekEnabled
        {
            get { return PlayerPrefs.GetInt(VIP_PASS_WEEK) == 1; }
        }

        public bool isVIPPassMonthEnabled
        {
            get { return PlayerPrefs.GetInt(VIP_PASS_MONTH) == 1; }
        }

        public void SetVIPPassWeek(bool enabled)
        {
            PlayerPrefs.SetInt(VIP_PASS_WEEK, enabled ? 1 : 0);
            PlayerPrefs.Save();
        }

        public void SetVIPPassMonth(bool enabled)
        {
            PlayerPrefs.SetInt(VIP_PASS_MONTH, enabled ? 1 : 0);
            PlayerPrefs.Save();
        }
    }
}
