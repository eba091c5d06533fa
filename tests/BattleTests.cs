/*
 * Checks the battle mode end to end against BattleServer, which answers each socket request with a
 * protobuf GeneralResponse and pushes room events on demand. BattleTestBase installs that server
 * and gives the lobby its four slots before each check, and JoinRoom brings the game into a room.
 * The checks then change server.Room and push numbered events, and they assert what the client
 * sends back, the screens it opens and the diamonds, battles and ratings it keeps. BattleHomeTests
 * covers the daily battle reward on its own, and ProtocolTests checks that each server event
 * reaches the message bus and that events for other rooms are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BestHTTP.SocketIO;
using Evvezo.PianoChallenge;
using Evvezo.Utils.MessageBus;
using Evvezo.server.protobuf.PC.Dataclass;
using Google.Protobuf;
using ProjectConstants;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The game server, played by the checks: it logs players in under a session made from their id,
    /// seats them in its room with its other players, and answers every other request with its code.
    /// </summary>
    public class BattleServer : IGameServer
    {
        /// <summary>
        /// Every request the client sends, in the order it arrived, so the checks can read the
        /// latest one with Last().
        /// </summary>
        public readonly List<GeneralRequest> Requests = new List<GeneralRequest>();
        /// <summary>
        /// The single room every join is seated in. Responses hand out this object itself, so when
        /// a check edits it, the next push carries the edit.
        /// </summary>
        public readonly DataRoomInfor Room = new DataRoomInfor { room_id = "room1", song_id = 2, time_auto_start = 10 };
        /// <summary>
        /// The result code that login responses carry. It is zero unless a check sets a refusal
        /// code before joining.
        /// </summary>
        public int LoginCode;
        /// <summary>
        /// The socket of the latest request. Push writes to it, so Push can only be used after the
        /// client has sent at least one request.
        /// </summary>
        public Socket Socket;

        /// <summary>
        /// Seats each named player under session "s-" plus the name and makes the first of them the
        /// room owner.
        /// </summary>
        public BattleServer(params string[] others)
        {
            foreach (string name in others)
                Room.list_player_view.Add(new DataPlayerInfor { sid = "s-" + name, user_id = "UserId_" + name, user_name = name });
            // With no other players the owner is left empty, so the first login to arrive takes
            // ownership.
            Room.owner_room_id = others.Length > 0 ? "s-" + others[0] : "";
        }

        /// <summary>
        /// Handles every client emit: decodes the request, records it, answers through the ack, and
        /// for a chat request echoes the chat back to the room.
        /// </summary>
        public void OnEmit(Socket socket, string eventName, List<byte[]> attachments, Action<byte[]> ack)
        {
            Socket = socket;
            // Only the first attachment is read; it holds the serialized GeneralRequest.
            GeneralRequest request = GeneralRequest.Parser.ParseFrom(attachments[0]);
            Requests.Add(request);
            var response = new GeneralResponse();
            if (request.rq_login != null)
            {
                response.result_code = LoginCode;
                // The session id is built from the user id, for example user "UserId_x" gets sid
                // "s-UserId_x". The Me helper in MatchTests finds the player by this value.
                response.rs_login = new RESPONSELogin { sid = "s-" + request.rq_login.user_id, user_id = request.rq_login.user_id, user_name = request.rq_login.user_name };
                // A repeated login by the same user does not add a second seat.
                if (!Room.list_player_view.Any(p => p.sid == response.rs_login.sid))
                    Room.list_player_view.Add(new DataPlayerInfor { sid = response.rs_login.sid, user_id = request.rq_login.user_id, user_name = request.rq_login.user_name });
                if (Room.owner_room_id == "")
                    Room.owner_room_id = response.rs_login.sid;
            }
            else if (request.rq_player_join_room != null)
            {
                // Every request that is neither a login nor a join gets an empty response, with
                // result code zero.
                response.rs_player_join_room = new RESPONSEPlayerJoinRoom { room = Room };
            }
            // The ack goes out before the chat echo, so the client has its response before the
            // room event arrives.
            ack(response.ToByteArray());
            // The echo names the local player as sender, and it uses the room's own id, so the
            // client keeps it.
            if (request.rq_chat_in_room != null)
                Push("208", new GeneralEmitFromServer { an_sync_room_chat = new ANNOUCERoomChat { room_id = Room.room_id, user_chat_sid = AvNetworkManager.Instance.SID, content = request.rq_chat_in_room.content } });
        }

        /// <summary>
        /// Sends a server event to the client under the given event name, such as "201" or "208".
        /// </summary>
        public void Push(string eventName, GeneralEmitFromServer message)
        {
            Socket.Push(eventName, message.ToByteArray());
        }
    }

    /// <summary>
    /// Base for the battle checks. It wires the fake server and the lobby and slot views that the
    /// UI reads.
    /// </summary>
    public class BattleTestBase : EngineTest
    {
        protected readonly BattleServer server;

        /// <summary>
        /// The names passed in are the players already seated in the room before the local player
        /// joins.
        /// </summary>
        protected BattleTestBase(params string[] others)
        {
            server = new BattleServer(others);
            // Each check uses its own BattleServer, so requests and room state start fresh.
            SocketManager.Server = server;
            // Key "183" takes a diamond count; TooFewDiamondsOpenNoRoom expects it shown as "You
            // need 10 diamonds".
            Localization.Set("English", new Dictionary<string, string> { { "183", "You need {0} diamonds" } });
            // Gives each lobby four slot views, "slot0" to "slot3", as children in its
            // listItemView field.
            Host.Prepare<MultiPlayerJoinRoomHandler>(lobby => SetField(lobby, "listItemView", Enumerable.Range(0, 4).Select(i => Child<MutilItemView>(lobby, "slot" + i)).ToList()));
            // Each slot also gets the grid, sprite and button components that its view reads.
            Host.Prepare<MutilItemView>(slot =>
            {
                GetField<GameObject>(slot, "gridObj").AddComponent<UIGrid>();
                GetField<GameObject>(slot, "iconChat").AddComponent<UISprite>();
                GetField<GameObject>(slot, "iconChat").AddComponent<UIButton>();
            });
        }

        /// <summary>
        /// Creates a new object holding a T component and parents it under the given component, so
        /// that transform lookups by name find it.
        /// </summary>
        protected static T Child<T>(Component parent, string name) where T : Component
        {
            T child = new GameObject(name).AddComponent<T>();
            child.transform.SetParent(parent.transform);
            return child;
        }

        /// <summary>From the battle panel into a room, with the lobby's first wait over.</summary>
        protected MultiPlayerJoinRoomHandler JoinRoom()
        {
            // The steps run in order: start the game, ask to join, and let 0.3 seconds pass before
            // reading the lobby scene.
            StartGame();
            BattleManager.Instance.JoinBattle();
            Host.Run(0.3f);
            return Scene<MultiPlayerJoinRoomHandler>("JoinRoom");
        }

        /// <summary>
        /// Reads the data of the "MessageInviteFriends" box as a MessageBoxDataModel. The error and
        /// match checks read their message keys and button actions from it.
        /// </summary>
        protected static MessageBoxDataModel Message()
        {
            return (MessageBoxDataModel)Scene<SSController>("MessageInviteFriends").Data;
        }
    }

    /// <summary>
    /// Checks the daily battle reward on the battle home panel, including how it carries across a
    /// restart and a change of day.
    /// </summary>
    public class BattleHomeTests : EngineTest
    {
        /// <summary>
        /// Gives the panel the Animator and claim-button components it needs, then creates it.
        /// </summary>
        internal static BattleHomeController Panel()
        {
            Host.Prepare<BattleHomeController>(panel =>
            {
                panel.gameObject.AddComponent<Animator>();
                GetField<GameObject>(panel, "claimButton").AddComponent<Collider2D>();
                GetField<GameObject>(panel, "claimButton").AddComponent<UIButton>();
            });
            return new GameObject("battle").AddComponent<BattleHomeController>();
        }

        [Fact]
        public void TodaysBattlesUnlockTheRewardOnceAndANewDayStartsOver()
        {
            StartGame();
            BattleManager.Instance.OnBattlePlayed();
            BattleHomeController panel = Panel();
            // One battle played shows "1/3", and the claim collider stays off until three are
            // reached.
            Assert.Equal("1/3", GetField<UILabel>(panel, "dailyProgressText").text);
            Collider2D claim = GetField<GameObject>(panel, "claimButton").GetComponent<Collider2D>();
            Assert.False(claim.enabled);

            for (int i = 0; i < 3; i++)
                BattleManager.Instance.OnBattlePlayed();
            // The panel is hidden and shown again before the label is read, and the check expects
            // it to show the new count then.
            panel.gameObject.SetActive(false);
            panel.gameObject.SetActive(true);
            // Four battles played still read "3/3".
            Assert.Equal("3/3", GetField<UILabel>(panel, "dailyProgressText").text);
            Assert.True(claim.enabled);
            Assert.False(GetField<UISlider>(panel, "progress").gameObject.activeSelf);
            // The second claim does not pay again: the balance ends at 40, and the claim collider
            // is off.
            panel.ClaimDailyBattleReward();
            panel.ClaimDailyBattleReward();
            Assert.Equal(40, ProfileHelper.Instance.CurrentDiamond);
            Assert.False(claim.enabled);

            // Pausing comes before the restart so that the restart finds the claim kept.
            Host.Pause(true);
            Restart();
            StartGame();
            Assert.True(BattleManager.Instance.DailyRewardClaimed);
            Assert.False(GetField<GameObject>(Panel(), "claimButton").GetComponent<Collider2D>().enabled);

            // The saved record is the date as "yyyy-MM-dd", then the battle count, then the
            // claimed flag. Dating it yesterday makes Reload begin a fresh day.
            PlayerPrefs.SetString("DailyBattleReward", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "_4_True");
            BattleManager.Instance.Reload();
            Assert.Equal(0, BattleManager.Instance.TodayBattles);
            Assert.False(BattleManager.Instance.DailyRewardClaimed);

            // A claim from yesterday with the app kept open past midnight leaves today's reward open.
            SetField(BattleManager.Instance, "dailyBattleRewardClaimed", true);
            // Backdating the last battle makes the next OnBattlePlayed see a new day and clear the
            // old claim.
            SetField(BattleManager.Instance, "lastBattleDate", DateTime.Today.AddDays(-1));
            BattleManager.Instance.OnBattlePlayed();
            Assert.False(BattleManager.Instance.DailyRewardClaimed);
        }
    }

    /// <summary>
    /// One player, Ann, is already seated and owns the room when the local player joins.
    /// </summary>
    public class JoinTests : BattleTestBase
    {
        public JoinTests() : base("Ann")
        {
        }

        /// <summary>
        /// A slot reads "waiting" while its joined panel is hidden. Otherwise it reads the player
        /// name.
        /// </summary>
        static string Name(MutilItemView slot)
        {
            return GetField<GameObject>(slot, "panelJoined").activeSelf ? GetField<UILabel>(slot, "lbName").text : "waiting";
        }

        [Fact]
        public void TooFewDiamondsOpenNoRoom()
        {
            // Marking the game as launched keeps the first-launch flow out of the check.
            PlayerPrefs.SetInt("Launched", 1);
            StartGame();
            // 5 diamonds is below the 10 needed, so the refusal message fills key "183" with 10.
            ProfileHelper.Instance.CurrentDiamond = 5;
            BattleManager.Instance.JoinBattle();
            Assert.Equal("You need 10 diamonds", ((MessageBoxDataModel)Scene<SSController>("MessageBoxWithButtons").Data).message);
            Assert.Equal(Scenes.HomeUI, SceneManager.Instance.CurrentScene);
            // The refusal comes before any connection: the server received no request at all.
            Assert.Empty(server.Requests);
        }

        [Fact]
        public void ThePlayerJoinsSeesTheRoomFillAndMovesToTheMatch()
        {
            MultiPlayerJoinRoomHandler lobby = JoinRoom();
            var slots = GetField<List<MutilItemView>>(lobby, "listItemView");
            // The client sends two requests on joining, and the first of them is the login.
            Assert.Equal(new[] { 10, 11 }, server.Requests.Select(r => r.type));
            Assert.StartsWith("UserId_", server.Requests[0].rq_login.user_id);
            // The local player's slot comes first and Ann's second. Ann's slot shows the master
            // icon, and the play button stays hidden for anyone but the owner.
            Assert.Equal(new[] { "225", "Ann", "waiting", "waiting" }, slots.Select(Name));
            Assert.True(GetField<GameObject>(slots[1], "masterIcon").activeSelf);
            Assert.False(GetField<GameObject>(lobby, "playBtn").activeSelf);

            // Ann leaves and Bob comes: the player is the master now, with the countdown shown.
            server.Room.list_player_view.RemoveAt(0);
            server.Room.list_player_view.Add(new DataPlayerInfor { sid = "s-Bob", user_id = "UserId_Bob", user_name = "Bob" });
            server.Room.owner_room_id = AvNetworkManager.Instance.SID;
            server.Push("201", new GeneralEmitFromServer { an_room_join_status = new ANNOUCERoomJoinStatus { room_id = "room1", room = server.Room } });
            Assert.Equal(new[] { "225", "Bob", "waiting", "waiting" }, slots.Select(Name));
            Assert.True(GetField<GameObject>(slots[0], "masterIcon").activeSelf);
            Assert.True(GetField<GameObject>(lobby, "playBtn").activeSelf);
            // The countdown starts from the room's time_auto_start of 10. After 1.2 more seconds
            // the third slot shows "9".
            Host.Run(1.2f);
            Assert.Equal("9", GetField<UILabel>(slots[2], "timeText").text);

            lobby.GoPlayBtnTap();
            // Tapping play sends a type 14 request. The "202" push then opens the match with the
            // room's song, id 2.
            Assert.Equal(14, server.Requests.Last().type);
            server.Push("202", new GeneralEmitFromServer { an_room_move_to_gplay = new ANNOUCERoomMoveToGameplay { room_id = "room1", room = server.Room } });
            Assert.Equal(Scenes.OnlineMainGame, SceneManager.Instance.CurrentScene);
            Assert.Equal(2, GameManager.Instance.SessionData.song.ID);
        }

        [Fact]
        public void ExitDisconnectsAndGoesBackToTheBattlePanel()
        {
            MultiPlayerJoinRoomHandler lobby = JoinRoom();
            // Leaving the lobby disconnects, returns home and shows no message box.
            lobby.GoExitBtnTap();
            Assert.False(AvNetworkManager.Instance.IsConnecting);
            Assert.Equal(Scenes.HomeUI, SceneManager.Instance.CurrentScene);
            Assert.Null(GameObject.Find("MessageBoxWithButtons"));
        }
    }

    /// <summary>
    /// No other players are seated, so the local player joins alone and owns the room.
    /// </summary>
    public class BattleErrorTests : BattleTestBase
    {
        /// <summary>
        /// Each refusal code that the server returns at login is expected to show its own message
        /// key.
        /// </summary>
        [Theory]
        [InlineData(-130, "233")]
        [InlineData(-110, "232")]
        [InlineData(-102, "232")]
        [InlineData(-7, "187")]
        [InlineData(-100, "193")]
        public void ALoginRefusalShowsItsMessage(int code, string message)
        {
            server.LoginCode = code;
            JoinRoom();
            Assert.Equal(message, Message().message);
            Assert.False(AvNetworkManager.Instance.IsConnecting);
            // Pressing the left button goes home. Only code -130 also opens a URL.
            Message().onLeft();
            Assert.Equal(Scenes.HomeUI, SceneManager.Instance.CurrentScene);
            Assert.Equal(code == -130 ? 1 : 0, Application.openedURLs.Count);
        }

        [Fact]
        public void ADisconnectInTheLobbyShowsTheDisconnectMessage()
        {
            JoinRoom();
            // A dropped socket in the lobby shows key "188" in the buttons message box.
            server.Socket.Drop();
            Assert.Equal("188", ((MessageBoxDataModel)Scene<SSController>("MessageBoxWithButtons").Data).message);
        }
    }

    public class ChatTests : BattleTestBase
    {
        public ChatTests() : base("Ann")
        {
            // The chat panel gets three emoji icons and the table and sprite components it lays
            // them out with.
            Host.Prepare<ChatController>(chat =>
            {
                SetField(chat, "iconNumber", 3);
                GetField<GameObject>(chat, "tableIcon").AddComponent<UITable>();
                GetField<GameObject>(chat, "iconChat").AddComponent<UISprite>();
            });
        }

        [Fact]
        public void AnEmojiGoesToTheRoomAndShowsOnTheSendersSlotForAMoment()
        {
            MultiPlayerJoinRoomHandler lobby = JoinRoom();
            MutilItemView mine = GetField<List<MutilItemView>>(lobby, "listItemView")[0];
            var chat = new GameObject("chat").AddComponent<ChatController>();
            // One step lets the chat panel build its icons, after which "e2" is a child of its
            // table.
            Host.Step();
            GameObject e2 = GetField<GameObject>(chat, "tableIcon").transform.Find("e2").gameObject;
            // Clicking an emoji sends its name followed by ";" as room chat. The server's echo
            // then shows the bubble on the local player's slot, which is slot 0.
            UICamera.Notify(e2, "OnClick", null);
            Assert.Equal("e2;", server.Requests.Last().rq_chat_in_room.content);
            GameObject bubble = GetField<GameObject>(mine, "chat");
            Assert.True(bubble.activeSelf);
            Assert.Equal("e2", GetField<GameObject>(mine, "gridObj").transform.GetChild(0).GetComponent<UISprite>().spriteName);
            // The bubble is expected to be hidden again after 1.6 seconds.
            Host.Run(1.6f);
            Assert.False(bubble.activeSelf);

            // A chat that names another room is ignored even though it comes from the local
            // player, so the bubble stays hidden.
            server.Push("208", new GeneralEmitFromServer { an_sync_room_chat = new ANNOUCERoomChat { room_id = "room0", user_chat_sid = AvNetworkManager.Instance.SID, content = "e1;" } });
            Assert.False(bubble.activeSelf);
        }
    }

    public class MatchTests : BattleTestBase
    {
        public MatchTests() : base("Ann")
        {
            PrepareMatch();
        }

        /// <summary>What the match scene holds: four slots in the waiting room, the result and the players in game.</summary>
        internal static void PrepareMatch()
        {
            Host.Prepare<WaittingPanelControll>(panel => SetField(panel, "players", Enumerable.Range(0, 4).Select(i => Child<PlayerItemView>(panel, "p" + i)).ToList()));
            Host.Prepare<CountDownController>(countdown => countdown.countDownSprite = Enumerable.Range(0, 3).Select(i => new GameObject("n" + (i + 1))).ToArray());
            Host.Prepare<ResultOnlineController>(result => result.listItem = Enumerable.Range(0, 4).Select(i => Child<ResultOnlineItemView>(result, "r" + i)).ToList());
            Host.Prepare<PlayerInGameController>(players => SetField(players, "listItem", Enumerable.Range(0, 4).Select(i => Child<PlayerItemViewInGame>(players, "g" + i)).ToList()));
            Host.Prepare<PlayerItemViewInGame>(item => item.gameObject.AddComponent<UIWidget>());
        }

        /// <summary>
        /// The local player's seat, found by the session id from login. First throws if that seat
        /// is missing.
        /// </summary>
        DataPlayerInfor Me
        {
            get { return server.Room.list_player_view.First(p => p.sid == AvNetworkManager.Instance.SID); }
        }

        DataPlayerInfor Ann
        {
            get { return server.Room.list_player_view.First(p => p.user_name == "Ann"); }
        }

        /// <summary>Joins, moves to the match and, after the ready event, lets the countdown run out.</summary>
        OnlMainGameController StartMatch()
        {
            JoinRoom();
            server.Push("202", new GeneralEmitFromServer { an_room_move_to_gplay = new ANNOUCERoomMoveToGameplay { room_id = "room1", room = server.Room } });
            var match = Scene<OnlMainGameController>("OnlineMainGame");
            // On entering the match the client reports its song's note count, 15.
            Assert.Equal(15, server.Requests.Last().rq_pla_rd_sync_to_play.total_node);
            foreach (DataPlayerInfor player in server.Room.list_player_view)
                player.game_status = 1;
            server.Push("205", new GeneralEmitFromServer { an_room_ready_to_play = new ANNOUCERoomReadyToPlay { room_id = "room1", room = server.Room } });
            return match;
        }

        [Fact]
        public void TheCountdownTakesTheBetThenScoresGoToTheRoomAndComeBack()
        {
            OnlMainGameController match = StartMatch();
            var countdown = GetField<CountDownController>(match, "countdown");
            // After 1.5 seconds the second countdown sprite is showing and the 20 diamonds are
            // untouched. By 4.5 seconds the 10 diamond bet has been taken and one battle is
            // counted.
            Host.Run(1.5f);
            Assert.True(countdown.countDownSprite[1].activeSelf);
            Assert.Equal(20, ProfileHelper.Instance.CurrentDiamond);
            Host.Run(3f);
            Assert.Equal(10, ProfileHelper.Instance.CurrentDiamond);
            Assert.Equal(1, BattleManager.Instance.TodayBattles);

            Gameplay gameplay = GetField<Gameplay>(match, "gameplay");
            // Each of the two tile presses broadcasts a score, after the opening broadcast of 0,
            // which gives 0, 1 and 2.
            PlayTests.PressTiles(gameplay, 2);
            Assert.Equal(new[] { 0, 1, 2 }, server.Requests.Where(r => r.type == 15).Select(r => r.rq_broadcast_behavior.sync_data.score));
            Assert.Equal(2, AvNetworkManager.Instance.SyncMeData.score);

            Ann.score = 5;
            // Ann's new score of 5 arrives in a "207" push, and the in-game labels read "2" for
            // the local player and "5" for Ann.
            server.Push("207", new GeneralEmitFromServer { an_sync_behavior_room = new ANNOUCESyncBehaviorToRoom { room_id = "room1", new_sync_data = { Ann } } });
            var items = GetField<List<PlayerItemViewInGame>>(GetField<PlayerInGameController>(match, "inGamePlayerControll"), "listItem");
            Assert.Equal(new[] { "2", "5" }, items.Take(2).Select(i => GetField<UILabel>(i, "lbScore").text));

            // Three more seconds in 0.05 second steps end the song. The last broadcast carries
            // game_status 2, and the result panel opens.
            Host.Run(3f, 0.05f);
            Assert.Equal(2, server.Requests.Last().rq_broadcast_behavior.sync_data.game_status);
            ResultOnlineController result = GetField<ResultOnlineController>(match, "result");
            Assert.True(result.gameObject.activeSelf);
            Assert.Equal("191", GetField<UILabel>(result, "lbStatusGame").text);
        }

        [Fact]
        public void TheFinishGivesTheWinnerTheWinAndTheLoserALoss()
        {
            OnlMainGameController match = StartMatch();
            Host.Run(4.5f);
            // The local player outscores Ann 9 to 4, so the win is counted and the rating goes to
            // 1. The winner row shows "+8", and after the bet took 10 of the 20 diamonds the
            // balance is 10 + 8.
            Me.score = 9;
            Ann.score = 4;
            Ann.game_status = 2;
            server.Push("206", new GeneralEmitFromServer { an_room_finish = new ANNOUCERoomFinish { room_id = "room1", room = server.Room } });
            Assert.True(GetField<GameObject>(match, "winnerPanel").activeSelf);
            Host.Run(2.1f);
            Assert.Equal(1, ProfileHelper.Instance.Wins);
            Assert.Equal(1, ProfileHelper.Instance.BattleRating);
            var winnerRow = GetField<ResultOnlineController>(match, "result").listItem[0];
            Assert.Equal("+8", GetField<UILabel>(winnerRow, "lbRuby").text);
            Assert.Equal(10 + 8, ProfileHelper.Instance.CurrentDiamond);

            // A second match reuses the room. StartMatch sets every player's game_status back to
            // 1, and losing 1 to 4 brings the rating back to 0.
            match = StartMatch();
            Host.Run(4.5f);
            Me.score = 1;
            Ann.score = 4;
            server.Push("206", new GeneralEmitFromServer { an_room_finish = new ANNOUCERoomFinish { room_id = "room1", room = server.Room } });
            Host.Run(2.1f);
            Assert.Equal(1, ProfileHelper.Instance.Loses);
            Assert.Equal(0, ProfileHelper.Instance.BattleRating);
        }

        [Fact]
        public void KickOutAndErrorToPlayShowTheirMessages()
        {
            StartMatch();
            // A kickout push shows key "190". After that box is closed, an error-to-play push
            // shows "189".
            server.Push("209", new GeneralEmitFromServer { an_kickout = new ANNOUCEKickout { room_id = "room1" } });
            Assert.Equal("190", Message().message);
            SceneManager.Instance.CloseScene();
            server.Push("204", new GeneralEmitFromServer { an_room_error_to_play = new ANNOUCERoomErrorToPlay { room_id = "room1" } });
            Assert.Equal("189", Message().message);
        }

        [Fact]
        public void ADisconnectMidMatchGivesTheBetBackOnceInTheAllowedTime()
        {
            // The first drop after the bet refunds it, showing "195" and 20 diamonds. A second
            // drop in a second match shows "188" and keeps the bet, so the balance stays at 10.
            StartMatch();
            Host.Run(4.5f);
            server.Socket.Drop();
            Assert.Equal("195", Message().message);
            Assert.Equal(20, ProfileHelper.Instance.CurrentDiamond);

            StartMatch();
            Host.Run(4.5f);
            server.Socket.Drop();
            Assert.Equal("188", Message().message);
            Assert.Equal(10, ProfileHelper.Instance.CurrentDiamond);
        }
    }

    public class ProtocolTests : BattleTestBase
    {
        public ProtocolTests() : base("Ann")
        {
        }

        /// <summary>
        /// Event "1000" is not a room event, and the check expects it to be announced as an error.
        /// For each room event, only the copy for "room1" is expected on the bus.
        /// </summary>
        [Fact]
        public void EachServerEventIsDecodedAndAnnouncedAndOtherRoomsAreDropped()
        {
            JoinRoom();
            var heard = new List<object>();
            foreach (MessageBusType type in new[] { MessageBusType.Evt_HasError, MessageBusType.Evt_Room_Sync_Status, MessageBusType.Evt_Room_Chat, MessageBusType.Evt_SyncBehaviorToRoom, MessageBusType.Evt_Room_Finish })
                MessageBus.Instance.Subscribe(type, m => heard.Add(m.data));
            // Five events are heard, one of each type, since the three "room9" pushes produce
            // nothing.
            server.Push("1000", new GeneralEmitFromServer());
            server.Push("203", new GeneralEmitFromServer { an_room_sync_status = new ANNOUCERoomSyncStatus { room_id = "room1", room = server.Room, result_code = 3 } });
            foreach (string room in new[] { "room1", "room9" })
            {
                server.Push("208", new GeneralEmitFromServer { an_sync_room_chat = new ANNOUCERoomChat { room_id = room, content = "e1;" } });
                server.Push("207", new GeneralEmitFromServer { an_sync_behavior_room = new ANNOUCESyncBehaviorToRoom { room_id = room } });
                server.Push("206", new GeneralEmitFromServer { an_room_finish = new ANNOUCERoomFinish { room_id = room, room = server.Room } });
            }
            Assert.Equal(new[] { typeof(M_S_HasError), typeof(M_S_Sync_Room_Status), typeof(M_S_Chat_Room), typeof(M_S_SyncUserBehavior), typeof(M_S_Finish) }, heard.Select(d => d.GetType()));
            // The room status keeps the server's result code of 3, and the finish carries both
            // seated players.
            Assert.Equal(3, ((M_S_Sync_Room_Status)heard[1]).result_code);
            Assert.Equal(2, ((M_S_Finish)heard[4]).room.list_player_view.Count);

            // A copy of this room's chat message is this room's too.
            new M_S_Chat_Room((M_S_Chat_Room)heard[2]).Process();
            // Processing a copy of the heard chat announces it once more, for six in all.
            Assert.Equal(6, heard.Count);
        }
    }
}
