/*
 * Offers one booster for a rewarded video during a game. OnSet picks the booster from the data and
 * shows its text and sprite. The buy tap logs analytics and requests the video. Its completion
 * callback adds three of that booster to the profile, marks it active in the cached level data,
 * announces BoosterChanged and closes the popup. While the popup is enabled, the start note can't
 * be clicked.
 */
using Evvezo.Utils;
using Evvezo.Utils.MessageBus;
using UnityEngine;
using MovementEffects;

namespace Evvezo.PianoChallenge
{
    public class VideoBoosterPopup : SSController
    {
        [SerializeField] UISprite boosterSprite;
        [SerializeField] UILabel boosterContent;
        BoosterType boosterType;

        public override void OnSet(object data)
        {
            // Data that isn't a BoosterType keeps the previous boosterType, or the enum's default
            // on first use.
            if(data is BoosterType)
                boosterType = (BoosterType)data;
            
            // Any other enum value leaves the label and sprite unchanged, but it is still logged.
            switch (boosterType)
            {
                case BoosterType.PROTECTOR:
                    boosterContent.text = Localization.Get("LW_PROTECTOR_POP_UP_REVIVAL");
                    boosterSprite.spriteName = "booster_protector";
                    break;
                case BoosterType.SLOWMOTION:
                    boosterContent.text = Localization.Get("LW_POP_UP_SLOW_MOTION_DESCRIPTION");
                    boosterSprite.spriteName = "booster_slowmotion";

                    break;
                case BoosterType.NISTRO:
                    boosterContent.text = Localization.Get("LW_POP_UP_FIRE_BOOST_DESCRIPTION");
                    boosterSprite.spriteName = "booster_nistro";
                    break;
            }
            AnalyticsHelper.Instance.LogBoosterPopupOpen(boosterType);
        }

        public override void OnEnableFS()
        {
            base.OnEnableFS();
        }

        public override void OnEnable()
        {
            // Blocks clicks on the start note while the popup is open. OnDisable re-enables it, so
            // the two calls must stay paired.
            Gameplay.instance.noteStart.SetStartNoteClickable(false);
            base.OnEnable();
        }

        public override void OnDisable()
        {
            Gameplay.instance.noteStart.SetStartNoteClickable(true);
            base.OnDisable();
        }

        public void CloseThisPopUp()
        {
            SceneManager.Instance.CloseScene();
        }

        public void OnVideoBuyBoosterClick()
        {
            AnalyticsHelper.Instance.LogRewardVideoButtonClicked("Buy Booster");
            AnalyticsHelper.Instance.LogBoosterBuy(boosterType, "Ingame Popup");
            // Nothing is granted here. The reward is applied in OnWatchVideoBooster, which the ad
            // helper calls.
            AdHelper.Instance.ShowRewardVideo(RewardType.Booster, OnWatchVideoBooster, null);
        }

        void OnWatchVideoBooster()
        {
            switch (boosterType)
            {
                case BoosterType.PROTECTOR:
                    // Each branch adds 3 to the stored count and activates the booster for the
                    // current level, e.g. 2 protectors become 5.
                    ProfileHelper.Instance.BoosterProtector += 3;
                    Gameplay.instance.CachedLevelData.activeBoosterProtector = true;
                    break;
                case BoosterType.SLOWMOTION:
                    ProfileHelper.Instance.BoosterSlowMotion += 3;
                    Gameplay.instance.CachedLevelData.activeBoosterSlowMotion = true;
                    break;
                case BoosterType.NISTRO:
                    ProfileHelper.Instance.BoosterNistro += 3;
                    Gameplay.instance.CachedLevelData.activeBoosterNistro = true;
                    break;
            }
            // Announced after the counts change, so subscribers see the new values.
            MessageBus.Announce(new Message(MessageBusType.BoosterChanged));
            CloseThisPopUp();
        }
    }

}
