/*
 * Holds five integer fields: config, store, achievement, localization and configLevel.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public class GameVersionModel
    {
        public int config;
        public int store;
        public int achievement;
        public int localization;
        public int configLevel;
    }
}
