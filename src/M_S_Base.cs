using Evvezo.server.protobuf.PC.Dataclass;
using Evvezo.Utils.MessageBus;

/// <summary>
/// A message from the game server; Process announces it on the MessageBus.
/// </summary>
public abstract class M_S_Base
{
    public abstract void Process();
}

/// <summary>
/// A command from the client, by its type code.
/// </summary>
public class M_C_Base
{
    public int type;
}

public class M_S_HasError : M_S_Base
{
    public override void Process()
    {
        MessageBus.Announce(new Message(MessageBusType.Evt_HasError, this));
    }
}

public class M_S_Join_Room_Status : M_S_Base
{
    public string room_id;
    public string extra;
    public RoomServerData room;

    public M_S_Join_Room_Status(GeneralEmitFromServer data)
    {
        ANNOUCERoomJoinStatus status = data.an_room_join_status;
        room_id = status.room_id;
        extra = status.extra;
        room = new RoomServerData(status.room);
    }

    public override void Process()
    {
        MessageBus.Announce(new Message(MessageBusType.Evt_Room_Join_Status, this));
    }
}
