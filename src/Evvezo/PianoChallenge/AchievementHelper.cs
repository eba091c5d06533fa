/*
 * Keeps one shared, lazily created store of named integer counters and a list of
 * unlocked-and-claimed names. LogAchievement adds to a counter and ResetAchievementsWithTag clears
 * by prefix. The dump and restore methods carry both through comma-separated text.
 */
using System.Collections.Generic;
using System.Linq;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// Counts achievement properties by name. An achievement's tag is the start of its property
    /// name, so "daily" covers "dailyPlays". The dumps are "name:value" and name lists, comma
    /// separated, as the profile saves them.
    /// </summary>
    public class AchievementHelper
    {
        private static AchievementHelper instance;

        private readonly Dictionary<string, int> properties = new Dictionary<string, int>();
        private readonly List<string> unlockedAndClaimed = new List<string>();

        public static AchievementHelper Instance
        {
            get
            {
                if (instance == null)
                    instance = new AchievementHelper();
                return instance;
            }
        }

        public void LogAchievement(string name, int value = 1)
        {
            int current;
            // A missing name leaves current at 0, so the first log of a name with the default
            // value stores 1.
            properties.TryGetValue(name, out current);
            properties[name] = current + value;
        }

        public void ResetAchievementsWithTag(string tag)
        {
            // ToList copies the matching keys first, because writing to the dictionary while
            // enumerating its keys would throw; zeroed counters keep their keys and still appear
            // in the dump.
            foreach (string name in properties.Keys.Where(key => key.StartsWith(tag)).ToList())
                properties[name] = 0;
            unlockedAndClaimed.RemoveAll(name => name.StartsWith(tag));
        }

        public string DumpCurrentProperties()
        {
            return string.Join(",", properties.Select(pair => pair.Key + ":" + pair.Value));
        }

        public string DumpUnlockedAndClaimedAchievements()
        {
            return string.Join(",", unlockedAndClaimed);
        }

        public void RestoreAchievementDataFromDump(string properties, string unlockedAndClaimed)
        {
            this.properties.Clear();
            // Empty entries are dropped, so an empty dump restores no counters; every other item
            // must be "name:value" with an int value.
            foreach (string item in properties.Split(',', System.StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = item.Split(':');
                this.properties[pair[0]] = int.Parse(pair[1]);
            }
            this.unlockedAndClaimed.Clear();
            this.unlockedAndClaimed.AddRange(unlockedAndClaimed.Split(',', System.StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
