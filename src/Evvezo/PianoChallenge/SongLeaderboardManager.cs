using System.Collections.Generic;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// Holds the global and friend song leaderboards and drops them when the player's data changes.
    /// </summary>
    public class SongLeaderboardManager : SingletonMono<SongLeaderboardManager>
    {
        public static readonly IComparer<SongRecord> recordComparator = new SongRecordComparator();

        private readonly SongLeaderboardListGlobal globalLeaderboards = new SongLeaderboardListGlobal();
        private readonly SongLeaderboardListFriend friendLeaderboards = new SongLeaderboardListFriend();

        public void OnUserDataChanged()
        {
            globalLeaderboards.OnUserDataChanged();
            friendLeaderboards.OnUserDataChanged();
        }
    }
}
