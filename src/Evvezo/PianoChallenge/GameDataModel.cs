/*
 * Plain data holder pairing an integer numStart with a lastPlaySongID string.
 */
using System;
using UnityEngine;

namespace Evvezo.PianoChallenge
{    
    public class GameDataModel
    {        
        public int numStart;
        public String lastPlaySongID;
    }
}
