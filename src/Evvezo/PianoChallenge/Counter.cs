/*
 * Keeps static integer tallies for the current play, keyed by string. A key that was never added
 * reads as 0, Add creates the key on first use, and Clear empties every tally.
 */
using System.Collections.Generic;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// Counts of the current play by key, such as the score.
    /// </summary>
    public static class Counter
    {
        public const string KeyScore = "score";

        private static readonly Dictionary<string, int> quantities = new Dictionary<string, int>();

        public static void Add(string key, int amount)
        {
            // A negative amount lowers the tally.
            quantities[key] = GetQuantity(key) + amount;
        }

        public static int GetQuantity(string key)
        {
            int quantity;
            quantities.TryGetValue(key, out quantity);
            return quantity;
        }

        public static void Clear()
        {
            quantities.Clear();
        }
    }
}
