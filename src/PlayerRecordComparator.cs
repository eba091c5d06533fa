/*
 * Orders PlayerRecords by value, highest first, so sorting yields descending leaderboards.
 */
using System.Collections.Generic;

public class PlayerRecordComparator : IComparer<PlayerRecord>
{
    public int Compare(PlayerRecord x, PlayerRecord y)
    {
        return y.value - x.value;
    }
}
