/*
 * Serializable container for one level: its song data, two NoteData lists, three booster flags,
 * two note lookup dictionaries, BPM, tickPerQuarterNote and denominator; it has no logic, so other
 * code fills and reads every field.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    [Serializable]
    public class LevelDataModel
    {
        public SongDataModel songData;
        public List<NoteData> playbackData;
        public List<NoteData> noteData;

        public bool activeBoosterProtector;
        public bool activeBoosterSlowMotion;
        public bool activeBoosterNistro;
        public Dictionary<NoteData, List<NoteData>> dicNotePlay;
        public Dictionary<int , PTDuetNote> dicDuetNote;
        
        public float BPM;

        public int tickPerQuarterNote;
        public int denominator;
    }
}
