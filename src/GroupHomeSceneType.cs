/// <summary>
/// The panels of the home scene.
/// </summary>
public enum GroupHomeSceneType
{
    None,
    SongList,
    BattleHome,
    SettingUI
}
