/*
 * Groups a song, a needAttentionAchievement flag, a GAME_PLAY_MODE and a SingleGameplayMode in one
 * object.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public class SessionDataModel
    {
        public SongDataModel song;
        public bool needAttentionAchievement;
        public GAME_PLAY_MODE playMode;
        public SingleGameplayMode singleGameplayMode;
    }
}
