namespace Evvezo.PianoChallenge
{
    public enum ScoreType
    {
        Score,
        Star,
        Crown
    }

    public enum SongItemType
    {
        Normal,
        Hot,
        New
    }

    /// <summary>
    /// The values index GameConfigs.boosterUnlockLevel.
    /// </summary>
    public enum BoosterType
    {
        PROTECTOR = 0,
        SLOWMOTION = 1,
        NISTRO = 2,
        NONE = 3
    }

    public enum GAME_PLAY_MODE
    {
        NORMAL,
        ONLINE
    }

    public enum SingleGameplayMode
    {
        NORMAL,
        LISTEN,
        PRACTICE
    }

    public enum TileType
    {
        Normal
    }

    /// <summary>
    /// The VIP pass products, numbered as GameConfigs.iap_values and the billing prices list the
    /// store's products.
    /// </summary>
    public enum StorePackage
    {
        VIPPassWeek = 4,
        VIPPassMonth = 5
    }

    /// <summary>
    /// A duet note of a level; only named by the level data's duet dictionaries.
    /// </summary>
    public class PTDuetNote
    {
    }
}
