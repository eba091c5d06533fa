/*
 * Plain holder for a player's name, crown and star totals, avatar link and loaded avatar sprite.
 */
using UnityEngine;
using Evvezo.PianoChallenge;
using Evvezo.Utils;

namespace Evvezo.PianoChallenge
{
    public class UserCollectGrownModel
    {
        public string fbId;
        public string userName;
        public int totalCrown;
        public int totalStar;
        public string linkAvatar;
        public Sprite avatar;
    }
}
