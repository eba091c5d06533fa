using System;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// Lives come back one at a time, each after GameConfigs.lifeRechargeSeconds, counted from the
    /// profile's countdown start.
    /// </summary>
    public class LivesManager
    {
        private static LivesManager instance;

        public static LivesManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new LivesManager();
                return instance;
            }
        }

        /// <summary>
        /// 0 when the lives are full. With no countdown started, it starts now.
        /// </summary>
        public int SecondsUntilFull()
        {
            ProfileHelper profile = SingletonMono<ProfileHelper>.Instance;
            int missing = profile.MaxLife - profile.CurrentLife;
            if (missing <= 0)
                return 0;
            double now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            double start = profile.LastLifeCountdownUnixTimeStamp > 0 ? profile.LastLifeCountdownUnixTimeStamp : now;
            int full = missing * SingletonMono<GameManager>.Instance.GameConfigs.lifeRechargeSeconds;
            return Math.Max(0, full - (int)(now - start));
        }
    }
}
