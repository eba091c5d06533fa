/*
 * Serializable record of an item name with its highest score, star and crown counts.
 */
using System;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    [Serializable]
    public class ScoreItemModel
    {
        public int highestScore;
        public int highestStar;
        public int highestCrown;
        public string itemName;
    }
}
