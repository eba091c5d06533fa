/*
 * Reads per-song best results from the profile's high-score list. GetHighScore returns a field of
 * the first entry whose itemName equals the song id, and the totals sum stars or crowns over every
 * entry.
 */
using System.Collections.Generic;
using System.Linq;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// Reads the best results per song from the profile's high score list.
    /// </summary>
    public class HighScoreManager : SingletonMono<HighScoreManager>
    {
        private static IEnumerable<ScoreItemModel> Scores
        {
            // A null list reads as empty, so lookups and totals give 0 instead of throwing.
            get { return SingletonMono<ProfileHelper>.Instance.ListHighScore ?? new List<ScoreItemModel>(); }
        }

        /// <summary>
        /// 0 for a song never played.
        /// </summary>
        public int GetHighScore(string songId, ScoreType type)
        {
            // The first matching entry wins; a later duplicate for the same song is never read.
            foreach (ScoreItemModel item in Scores)
            {
                if (item.itemName != songId)
                    continue;
                switch (type)
                {
                    case ScoreType.Star:
                        return item.highestStar;
                    case ScoreType.Crown:
                        return item.highestCrown;
                    default:
                        // Any type but Star or Crown gets the score.
                        return item.highestScore;
                }
            }
            return 0;
        }

        public int TotalStars
        {
            get { return Scores.Sum(item => item.highestStar); }
        }

        public int TotalCrowns
        {
            get { return Scores.Sum(item => item.highestCrown); }
        }
    }
}
