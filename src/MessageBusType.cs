/// <summary>
/// Kinds of message carried by the MessageBus.
/// </summary>
public enum MessageBusType
{
    UserDataChanged,
    UserDataLinked,
    DiamondChanged,
    LifeChanged,
    BoosterChanged,
    ExpIncreased,
    SongRecordChanged,
    SongUnlocked,
    LanguageChanged,
    LoginFinished,
    FacebookLoggedIn,
    FacebookLoggedOut,
    FriendsLoaded,
    FriendSongLeaderboardLoaded,
    GlobalSongLeaderboardLoaded,
    ProductPurchased,
    PurchaseFailed,
    OnCompletedRestoreApple,
    OnMeDieOnline,
    /// <summary>
    /// M_S_HasError.Process announces this with the message object itself as the payload.
    /// </summary>
    Evt_HasError,
    Evt_Kick_out,
    Evt_Online_Disconnect,
    Evt_Room_Chat,
    Evt_Room_Error_To_Play,
    Evt_Room_Finish,
    /// <summary>
    /// M_S_Join_Room_Status.Process announces this; the payload is that message, with the room id,
    /// extra text and a RoomServerData copy of the room.
    /// </summary>
    Evt_Room_Join_Status,
    Evt_Room_MoveTo_Gameplay,
    Evt_Room_Ready_To_Play,
    Evt_Room_Sync_Status,
    Evt_SyncBehaviorToRoom
}
