// Stands in for the battle game server behind the Socket.IO connection: in memory, it seats the
// players who join in rooms of four, answers each request's protobuf bytes through the ack and
// pushes the room events ("201" to "209") to the room's sockets, which get them in the next frame.
// Its timers run on the frame loop.
// It holds no players or rooms that no client made. It reads the game's protobuf messages, so the
// programs that hold the game (player/, tests/) build it, not Stubs.csproj.
using System;
using System.Collections.Generic;
using System.Linq;
using Evvezo.PianoChallenge;
using Evvezo.server.protobuf.PC.Dataclass;
using Google.Protobuf;
using MovementEffects;
using UnityEngine;

namespace BestHTTP.SocketIO
{
    public class GameServer : IGameServer
    {
        const int RoomSize = 4;
        const int AutoStartSeconds = 10;
        const int Waiting = 0;
        const int Playing = 1;

        readonly List<DataRoomInfor> rooms = new List<DataRoomInfor>();
        // The signed-in players by their sockets.
        readonly Dictionary<Socket, DataPlayerInfor> players = new Dictionary<Socket, DataPlayerInfor>();
        // When each room starts by itself, in Time.time. Messages compare by value, so these go by reference.
        readonly Dictionary<DataRoomInfor, float> autoStartTimes = new Dictionary<DataRoomInfor, float>(ReferenceEqualityComparer.Instance);
        // The tiles of each player's song, sent when it is ready to play.
        readonly Dictionary<DataPlayerInfor, int> totalNodes = new Dictionary<DataPlayerInfor, int>(ReferenceEqualityComparer.Instance);
        int roomsMade;

        public void OnEmit(Socket socket, string eventName, List<byte[]> attachments, Action<byte[]> ack)
        {
            GeneralRequest request = GeneralRequest.Parser.ParseFrom(attachments[0]);
            var response = new GeneralResponse();
            players.TryGetValue(socket, out DataPlayerInfor player);
            DataRoomInfor room = player == null ? null : RoomOf(player);
            if (request.rq_login != null)
            {
                Close(socket);
                player = new DataPlayerInfor { sid = "sid-" + request.rq_login.user_id, user_id = request.rq_login.user_id, user_name = request.rq_login.user_name };
                players[socket] = player;
                response.rs_login = new RESPONSELogin { sid = player.sid, user_id = player.user_id, user_name = player.user_name };
            }
            else if (request.rq_player_join_room != null && player != null && room == null)
            {
                REQUESTPlayerJoinRoom join = request.rq_player_join_room;
                player.wins = join.wins;
                player.loses = join.loses;
                player.level = join.level;
                room = Seat(player);
                response.rs_player_join_room = new RESPONSEPlayerJoinRoom { room = room };
                TellJoinStatus(room, player);
            }
            else if (room != null)
            {
                Answer(request, player, room);
            }
            ack(response.ToByteArray());
        }

        /// <summary>The socket closed: its player leaves the room and the rest are told.</summary>
        public void OnClose(Socket socket)
        {
            Close(socket);
        }

        void Answer(GeneralRequest request, DataPlayerInfor player, DataRoomInfor room)
        {
            if (request.rq_player_leave_room != null)
                Leave(player, room);
            else if (request.rq_chat_in_room != null)
                Tell(room, "208", new GeneralEmitFromServer { an_sync_room_chat = new ANNOUCERoomChat { room_id = room.room_id, user_chat_sid = player.sid, content = request.rq_chat_in_room.content } });
            else if (request.rq_change_room_to_play != null && room.owner_room_id == player.sid && room.status == Waiting)
                MoveToGameplay(room);
            else if (request.rq_pla_rd_sync_to_play != null)
                Ready(player, room, request.rq_pla_rd_sync_to_play.total_node);
            else if (request.rq_broadcast_behavior != null)
                Sync(player, room, request.rq_broadcast_behavior.sync_data);
        }

        DataRoomInfor RoomOf(DataPlayerInfor player)
        {
            return rooms.FirstOrDefault(room => room.list_player_view.Any(p => ReferenceEquals(p, player)));
        }

        /// <summary>In the open room, or in a new one that the player owns and that starts by itself in time.</summary>
        DataRoomInfor Seat(DataPlayerInfor player)
        {
            DataRoomInfor room = rooms.FirstOrDefault(r => r.status == Waiting && r.list_player_view.Count < RoomSize);
            if (room == null)
            {
                List<SongDataModel> songs = JsonUtility.FromJson<StoreDataModel>(((TextAsset)Resources.Load("StoreData")).text).listAllSongs;
                room = new DataRoomInfor { room_id = "room" + ++roomsMade, owner_room_id = player.sid, song_id = songs[UnityEngine.Random.Range(0, songs.Count)].ID };
                rooms.Add(room);
                autoStartTimes[room] = Time.time + AutoStartSeconds;
                Timing.RunCoroutine(AutoStart(room));
            }
            player.score = 0;
            player.game_status = (int)GameStatus.WAITING;
            player.is_ready = false;
            room.list_player_view.Add(player);
            return room;
        }

