/*
 * Loads the user level table and looks up rows by level, including the highest level reachable
 * from level 1.
 */
using FileHelpers;

/// <summary>
/// Columns map to the public fields below in declaration order; the header line, blank lines and
/// lines starting with // are skipped.
/// </summary>
[DelimitedRecord("\t")]
[IgnoreFirst(1)]
[IgnoreEmptyLines()]
[IgnoreCommentedLines("//")]
public class ConfigUserLevelItem
{
    public int level;
    public int EXPInTotal;
    public int ExpNeedtoNextLevel;
    public int RewardRuby;
    public float MultiExp;

    [FieldIgnored]
    public int maxTurn = 15;
}

public class ConfigUserLevel : GConfigDataTable<ConfigUserLevelItem>
{
    public ConfigUserLevel() : base("ConfigUserLevel") { }

    protected override void OnDataLoaded()
    {
        RebuildIndexField<int>("level");
    }

    public ConfigUserLevelItem GetConfigUserByLevel(int level)
    {
        try
        {
            return FindRecordByIndex<int>("level", level);
        }
        catch (System.Exception ex)
        {
            return null;
        }
    }
    /// <summary>
    /// Walks up from level 1 until a row needs no more exp. For example, needs of 100, 200 and 0
    /// for levels 1 to 3 return 3, and a gap after level 2 returns 2.
    /// </summary>
    public int GetLevelMax()
    {
        int lv = 1;
        var lvConfig = GetConfigUserByLevel(lv);
        while (lvConfig.ExpNeedtoNextLevel > 0)
        {
            lv++;
            lvConfig = GetConfigUserByLevel(lv);
            if (lvConfig == null)
            {
                // The table ended without a top row, so the last row is the top level.
                lv--;
                break;
            }
        }
        return lv;
    }
}
