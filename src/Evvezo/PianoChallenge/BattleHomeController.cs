/*
 * Drives the battle panel of the home screen. On enable it picks a slide-in animation from the
 * previous panel, subscribes to panel changes to play the matching slide-out, and fills the bet
 * and daily-reward labels from game configs. It then shows daily battle progress and the claim
 * button's state. The battle manager's claimable and claimed flags gate the claim button, and
 * claiming disables the button.
 */
using UnityEngine;
using System;

namespace Evvezo.PianoChallenge
{
    public class BattleHomeController : MonoBehaviour
    {
        [SerializeField]
        private UILabel betText;
        [SerializeField]
        private UILabel dailyRewardText;
        [SerializeField]
        private UILabel dailyProgressText;
        [SerializeField]
        private GameObject claimButton;
        [SerializeField]
        private UILabel claimText;
        [SerializeField]
        private UISlider progress;

        public void OnEnable ( )
        {
            var animator = GetComponent<Animator> ( );
            if (SingletonMono<GroupHomeSceneManager>.Instance.lastPanel == GroupHomeSceneType.SettingUI)
            {
                animator.SetTrigger ( "showtoright" );
            }
            else
            {
                animator.SetTrigger ( "showtoleft" );
            }

            // Removing before adding leaves a single subscription even if OnEnable runs twice
            // without OnDisable between.
            SingletonMono<GroupHomeSceneManager>.Instance.onPanelChange -= OnSceneChange;
            SingletonMono<GroupHomeSceneManager>.Instance.onPanelChange += OnSceneChange;

            // The localized templates carry {0} and {1} placeholders that are replaced with config
            // numbers.
            betText.text = Localization.Get ( "297" ).Replace ( "{0}", SingletonMono<GameManager>.Instance.GameConfigs.rubyForOnline.ToString ( ) );
            dailyRewardText.text = Localization.Get ( "300" )
                .Replace ( "{0}", SingletonMono<GameManager>.Instance.GameConfigs.dailyBattlesForReward.ToString ( ) )
                .Replace ( "{1}", SingletonMono<GameManager>.Instance.GameConfigs.dailyBattleRewardAmount.ToString ( ) );

            CheckDailyBattleReward ( );
        }

        private void OnDisable ( )
        {
            SingletonMono<GroupHomeSceneManager>.Instance.onPanelChange -= OnSceneChange;
        }

        public void GotoBattle ( )
        {
            BattleManager.Instance.JoinBattle ( null );
        }

        private void OnSceneChange ( GroupHomeSceneType panel )
        {
            var animator = GetComponent<Animator> ( );
            // Going to settings hides toward the left, mirroring the showtoright entry used when
            // coming back from settings.
            if ( panel == GroupHomeSceneType.SettingUI )
            {
                animator.SetTrigger ( "hidetoleft" );
            }
            else
            {
                animator.SetTrigger ( "hidetoright" );
            }
        }

        void CheckDailyBattleReward ( )
        {
            var current = BattleManager.Instance.TodayBattles;
            var max = SingletonMono<GameManager>.Instance.GameConfigs.dailyBattlesForReward;
            // Progress is capped at the target, so 7 battles against a target of 5 shows 5/5 and
            // hides the slider.
            if (current > max)
                current = max;
            dailyProgressText.text = current + "/" + max;

            var claimableCollider = claimButton.GetComponent<Collider2D> ( );
            // Clickable only while the reward is claimable and not yet taken.
            claimableCollider.enabled = BattleManager.Instance.DailyRewardClaimable && !BattleManager.Instance.DailyRewardClaimed;
            claimText.text = Localization.Get ( BattleManager.Instance.DailyRewardClaimed ? "299" : "pu_daily_claim" );
            progress.gameObject.SetActive ( current < max );
            // The max <= 0 guard avoids dividing by zero, and 2 of 5 battles gives 0.4.
            progress.value = max <= 0 ? 0 : (float)current / max;

        }

        public void ClaimDailyBattleReward ( )
        {
            BattleManager.Instance.ClaimDailyReward ( );
            var claimableCollider = claimButton.GetComponent<Collider2D> ( );
            // Both collider and UIButton are switched off right after claiming, whatever the
            // manager's flags say.
            claimableCollider.enabled = false;
            var btn = claimButton.GetComponent<UIButton> ( );
            btn.enabled = false;
            claimText.text = Localization.Get ( BattleManager.Instance.DailyRewardClaimed ? "299" : "pu_daily_claim" );
        }
    }
}