        IEnumerator<float> AutoStart(DataRoomInfor room)
        {
            yield return autoStartTimes[room];
            if (room.status == Waiting && rooms.Contains(room))
                MoveToGameplay(room);
        }

        void MoveToGameplay(DataRoomInfor room)
        {
            room.status = Playing;
            Tell(room, "202", new GeneralEmitFromServer { an_room_move_to_gplay = new ANNOUCERoomMoveToGameplay { room_id = room.room_id, room = room } });
        }

        void Ready(DataPlayerInfor player, DataRoomInfor room, int totalNode)
        {
            totalNodes[player] = totalNode;
            player.is_ready = true;
            player.game_status = (int)GameStatus.PLAYING;
            if (room.list_player_view.All(p => p.is_ready))
                Tell(room, "205", new GeneralEmitFromServer { an_room_ready_to_play = new ANNOUCERoomReadyToPlay { room_id = room.room_id, room = room } });
        }

        void Sync(DataPlayerInfor player, DataRoomInfor room, DataSyncContent data)
        {
            player.score = data.score;
            player.perfect = data.perfect;
            player.good = data.good;
            player.bad = data.bad;
            player.game_status = data.game_status;
            Tell(room, "207", new GeneralEmitFromServer { an_sync_behavior_room = new ANNOUCESyncBehaviorToRoom { room_id = room.room_id, new_sync_data = { player } } });
            // A total of 0 was not sent.
            if (totalNodes.TryGetValue(player, out int totalNode) && totalNode > 0 && player.score >= totalNode)
                Finish(room);
            else
                FinishIfAllDied(room);
        }

        /// <summary>When every player in a match has died, the room finishes.</summary>
        void FinishIfAllDied(DataRoomInfor room)
        {
            if (room.list_player_view.All(p => p.game_status == (int)GameStatus.GAME_DIE))
                Finish(room);
        }

        /// <summary>A match finishes with every player's latest score and status, and its room closes.</summary>
        void Finish(DataRoomInfor room)
        {
            if (room.status != Playing)
                return;
            rooms.Remove(room);
            Tell(room, "206", new GeneralEmitFromServer { an_room_finish = new ANNOUCERoomFinish { room_id = room.room_id, room = room } });
        }

        void Close(Socket socket)
        {
            if (!players.TryGetValue(socket, out DataPlayerInfor player))
                return;
            players.Remove(socket);
            DataRoomInfor room = RoomOf(player);
            if (room != null)
                Leave(player, room);
        }

        void Leave(DataPlayerInfor player, DataRoomInfor room)
        {
            room.list_player_view.Remove(player);
            if (room.list_player_view.Count == 0)
            {
                rooms.Remove(room);
                return;
            }
            if (room.owner_room_id == player.sid)
                room.owner_room_id = room.list_player_view[0].sid;
            TellJoinStatus(room);
            FinishIfAllDied(room);
        }

        /// <summary>Tells the room who sits in it and the seconds left until it starts by itself, rounded up.</summary>
        void TellJoinStatus(DataRoomInfor room, DataPlayerInfor leftOut = null)
        {
            room.time_auto_start = (int)Math.Ceiling(autoStartTimes[room] - Time.time);
            Tell(room, "201", new GeneralEmitFromServer { an_room_join_status = new ANNOUCERoomJoinStatus { room_id = room.room_id, room = room } }, leftOut);
        }

        /// <summary>Sends the event to every player in the room but the one left out; it arrives in the next frame.</summary>
        void Tell(DataRoomInfor room, string eventName, GeneralEmitFromServer message, DataPlayerInfor leftOut = null)
        {
            var sockets = players.Where(p => !ReferenceEquals(p.Value, leftOut) && room.list_player_view.Any(q => ReferenceEquals(q, p.Value))).Select(p => p.Key).ToList();
            Timing.RunCoroutine(Deliver(sockets, eventName, message.ToByteArray()));
        }

        static IEnumerator<float> Deliver(List<Socket> sockets, string eventName, byte[] bytes)
        {
            yield return Timing.WaitForSeconds(0f);
            foreach (Socket socket in sockets)
                socket.Push(eventName, bytes);
        }
    }
}
