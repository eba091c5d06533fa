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
        public readonly List<GeneralRequest> Requests = new List<GeneralRequest>();
        public readonly DataRoomInfor Room = new DataRoomInfor { room_id = "room1", song_id = 2, time_auto_start = 10 };
        public int LoginCode;
        public Socket Socket;

        public BattleServer(params string[] others)
        {
            foreach (string name in others)
                Room.list_player_view.Add(new DataPlayerInfor { sid = "s-" + name, user_id = "UserId_" + name, user_name = name });
            Room.owner_room_id = others.Length > 0 ? "s-" + others[0] : "";
        }

        public void OnEmit(Socket socket, string eventName, List<byte[]> attachments, Action<byte[]> ack)
        {
            Socket = socket;
            GeneralRequest request = GeneralRequest.Parser.ParseFrom(attachments[0]);
            Requests.Add(request);
            var response = new GeneralResponse();
            if (request.rq_login != null)
            {
                response.result_code = LoginCode;
                response.rs_login = new RESPONSELogin { sid = "s-" + request.rq_login.user_id, user_id = request.rq_login.user_id, user_name = request.rq_login.user_name };
                Room.list_player_view.Add(new DataPlayerInfor { sid = response.rs_login.sid, user_id = request.rq_login.user_id, user_name = request.rq_login.user_name });
                if (Room.owner_room_id == "")
                    Room.owner_room_id = response.rs_login.sid;
            }
            else if (request.rq_player_join_room != null)
            {
                response.rs_player_join_room = new RESPONSEPlayerJoinRoom { room = Room };
            }
            ack(response.ToByteArray());
        }

        public void Push(string eventName, GeneralEmitFromServer message)
        {
            Socket.Push(eventName, message.ToByteArray());
        }
    }

    public class BattleTestBase : EngineTest
    {
        protected readonly BattleServer server;

        protected BattleTestBase(params string[] others)
        {
            server = new BattleServer(others);
            SocketManager.Server = server;
            Localization.Set("English", new Dictionary<string, string> { { "183", "You need {0} diamonds" } });
            Host.Prepare<MultiPlayerJoinRoomHandler>(lobby => SetField(lobby, "listItemView", Enumerable.Range(0, 4).Select(i => Child<MutilItemView>(lobby, "slot" + i)).ToList()));
            Host.Prepare<MutilItemView>(slot =>
            {
                GetField<GameObject>(slot, "gridObj").AddComponent<UIGrid>();
                GetField<GameObject>(slot, "iconChat").AddComponent<UISprite>();
                GetField<GameObject>(slot, "iconChat").AddComponent<UIButton>();
            });
        }

        protected static T Child<T>(Component parent, string name) where T : Component
        {
            T child = new GameObject(name).AddComponent<T>();
            child.transform.SetParent(parent.transform);
            return child;
        }

        /// <summary>From the battle panel into a room, with the lobby's first wait over.</summary>
        protected MultiPlayerJoinRoomHandler JoinRoom()
        {
            StartGame();
            BattleManager.Instance.JoinBattle();
            Host.Run(0.3f);
            return Scene<MultiPlayerJoinRoomHandler>("JoinRoom");
        }

        protected static MessageBoxDataModel Message()
        {
            return (MessageBoxDataModel)Scene<SSController>("MessageInviteFriends").Data;
        }
    }

    public class BattleHomeTests : EngineTest
    {
        static BattleHomeController Panel()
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
            Assert.Equal("1/3", GetField<UILabel>(panel, "dailyProgressText").text);
            Collider2D claim = GetField<GameObject>(panel, "claimButton").GetComponent<Collider2D>();
            Assert.False(claim.enabled);

            for (int i = 0; i < 3; i++)
                BattleManager.Instance.OnBattlePlayed();
            panel.gameObject.SetActive(false);
            panel.gameObject.SetActive(true);
            Assert.Equal("3/3", GetField<UILabel>(panel, "dailyProgressText").text);
            Assert.True(claim.enabled);
            Assert.False(GetField<UISlider>(panel, "progress").gameObject.activeSelf);
            panel.ClaimDailyBattleReward();
            panel.ClaimDailyBattleReward();
            Assert.Equal(40, ProfileHelper.Instance.CurrentDiamond);
            Assert.False(claim.enabled);

            Host.Pause(true);
            Restart();
            StartGame();
            Assert.True(BattleManager.Instance.DailyRewardClaimed);
            Assert.False(GetField<GameObject>(Panel(), "claimButton").GetComponent<Collider2D>().enabled);

            PlayerPrefs.SetString("DailyBattleReward", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "_4_True");
            BattleManager.Instance.Reload();
            Assert.Equal(0, BattleManager.Instance.TodayBattles);
            Assert.False(BattleManager.Instance.DailyRewardClaimed);
        }
    }

    public class JoinTests : BattleTestBase
    {
        public JoinTests() : base("Ann")
        {
        }

        static string Name(MutilItemView slot)
        {
            return GetField<GameObject>(slot, "panelJoined").activeSelf ? GetField<UILabel>(slot, "lbName").text : "waiting";
        }

        [Fact]
        public void TooFewDiamondsOpenNoRoom()
        {
            StartGame();
            ProfileHelper.Instance.CurrentDiamond = 5;
            BattleManager.Instance.JoinBattle();
            Assert.Equal("You need 10 diamonds", ((MessageBoxDataModel)Scene<SSController>("MessageBoxWithButtons").Data).message);
            Assert.Equal(Scenes.HomeUI, SceneManager.Instance.CurrentScene);
            Assert.Empty(server.Requests);
        }

        [Fact]
        public void ThePlayerJoinsSeesTheRoomFillAndMovesToTheMatch()
        {
            MultiPlayerJoinRoomHandler lobby = JoinRoom();
            var slots = GetField<List<MutilItemView>>(lobby, "listItemView");
            Assert.Equal(new[] { 10, 11 }, server.Requests.Select(r => r.type));
            Assert.StartsWith("UserId_", server.Requests[0].rq_login.user_id);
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
            Host.Run(1.2f);
            Assert.Equal("9", GetField<UILabel>(slots[2], "timeText").text);

            lobby.GoPlayBtnTap();
            Assert.Equal(14, server.Requests.Last().type);
            server.Push("202", new GeneralEmitFromServer { an_room_move_to_gplay = new ANNOUCERoomMoveToGameplay { room_id = "room1", room = server.Room } });
            Assert.Equal(Scenes.OnlineMainGame, SceneManager.Instance.CurrentScene);
            Assert.Equal(2, GameManager.Instance.SessionData.song.ID);
        }

        [Fact]
        public void ExitDisconnectsAndGoesBackToTheBattlePanel()
        {
            MultiPlayerJoinRoomHandler lobby = JoinRoom();
            lobby.GoExitBtnTap();
            Assert.False(AvNetworkManager.Instance.IsConnecting);
            Assert.Equal(Scenes.HomeUI, SceneManager.Instance.CurrentScene);
            Assert.Null(GameObject.Find("MessageBoxWithButtons"));
        }
    }

    public class BattleErrorTests : BattleTestBase
    {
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
            Message().onLeft();
            Assert.Equal(Scenes.HomeUI, SceneManager.Instance.CurrentScene);
            Assert.Equal(code == -130 ? 1 : 0, Application.openedURLs.Count);
        }

        [Fact]
        public void ADisconnectInTheLobbyShowsTheDisconnectMessage()
        {
            JoinRoom();
            server.Socket.Drop();
            Assert.Equal("188", ((MessageBoxDataModel)Scene<SSController>("MessageBoxWithButtons").Data).message);
        }
    }
}
