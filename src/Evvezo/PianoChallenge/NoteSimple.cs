using System.Collections.Generic;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public enum BonusType
    {
        OneDiamond,
        TwoDiamonds,
        ThreeDiamonds
    }

    /// <summary>
    /// A tile: one group of notes that start together. It can be pressed once it is on screen and
    /// is the next tile to play.
    /// </summary>
    public class NoteSimple : MonoBehaviour
    {
        public bool isClickable;
        public bool isFinish;

        /// <summary>
        /// When the tile's notes start, in song seconds, and the notes it plays.
        /// </summary>
        internal float time;
        internal List<NoteData> notes;

        public virtual void Press(TouchCover touchCover)
        {
            if (!isClickable)
                return;
            isClickable = false;
            isFinish = true;
            Gameplay.instance.OnTilePressed(this);
            EffectWhenFinish();
        }

        /// <summary>
        /// A finished tile leaves the screen.
        /// </summary>
        public void EffectWhenFinish()
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The tile that starts the song, and resumes it after a continue.
    /// </summary>
    public class NoteStart : NoteSimple
    {
        public override void Press(TouchCover touchCover)
        {
            if (!isClickable)
                return;
            isClickable = false;
            Gameplay.instance.StartPlaying();
        }

        public void SetStartNoteClickable(bool clickable)
        {
            isClickable = clickable;
        }
    }
}
