/*
 * Plain data holder for two strings, fbID and fbName, with no behaviour.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public class InvitableFriendModel
    {
        public string fbID;
        public string fbName;
    }
}
