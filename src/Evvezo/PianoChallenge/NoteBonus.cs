/*
 * Handles a tap on a bonus tile, sending it to gameplay, playing a diamond effect and logging an
 * achievement.
 */
using UnityEngine;
namespace Evvezo.PianoChallenge
{
    public class NoteBonus : NoteSimple
    {
        public BonusType bonusType;
        public Transform objMove;
        public override void Press(TouchCover touchCover)
        {
            // Clearing isClickable first makes repeat presses no-ops, so each tile counts once.
            if (!this.isClickable) return;
            this.isClickable = false;
            this.isFinish = true;

            Gameplay.instance.ProcessBonusTile(this);

            SingletonMono<DiamondEffectController>.Instance.PlayEffect(this.transform.position);


            this.EffectWhenFinish();

            AchievementHelper.Instance.LogAchievement("pickDiamondInGame", 1);
        }
    }
}
