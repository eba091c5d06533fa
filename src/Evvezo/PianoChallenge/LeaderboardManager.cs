namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// Holds the friend and global player leaderboards that the leaderboard popup shows, each
    /// kept in a cache file of its own.
    /// </summary>
    public class LeaderboardManager : Singleton<LeaderboardManager>
    {
        private const string FRIEND_CACHE_NAME = "FriendLeaderboard";
        private const string GLOBAL_CACHE_NAME = "GlobalLeaderboard";

        private readonly LeaderboardController friendLeaderboard = new FriendLeaderboardController(FRIEND_CACHE_NAME);
        private readonly LeaderboardController globalLeaderboard = new GlobalLeaderboardController(GLOBAL_CACHE_NAME);

        public LeaderboardController FriendLeaderboard
        {
            get { return friendLeaderboard; }
        }

        public LeaderboardController GlobalLeaderboard
        {
            get { return globalLeaderboard; }
        }

        /// <summary>
        /// The global board opens from leaderboardCrownsRequired crowns on.
        /// </summary>
        public bool CanViewGlobalLeaderboard
        {
            get
            {
                return SingletonMono<HighScoreManager>.Instance.TotalCrowns >=
                    SingletonMono<GameManager>.Instance.GameConfigs.leaderboardCrownsRequired;
            }
        }
    }
}
