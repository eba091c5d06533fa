/*
 * Builds the level from a song's MIDI, caches it on Gameplay and raises OnLevelLoaded. OnReady
 * later clears MovingToGameplay and calls Gameplay.Prepare, so it belongs after LoadLevel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// Turns a song's MIDI file into the level Gameplay plays: one tile for each group of notes
    /// that start on the same tick.
    /// </summary>
    public class LevelLoader : MonoBehaviour
    {
        public event Action OnLevelLoaded;

        /// <summary>
        /// True from a loaded level until OnReady hands it to Gameplay.
        /// </summary>
        public bool MovingToGameplay { get; private set; }

        public void LoadLevel(SongDataModel song)
        {
            MidiData midi = new MidiData();
            MidiParser.ParseNotesData(SongManager.LoadSongData(song), ref midi);

            ProfileHelper profile = SingletonMono<ProfileHelper>.Instance;
            LevelDataModel level = new LevelDataModel();
            level.songData = song;
            level.BPM = midi.beatsPerMinute;
            level.tickPerQuarterNote = (int)midi.deltaTickPerQuarterNote;
            level.denominator = midi.denominator;
            // A booster counts as active when the profile holds at least one; none are spent here.
            level.activeBoosterProtector = profile.BoosterProtector > 0;
            level.activeBoosterSlowMotion = profile.BoosterSlowMotion > 0;
            level.activeBoosterNistro = profile.BoosterNistro > 0;
            // Notes from all tracks are merged and sorted by start tick. OrderBy is stable, so
            // notes on one tick keep their track order.
            level.playbackData = midi.notesData.Values.SelectMany(notes => notes).OrderBy(note => note.tickAppear).ToList();
            level.noteData = new List<NoteData>();
            level.dicNotePlay = new Dictionary<NoteData, List<NoteData>>();
            foreach (IGrouping<int, NoteData> group in level.playbackData.GroupBy(note => note.tickAppear))
            {
                level.noteData.Add(group.First());
                // Each tile is keyed by its group's first note. For example, notes at ticks 0, 0
                // and 480 give two tiles, and the first one plays both tick-0 notes.
                level.dicNotePlay[group.First()] = group.ToList();
            }

            // Cached before the event fires, so listeners find the level ready.
            Gameplay.instance.CachedLevelData = level;
            MovingToGameplay = true;
            if (OnLevelLoaded != null)
                OnLevelLoaded();
        }

        public void OnReady()
        {
            MovingToGameplay = false;
            Gameplay.instance.Prepare();
        }
    }
}
