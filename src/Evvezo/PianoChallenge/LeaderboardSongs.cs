/*
 * Defines data types for song leaderboards and tile charts. SongRecord keeps a player's score,
 * crowns and stars and folds them into a single value used for ranking, and SongRecordComparator
 * orders records by that value, highest first. TileData and SongTileData are plain serializable
 * containers for a song's tiles, tempo and note lookups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FullSerializer;
using PianoChallenges;
using Evvezo.PianoChallenge;
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    [Serializable]
    public class SongRecord
    {
        public int index;
        public string userId;
        public string userName;
        public int stars;
        public int crowns;
        public int score;
        public int value;

        public Sprite avatar;

        public SongRecord(string userId, string userName, int crowns, int stars, int score)
        {
            this.userId = userId;
            this.userName = userName;
            Set(score, crowns, stars);
        }

        /// <summary>
        /// The player's own record carries the device id that the game signs in to Parse with.
        /// </summary>
        public bool IsMe
        {
            get
            {
                return userId == SystemHelper.deviceUniqueID;
            }
        }

        public void Set(int score, int crowns, int stars)
        {
            this.crowns = crowns;
            this.stars = stars;
            this.score = score;
            // value is recomputed only here, so changing score, crowns or stars directly leaves it
            // out of date.
            value = CalculateValue(score, crowns, stars);
        }

        public static int CalculateValue(int score, int crowns, int stars)
        {
            // Score weighs most, then crowns, then stars: score 5, crowns 2 and stars 3 give 500 +
            // 20 + 3 = 523.
            return score * 100 + crowns * 10 + stars;
        }
    }

    public class SongRecordComparator : IComparer<SongRecord>
    {
        public int Compare(SongRecord x, SongRecord y)
        {
            // Returns a negative number when x has the larger value, so a sort with this comparer
            // puts x earlier.
            return y.value - x.value;
        }
    }

    [Serializable]
    public class TileData {
        public List<NoteData> notes;
        public TileType type;
        public float soundDelay;
        public float startTime;
        public float startTimeInTicks;
        public int durationInTicks;
        public float duration;
        public int score;
        public int duetNode;
        public TileType subType = TileType.Normal;
    }

    [Serializable]
    public class SongTileData
    {
        public SongDataModel songDataModel;
        public List<TileData> tileList;
        public float BPM;
        public int tickPerQuarterNote;
        public int denominator;
        public Dictionary<NoteData, List<NoteData>> dicNotePlay;
        public Dictionary<int, PTDuetNote> dicDuetNote;
    }
}
