using System;

namespace Evvezo.Utils
{
    public static class GameUtils
    {
        /// <summary>
        /// The time is in milliseconds since 1970-01-01 UTC, as the server's Java clock gives it.
        /// </summary>
        public static DateTime UnixTimeToDateTime(long unixTime)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(unixTime).LocalDateTime;
        }
    }
}
