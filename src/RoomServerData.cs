using System.Collections.Generic;
using Evvezo.server.protobuf.PC.Dataclass;

/// <summary>
/// A battle room as the server describes it.
/// </summary>
public class RoomServerData
{
    public string room_id;
    public string owner_room_id;
    public List<ServerPlayerView> list_player_view = new List<ServerPlayerView>();
    public int song_id;
    public int time_auto_start;
    public long last_update;

    public RoomServerData(DataRoomInfor data)
    {
        room_id = data.room_id;
        owner_room_id = data.owner_room_id;
        song_id = data.song_id;
        time_auto_start = data.time_auto_start;
        last_update = data.last_update;
        foreach (DataPlayerInfor player in data.list_player_view)
            list_player_view.Add(new ServerPlayerView(player));
    }
}

/// <summary>
/// A player in a battle room: who, and how far in the match.
/// </summary>
public class ServerPlayerView
{
    public string sid;
    public string user_id;
    public string user_name;
    public int score;
    public int game_status;
    public bool auto_bot;
    public int wins;
    public int loses;
    public int numberDiamond;

    public ServerPlayerView()
    {
    }

    public ServerPlayerView(DataPlayerInfor data)
    {
        sid = data.sid;
        user_id = data.user_id;
        user_name = data.user_name;
        score = data.score;
        game_status = data.game_status;
        auto_bot = data.auto_bot;
        wins = data.wins;
        loses = data.loses;
        numberDiamond = data.numberDiamond;
    }
}

/// <summary>
/// Highest score first.
/// </summary>
public class ComparePlayerWithScore : IComparer<ServerPlayerView>
{
    public int Compare(ServerPlayerView x, ServerPlayerView y)
    {
        return y.score.CompareTo(x.score);
    }
}

public enum ServerStatusCode
{
    SUCCESS = 0,
    CONNECT_FAIL = -1,
    SERVER_IS_MAINTAIN = -100
}

/// <summary>
/// A player's game_status in a room.
/// </summary>
public enum GameStatus
{
    WAITING = 0,
    PLAYING = 1,
    GAME_DIE = 2
}
