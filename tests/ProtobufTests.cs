/*
 * Checks that the generated protobuf messages survive serialization to bytes and parsing back. The
 * first case is a request with a nested chat message; the second is a server emit whose nested
 * room holds a repeated list of players. The second test also compares the whole parsed message
 * with Equals, so any field lost or changed in the round trip fails it.
 */
using Google.Protobuf;
using Evvezo.server.protobuf.PC.Dataclass;
using Xunit;

namespace Game.Tests {

  public class ProtobufTests {

    [Fact]
    public void GeneralRequestCarriesChatThroughBytes() {
      var request = new GeneralRequest { type = 8, rq_chat_in_room = new REQUESTChatInRoom { content = "hello" } };

      var parsed = GeneralRequest.Parser.ParseFrom(request.ToByteArray());

      Assert.Equal(8, parsed.type);
      Assert.Equal("hello", parsed.rq_chat_in_room.content);
    }

    [Fact]
    public void GeneralEmitFromServerCarriesRoomPlayersThroughBytes() {
      var room = new DataRoomInfor { room_id = "r1" };
      // Repeated fields are added to rather than assigned, and they keep their order through the
      // bytes.
      room.list_player_view.Add(new DataPlayerInfor { sid = "a", user_name = "Ann", score = 120 });
      room.list_player_view.Add(new DataPlayerInfor { sid = "b", user_name = "Bo", score = 95 });
      var emit = new GeneralEmitFromServer { an_room_join_status = new ANNOUCERoomJoinStatus { type = 1, room = room } };

      var parsed = GeneralEmitFromServer.Parser.ParseFrom(emit.ToByteArray());

      var players = parsed.an_room_join_status.room.list_player_view;
      Assert.Equal("r1", parsed.an_room_join_status.room.room_id);
      Assert.Equal(2, players.Count);
      Assert.Equal("Ann", players[0].user_name);
      Assert.Equal(95, players[1].score);
      Assert.Equal(emit, parsed);
    }
  }
}
