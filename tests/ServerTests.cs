/*
 * Runs the leaderboards and online battles end to end against in-process servers. For the boards,
 * a ParseServer is assigned to ParseClient.Server; for battles, a GameServer is assigned to
 * SocketManager.Server. Board tests play on one device, then switch to a second one with Restart
 * and a fresh persistentDataPath; the server object keeps what the first device sent, and the list
 * is read back through the leaderboard popup. Battle tests open a room from the battle panel and
 * add a second client that logs in and joins with protobuf GeneralRequests over the socket. They
 * record which events that client hears and check the lobby, the match and the result screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BestHTTP.SocketIO;
using Evvezo.PianoChallenge;
using Evvezo.server.protobuf.PC.Dataclass;
using Google.Protobuf;
using Parse;
using ProjectConstants;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The leaderboards with the Parse server's stand-in attached as the player attaches it.</summary>
    public class ServerBoardTests : EngineTest, IDisposable
    {
        public ServerBoardTests()
        {
            // The server is assigned before any sign-out or game start, so every Parse call in the
            // test reaches it.
            ParseClient.Server = new ParseServer();
            ParseUser.LogOutAsync();
        }

        void IDisposable.Dispose()
        {
            // Cleared so later tests do not share this server; EngineTest's Dispose then runs.
            ParseClient.Server = null;
            Dispose();
        }

        /// <summary>The game on another device: its own data, and no one signed in yet.</summary>
        static void OtherDevice()
        {
            Restart();
            // A new temp folder gives the second device empty local data, while ParseClient.Server
            // still holds what the first device sent.
            Application.persistentDataPath = Directory.CreateTempSubdirectory("game-test").FullName;
            ParseUser.LogOutAsync();
            StartGame();
        }

        static List<string> Board()
        {
            GameObject global = LeaderboardTests.Part(LeaderboardTests.OpenPopup(), "globalTab");
            Host.Step();
            foreach (PlayerRecord record in LeaderboardManager.Instance.GlobalLeaderboard.Leaderboard.records)
                record.avatar = Sprite.Create(new Texture2D(2, 2), new Rect(0, 0, 2, 2), Vector3.zero);
            LeaderboardTests.Part(global, "listWrap").GetComponent<UIWrapContent>().WrapContent();
            // Only the first rows, as many as there are records, are returned.
            return LeaderboardTests.Rows(global).Take(LeaderboardManager.Instance.GlobalLeaderboard.Leaderboard.records.Count).ToList();
        }

        [Fact]
        public void ThePlayerBoardHoldsEveryPlayerThatSentItsTotalsRankedByCrowns()
        {
            StartGame();
            // The first and second numbers are summed over songs. Ode's 3 plus twinkle's 1 gives
            // 4, and 9 plus 3 gives 12. A row reads rank, device id, the two sums, and "me" for
            // the current player.
            LeaderboardTests.Best(("ode", 3, 9, 0), ("twinkle", 1, 3, 0));
            string first = SystemHelper.deviceUniqueID;
            Assert.Equal(new[] { "1 " + first + " 4 12 me" }, Board());

            OtherDevice();
            LeaderboardTests.Best(("ode", 3, 2, 0), ("canon", 3, 0, 0));
            // The second device ranks first on 6 crowns (3 + 3) against 4, although its second
            // sum, 2, is below 12.
            Assert.Equal(new[] { "1 " + SystemHelper.deviceUniqueID + " 6 2 me", "2 " + first + " 4 12" }, Board());
        }

        [Fact]
        public void ASongBoardHoldsEachPlayersBestForThatSong()
        {
            StartGame();
            // The last number, 60, is this song's best that the board shows.
            LeaderboardTests.Best(("ode", 1, 3, 60));
            // The first device requests the song's board once before the switch.
            new SongLeaderboardListGlobal().RequestData("ode");
            Host.Step();
            string first = SystemHelper.deviceUniqueID;

            OtherDevice();
            LeaderboardTests.Best(("ode", 0, 2, 40));
            var boards = new SongLeaderboardListGlobal();
            boards.RequestData("ode");
            Host.Step();
            // Both players' bests for ode appear highest first. The first device is listed by its
            // device id and the current player as "me".
            Assert.Equal(new[] { first + " 60", "me 40" }, LeaderboardTests.Records(boards.GetLeaderboard("ode")));
        }
    }

    /// <summary>A battle on the game server's stand-in, attached as the player attaches it.</summary>
    public class ServerBattleTests : BattleTestBase
    {
        /// <summary>
        /// Names of the events the second client received, in the order they arrived.
        /// </summary>
        readonly List<string> heard = new List<string>();
        readonly GameServer gameServer = new GameServer();
        SocketManager bob;

        public ServerBattleTests()
        {
            // Assigned before the match is prepared, so every SocketManager that the game or the
            // test creates talks to this GameServer.
            SocketManager.Server = gameServer;
            MatchTests.PrepareMatch();
        }

        /// <summary>Another player's client on the same server, speaking the protocol itself.</summary>
        void BobJoins()
        {
            bob = new SocketManager(new Uri("http://localhost:3000/socket.io/"), new SocketOptions());
            // Each listed event name is recorded when it reaches the second client. The tests
            // check these names and their order, not their payloads.
            foreach (string e in new[] { "201", "202", "205", "206", "207", "208" })
                bob.Socket.On(e, (socket, packet, args) => heard.Add(e));
            bob.Open();
            // The client logs in, then joins a room; each request is followed by a frame so the
            // room reacts before the next one.
            BobSends(new GeneralRequest { rq_login = new REQUESTLogin { user_id = "UserId_Bob", user_name = "Bob" } });
            BobSends(new GeneralRequest { rq_player_join_room = new REQUESTPlayerJoinRoom() });
        }

        /// <summary>Bob's request, and the frame in which the room hears of it.</summary>
        void BobSends(GeneralRequest request)
        {
            // Requests go out under the single event name "request" as the bytes of a
            // GeneralRequest, with an empty acknowledgement callback.
            bob.Socket.Emit("request", (socket, packet, args) => { }, request.ToByteArray());
            Host.Step();
        }

        /// <summary>From the battle panel's Battle button into a room that the player owns.</summary>
        static MultiPlayerJoinRoomHandler Lobby()
        {
            BattleHomeTests.Panel().GotoBattle();
            Host.Run(0.3f);
            var lobby = Scene<MultiPlayerJoinRoomHandler>("JoinRoom");
            // The first slot's masterIcon must be active, showing that the player owns the room.
            Assert.True(GetField<GameObject>(GetField<List<MutilItemView>>(lobby, "listItemView")[0], "masterIcon").activeSelf);
            return lobby;
        }

        static List<string> Result()
        {
            // Only the active rows of the result list are read, each as name and score joined by a
            // space.
            var rows = GetField<ResultOnlineController>(Scene<OnlMainGameController>("OnlineMainGame"), "result").listItem.Where(r => r.gameObject.activeSelf);
            return rows.Select(r => GetField<UILabel>(r, "lbName").text + " " + GetField<UILabel>(r, "lbScore").text).ToList();
        }

        [Fact]
        public void TheOwnersPlayStartsTheMatchWhoseFinishRanksTheRoom()
        {
            StartGame();
            MultiPlayerJoinRoomHandler lobby = Lobby();
            BobJoins();
            MutilItemView bobsSlot = GetField<List<MutilItemView>>(lobby, "listItemView")[1];
            Assert.Equal("Bob", GetField<UILabel>(bobsSlot, "lbName").text);
            Assert.True(GetField<GameObject>(lobby, "playBtn").activeSelf);
            // A chat from the second client shows the chat object on its slot.
            BobSends(new GeneralRequest { rq_chat_in_room = new REQUESTChatInRoom { content = "e1;" } });
            Assert.True(GetField<GameObject>(bobsSlot, "chat").activeSelf);

            lobby.GoPlayBtnTap();
            Host.Step();
            Assert.Equal(Scenes.OnlineMainGame, SceneManager.Instance.CurrentScene);
            BobSends(new GeneralRequest { rq_pla_rd_sync_to_play = new REQUESTPlayerReadySyncToPlay() });
            Host.Run(4.5f);
            PlayTests.PressTiles(GetField<Gameplay>(Scene<OnlMainGameController>("OnlineMainGame"), "gameplay"), 2);
            Host.Run(3f, 0.05f);
            // The second client reports a score of 5; 2.1 s later the result lists it above the
            // player's 2 points from two tiles.
            BobSends(new GeneralRequest { rq_broadcast_behavior = new REQUESTBroadcastBehavior { sync_data = new DataSyncContent { score = 5, game_status = 2 } } });
            Host.Run(2.1f);
            Assert.Equal(new[] { "Bob 5", AvNetworkManager.Instance.PlayerName + " 2" }, Result());
            // Distinct keeps the first arrival of each event, so this fixes the order in which the
            // second client first heard each one.
            Assert.Equal(new[] { "208", "202", "205", "207", "206" }, heard.Distinct());
        }

        [Fact]
        public void AWholePassWhileTheOtherPlaysOnFinishesTheMatchAndPaysTheWinnerOnce()
        {
            StartGame();
            MultiPlayerJoinRoomHandler lobby = Lobby();
            BobJoins();
            lobby.GoPlayBtnTap();
            Host.Step();
            BobSends(new GeneralRequest { rq_pla_rd_sync_to_play = new REQUESTPlayerReadySyncToPlay { total_node = 100 } });
            Host.Run(4.5f);
            int diamonds = ProfileHelper.Instance.CurrentDiamond;
            Gameplay gameplay = GetField<Gameplay>(Scene<OnlMainGameController>("OnlineMainGame"), "gameplay");
            PlayTests.PressTiles(gameplay, gameplay.GetTotalTiles());
            Host.Step();
            // The frame after the player presses every tile of its level, 206 is the last event
            // the second client heard, even though that client declared 100 notes.
            Assert.Equal("206", heard.Last());
            Host.Run(2.1f);
            var winnerRow = GetField<ResultOnlineController>(Scene<OnlMainGameController>("OnlineMainGame"), "result").listItem[0];
            // The winner's row shows +16 and the balance rises by exactly 16, so the reward is
            // paid once.
            Assert.Equal("+16", GetField<UILabel>(winnerRow, "lbRuby").text);
            Assert.Equal(diamonds + 16, ProfileHelper.Instance.CurrentDiamond);
        }

        [Fact]
        public void ASecondPlayerJoiningLeavesTheCountdownAtTheRoomsOwnStart()
        {
            StartGame();
            MultiPlayerJoinRoomHandler lobby = Lobby();
            Host.Run(3f);
            BobJoins();
            // Joining after 3 s leaves 7 s on the clock: 3 + 7 = 10, so the join does not restart
            // the room's countdown.
            Assert.Equal(7, lobby.getRemainingTime());
            // At 9.5 s the room is still waiting; by 10 s the match has begun.
            Host.Run(6.5f);
            Assert.Equal(Scenes.JoinRoom, SceneManager.Instance.CurrentScene);
            Host.Run(0.5f);
            Assert.Equal(Scenes.OnlineMainGame, SceneManager.Instance.CurrentScene);
            Assert.Equal("202", heard.Last());
        }

        [Fact]
        public void ExitLeavesTheRoomAndARoomStartsByItselfAfterItsTime()
        {
            StartGame();
            MultiPlayerJoinRoomHandler lobby = Lobby();
            BobJoins();
            lobby.GoExitBtnTap();
            Host.Step();
            // After the player leaves, the second client has heard only 201.
            Assert.Equal(new[] { "201" }, heard);
            // Left alone, the second client's room starts by itself within 10 s.
            Host.Run(10f);
            Assert.Equal("202", heard.Last());

            // Bob's room plays, so the player opens a room alone, which starts by itself too.
            Lobby();
            Host.Run(10f);
            Assert.Equal(Scenes.OnlineMainGame, SceneManager.Instance.CurrentScene);
            Host.Run(9f, 0.05f);
            // A match with no tiles pressed ends with the player alone on 0 points.
            Assert.Equal(new[] { AvNetworkManager.Instance.PlayerName + " 0" }, Result());
        }
    }
}
