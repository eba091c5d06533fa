using System;
using System.Collections.Generic;
using UnityEngine;
using Evvezo.PianoChallenge;

/// <summary>
/// Tier records list sorted by value in descending order
/// WARNING: Not My Tier list
/// </summary>
[Serializable]
public class LeaderboardModel 
{
    /// <summary>
    /// One comparer shared by all instances; it keeps no state.
    /// </summary>
    private static PlayerRecordComparator comparator = new PlayerRecordComparator();    

    public int myIndex;
    /// <summary>
    /// Starts at creation time, so a new model waits a full interval before the time rule allows a
    /// sync.
    /// </summary>
    public DateTime lastSyncTime = DateTime.Now;   
    public List<PlayerRecord> records = new List<PlayerRecord>();
    /// <summary>
    /// Rank of records[0]; a record at index i has rank rank + i.
    /// </summary>
    public int rank = 1;
    private const double MAX_REQUEST_INTERVAL_IN_SECONDS = 60 * 60;
    public int myRank = 1;
    public int myOldRank = 1;

    /// <summary>
    /// True when this player's current value beats the top record (not mine), or when the
    /// configured interval has passed since lastSyncTime.
    /// </summary>
    public bool CanSyncNow
    {
        get
        {
            // It would be great if we immediately send data to sever (and update leaderboard)
            // when we meet new ranking (different value with crowns and total stars). 
            // But lets make that feature enabled only when the player has 10+ total crown and going to overtake the 1st place.
            // This avoid wasting resource on server when the number of player on leaderboard is huge.
            if (records.Count > 0)
            {
                var totalCrowns = HighScoreManager.Instance.TotalCrowns;
                var totalStars = HighScoreManager.Instance.TotalStars;
                var currValue = PlayerRecord.CalculateValue(totalCrowns, totalStars);
                // Only overtaking first place forces an early sync; smaller rank gains wait for
                // the interval.
                if (!records[0].IsMe && currValue > records[0].value)
                {
                    return true;
                }
            }

            // The configured sync interval has passed since last sync
            var maxRequestInterval = GameManager.Instance.GameConfigs.leaderboardSyncIntervalMinutes * 60;
            var elapsedSinceLastSync = (DateTime.Now - lastSyncTime).TotalSeconds;
            return elapsedSinceLastSync > maxRequestInterval;
        }
    }
    
    /// <summary>
    /// Sort records descending by value, update myIndex as well, then calculate my rank.
    /// </summary>
    public void Sort()
    {
        // Keep the rank from before this sort so MyRankUp can report the change.
        myOldRank = myRank;
        records.Sort(comparator);

        for (int i = 0; i < records.Count; i++)
        {
            var record = records[i];
            // Stops at the first record marked as mine; if none is, myIndex and myRank keep their
            // previous values.
            if (record.IsMe)
            {
                myIndex = i;
                // e.g. rank 1 and my index 2 -> myRank 3.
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

    /// <summary>
    /// Makes MyRankUp 0 until the next Sort changes myRank.
    /// </summary>
    public void ResetRankUp()
    {
        myOldRank = myRank;
    }

    public PlayerRecord RecordBelowMe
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
