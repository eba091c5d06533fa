/*
 * Shows one day of the daily reward popup. InitUI sets the day number and turns on exactly one of
 * the claimed, claimable and locked markers. The two write-only reward properties write their
 * amounts as "x" and the number.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public enum DailyRewardType
    {
        Claimed,
        Claimable,
        Unclaimable
    }

    /// <summary>
    /// One day of the daily reward popup: its day, rewards and whether it is claimed, claimable or
    /// still locked.
    /// </summary>
    public class DailyRewardItemView : MonoBehaviour
    {
        [SerializeField]
        private UILabel dayLabel;
        [SerializeField]
        private UILabel diamondLabel;
        [SerializeField]
        private UILabel liveLabel;
        [SerializeField]
        private GameObject claimed;
        [SerializeField]
        private GameObject claimable;
        [SerializeField]
        private GameObject locked;

        public int diamondReward
        {
            set { diamondLabel.text = "x" + value; }
        }

        public int liveReward
        {
            set
            {
                liveLabel.text = "x" + value;
                // A day with 0 or fewer lives hides the lives label, while the diamond label is
                // always shown.
                liveLabel.gameObject.SetActive(value > 0);
            }
        }

        public void InitUI(DailyRewardType type, int dayIndex)
        {
            // dayIndex is zero-based, so index 0 shows "1".
            dayLabel.text = (dayIndex + 1).ToString();
            claimed.SetActive(type == DailyRewardType.Claimed);
            claimable.SetActive(type == DailyRewardType.Claimable);
            locked.SetActive(type == DailyRewardType.Unclaimable);
        }
    }
}
