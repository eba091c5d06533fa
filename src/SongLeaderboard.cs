using System;
using System.Collections.Generic;
using Evvezo.PianoChallenge;
using UnityEngine;

/// <summary>
/// Records of friends sorted by value in descending order (crown is having higher weight than star)
/// </summary>
[Serializable]
public class SongLeaderboard
{
    public int myIndex;
    /// <summary>
    /// Starts at creation time, so a new leaderboard waits a full interval before the time rule
    /// allows a sync.
    /// </summary>
    public DateTime lastSyncTime = DateTime.Now;
    public List<SongRecord> records = new List<SongRecord>();
    /// <summary>
    /// Rank of records[0]; a record at index i has rank rank + i.
    /// </summary>
    public int rank = 1;
    public int myRank = 1;
    public int myOldRank = 1;

    /// <summary>
    /// True when the given result beats the top record (not mine), or when the configured interval
    /// has passed.
    /// </summary>
    public bool CanSyncNow(int score, int crowns, int stars)
    {
        // It would be great if we immediately send data to sever (and update leaderboard)
        // when we meet new ranking (different value with score, crown and total stars). 
        // But lets make that feature enabled only when the player has a new score and going to overtake the 1st place.
        // This avoid wasting resource on server when the number of player on leaderboard is huge.
        if (records.Count > 0)
        {
            var currValue = SongRecord.CalculateValue(score, crowns, stars);
            // Only overtaking first place forces an early sync; smaller gains wait for the
            // interval.
            if (!records[0].IsMe && currValue > records[0].value)
            {
                return true;
            }
        }

        // The configured sync interval has passed since last sync
        var maxRequestInterval = GameManager.Instance.GameConfigs.songLeaderboardSyncIntervalMinutes;
        var elapsedSinceLastSync = (DateTime.Now - lastSyncTime).TotalMinutes;
        return elapsedSinceLastSync > maxRequestInterval;
    }

    /// <summary>
    /// Sort records descending by value, update myIndex as well, then calculate my MyRank according to my new index.
    /// </summary>
    public void Sort()
    {
        // Keep the rank from before this sort so MyRankUp can report the change.
        myOldRank = myRank;
        records.Sort(SongLeaderboardManager.recordComparator);

        for (int i = 0; i < records.Count; i++)
        {
            var record = records[i];
            // Stops at the first record marked as mine; if none is, myIndex and myRank keep their
            // previous values.
            if (record.IsMe)
            {
                myIndex = i;
                myRank = rank + i;
                break;
            }
        }
    }

    /// <summary>
    /// Positive when the player moved up: old rank 5, new rank 3 -&gt; 2.
    /// </summary>
    public int MyRankUp
    {
        get { return myOldRank - myRank; }
    }

    public void ResetRankUp()
    {
        myOldRank = myRank;
    }

    public SongRecord RecordBelowMe
    {
        get
        {
            if (records == null) return null;
            if (myIndex + 1 >= records.Count) return null;
            return records[myIndex + 1];
        }
    }

    /// <summary>
    /// Needs at least two records; a list holding a single entry counts as not populated.
    /// </summary>
    public bool Populated
    {
        get { return records != null && records.Count > 1; }
    }
}
