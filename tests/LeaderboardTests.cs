/*
 * A fake cloud server answers three leaderboard functions from lists the tests fill, and the tests
 * drive the popup, the global board and the per-song global and friend boards through it. The
 * constructor installs the server on the static ParseClient and disposal removes it and clears
 * localization, so nothing carries into the next test. Helpers set the player's best results, open
 * the popup with the tab objects and list rows its scene would hold, and read the shown rows or
 * records as short strings. The server logs every function name and keeps the last parameters,
 * which tests use to check what was sent and how many requests went out.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Evvezo.PianoChallenge;
using Evvezo.Utils.MessageBus;
using Parse;
using ProjectConstants;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Answers the leaderboard cloud functions from the boards it holds. Its caller is the player
    /// signed in with the device id, whose row on the player board takes the crowns and stars sent.
    /// </summary>
    class LeaderboardServer : IParseServer
    {
        /// <summary>
        /// Names of every cloud function called, in order; tests count them to tell whether a
        /// request reached the server.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// Parameters of the latest call only; each call overwrites them.
        /// </summary>
        public IDictionary<string, object> Sent;
        /// <summary>
        /// Rank returned with the global board; the game numbers the sorted rows from it, so 40
        /// gives 40, 41, 42.
        /// </summary>
        public int FirstRank = 1;
        /// <summary>
        /// Rows returned ahead of the caller's own row; the server does no sorting, so any order
        /// seen comes from the game.
        /// </summary>
        public readonly List<object> Players = new List<object>();
        /// <summary>
        /// Rows per song id, shared by the global and friend song functions.
        /// </summary>
        public readonly Dictionary<string, List<object>> Songs = new Dictionary<string, List<object>>();

        /// <summary>
        /// Crowns and stars are objects so the caller's row can carry the sent values exactly as
        /// received.
        /// </summary>
        public static Dictionary<string, object> Row(string userId, string userName, object crowns, object stars, int score = 0)
        {
            return new Dictionary<string, object> { { "userId", userId }, { "userName", userName }, { "crowns", crowns }, { "stars", stars }, { "score", score } };
        }

        public ParseUser LogIn(string username, string password)
        {
            throw new NotSupportedException("Only cloud functions are served");
        }

        public object CallFunction(string name, IDictionary<string, object> parameters)
        {
            Calls.Add(name);
            Sent = parameters;
            List<object> song;
            switch (name)
            {
                case "GetGlobalLeaderboard":
                    // The caller's row is built from the device id and the totals the game sent,
                    // so the board always contains the player with those totals, placed after
                    // Players.
                    var rows = new List<object>(Players) { Row(SystemHelper.deviceUniqueID, "Me", parameters["crowns"], parameters["stars"]) };
                    return new Dictionary<string, object> { { "rank", FirstRank }, { "records", rows } };
                case "GetGlobalSongLeaderboard":
                    Songs.TryGetValue((string)parameters["songId"], out song);
                    // An unknown song gives an empty record list, not an error; unlike the player
                    // board, this reply is nested under "data" and its rank is fixed at 1.
                    var board = new Dictionary<string, object> { { "rank", 1 }, { "records", song ?? new List<object>() } };
                    return new Dictionary<string, object> { { "data", board } };
                case "GetFriendSongRecords":
                    var friends = (List<string>)parameters["friends"];
                    Songs.TryGetValue((string)parameters["songId"], out song);
                    // Only song rows whose userId is in the sent friends list are kept; no row is
                    // added for the player here, so a "me" entry on a friend board comes from the
                    // local best.
                    var records = (song ?? new List<object>()).FindAll(r => friends.Contains((string)((Dictionary<string, object>)r)["userId"]));
                    return new Dictionary<string, object> { { "songId", parameters["songId"] }, { "records", records } };
            }
            // Any other function name fails the call.
            throw new ArgumentException("No cloud function " + name);
        }
    }

    public class LeaderboardTests : EngineTest, IDisposable
    {
        readonly LeaderboardServer server = new LeaderboardServer();

        public LeaderboardTests()
        {
            // ParseClient.Server is static, so it must be reset on disposal or later tests would
            // see this server.
            ParseClient.Server = server;
        }

        /// <summary>
        /// IDisposable is listed again on this class, so this explicit method replaces the base
        /// class's public Dispose for interface calls; it clears the server and the localization
        /// set by a test, then calls the base cleanup.
        /// </summary>
        void IDisposable.Dispose()
        {
            ParseClient.Server = null;
            // Clears the strings set at 362 so they don't reach later tests.
            Localization.Set(null, new Dictionary<string, string>());
            Dispose();
        }

        /// <summary>
        /// Replaces the whole high-score list; the global board totals the results, so 3+1 crowns
        /// and 20+5 stars are sent as 4 and 25.
        /// </summary>
        internal static void Best(params (string song, int crowns, int stars, int score)[] results)
        {
            var scores = new List<ScoreItemModel>();
            foreach (var r in results)
                scores.Add(new ScoreItemModel { itemName = r.song, highestCrown = r.crowns, highestStar = r.stars, highestScore = r.score });
            ProfileHelper.Instance.ListHighScore = scores;
        }

        /// <summary>Opens the popup with what its scene holds: two tabs of each kind and four list rows.</summary>
        internal static GameObject OpenPopup()
        {
            Host.Prepare<LeaderBoardPopup>(popup =>
            {
                // Fills both private tab arrays by reflection with two empty objects each.
                foreach (string tabs in new[] { "activeTabs", "inactiveTabs" })
                    typeof(LeaderBoardPopup).GetField(tabs, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(popup, new[] { new GameObject(), new GameObject() });
            });
            Host.Prepare<UIWrapContent>(wrap =>
            {
                for (int i = 0; i < 4; i++)
                {
                    var row = new GameObject("row" + i);
                    row.transform.SetParent(wrap.transform, false);
                    row.AddComponent<LeaderboardItemView>();
                }
            });
            // The popup is then looked up by its object name.
            SceneManager.Instance.OpenPopup(Scenes.LeaderBoardPopup, null);
            return GameObject.Find("LeaderBoardPopup");
        }

        internal static GameObject Part(GameObject parent, string name)
        {
            // transform.Find returns null for a missing child, so a wrong name fails here with a
            // null reference.
            return parent.transform.Find(name).gameObject;
        }

        /// <summary>The shown rows: rank, name, crowns and stars, and "me" on the player's own.</summary>
        internal static List<string> Rows(GameObject view)
        {
            var rows = new List<string>();
            foreach (Transform row in Part(view, "listWrap").transform)
            {
                // Inactive rows are skipped, so only the rows the wrap is showing are read.
                if (!row.gameObject.activeSelf)
                    continue;
                var texts = Array.ConvertAll(new[] { "lblIndex", "lblUserName", "lblTotalGrown", "lblTotalStar" }, l => Part(row.gameObject, l).GetComponent<UILabel>().text);
                rows.Add(string.Join(" ", texts) + (Part(row.gameObject, "meBg").activeSelf ? " me" : ""));
            }
            return rows;
        }

        internal static List<string> Records(SongLeaderboard board)
        {
            // The player's own record reads as "me" and every other record by user name, each
            // followed by its score.
            return board.records.ConvertAll(r => (r.IsMe ? "me" : r.userName) + " " + r.score);
        }

        [Fact]
        public void BelowTheCrownsRequiredTheGlobalTabShowsTheRequirementAndTheFriendTabAsksNothingWithoutFriends()
        {
            // The format string gets the required crown count; the player holds no results, so
            // they are below it.
            Localization.Set("English", new Dictionary<string, string> { { "386", "Collect {0} crowns" } });
            StartGame();
            GameObject popup = OpenPopup();
            Assert.True(Part(popup, "globalLoginText").activeSelf);
            Assert.False(Part(popup, "friendLoginText").activeSelf);
            Assert.False(Part(popup, "globalTab").activeSelf);
            Assert.Equal("Collect 3 crowns", Part(popup, "requireText").GetComponent<UILabel>().text);
            Assert.True(Part(popup, "requireText").activeSelf);

            popup.GetComponent<LeaderBoardPopup>().OpenFriendTab();
            MessageBus.Announce(new Message(MessageBusType.FriendsLoaded));
            Host.Step();
            GameObject friends = Part(popup, "friendTab");
            Assert.True(friends.activeSelf);
            Assert.False(Part(friends, "loadingAnimation").activeSelf);
            Assert.False(Part(friends, "listView").activeSelf);
            // The friendless friend tab shows neither spinner nor list and sends no request.
            Assert.Empty(server.Calls);
        }

        [Fact]
        public void AFriendBoardHeldAlreadyShowsOnTheFriendTab()
        {
            StartGame();
            GameObject popup = OpenPopup();
            var board = new LeaderboardModel { records = new List<PlayerRecord> { new PlayerRecord("ann", "Ann", 1, 0), new PlayerRecord(SystemHelper.deviceUniqueID, "Me", 0, 0) } };
            // Putting a board straight into the private field gives the friend board data with no
            // request, so the tab shows its list as soon as it opens.
            SetField(LeaderboardManager.Instance.FriendLeaderboard, "leaderboard", board);
            popup.GetComponent<LeaderBoardPopup>().OpenFriendTab();
            Assert.True(Part(popup, "friendTab").activeSelf);
            Assert.True(Part(Part(popup, "friendTab"), "listView").activeSelf);
        }

        [Fact]
        public void AFailedFacebookLoginFinishesWithoutASignIn()
        {
            StartGame();
            var heard = new List<MessageBusType>();
            foreach (MessageBusType type in new[] { MessageBusType.FacebookLoggedIn, MessageBusType.UserDataLinked, MessageBusType.LoginFinished })
                MessageBus.Instance.Subscribe(type, m => heard.Add(m.messageType));
            ProfileHelper.Instance.LoginFacebook();
            // The assertion runs straight after the call with no frame step, so LoginFinished is
            // announced before LoginFacebook returns, without the login or link messages.
            Assert.Equal(new[] { MessageBusType.LoginFinished }, heard);
            Assert.False(ProfileHelper.Instance.IsLoggingIn);
        }

        [Fact]
        public void TheGlobalBoardComesSortedAndRankedFromTheCloudAndIsCachedForTheNextOpening()
        {
            StartGame();
            Best(("song_a", 3, 20, 0), ("song_b", 1, 5, 0));
            server.FirstRank = 40;
            server.Players.Add(LeaderboardServer.Row(null, "Bob", 1, 2));
            server.Players.Add(LeaderboardServer.Row(null, "Ann", 9, 0));

            GameObject global = Part(OpenPopup(), "globalTab");
            Assert.Equal(new object[] { 4, 25 }, new[] { server.Sent["crowns"], server.Sent["stars"] });
            Assert.True(Part(global, "loadingAnimation").activeSelf);
            // The reply arrives on the next frame step, which ends the spinner.
            Host.Step();
            Assert.False(Part(global, "loadingAnimation").activeSelf);
            // The player's picture is held already, so no download starts.
            foreach (PlayerRecord record in LeaderboardManager.Instance.GlobalLeaderboard.Leaderboard.records)
                record.avatar = Sprite.Create(new Texture2D(2, 2), new Rect(0, 0, 2, 2), Vector3.zero);
            // Forces the rows to redraw from the loaded records.
            Part(global, "listWrap").GetComponent<UIWrapContent>().WrapContent();
            // Crowns weigh 10000 each: Ann 90000, Me 40025, Bob 10002, so the order is Ann, Me,
            // Bob, ranked from FirstRank 40.
            Assert.Equal(new[] { "40 Ann 9 0", "41 Me 4 25 me", "42 Bob 1 2" }, Rows(global));

            // A restart reads the board from its cache file and asks nothing within the sync interval.
            ProfileHelper.Instance.SaveLocalUserData();
            Restart();
            StartGame();
            global = Part(OpenPopup(), "globalTab");
            Assert.False(Part(global, "loadingAnimation").activeSelf);
            Assert.True(Part(global, "listView").activeSelf);
            // The single call is the one from the first opening.
            Assert.Equal(new[] { "GetGlobalLeaderboard" }, server.Calls);
        }

        [Fact]
        public void WithNoServerTheRequestFaultsTheSpinnerStopsAndTheCachedBoardStays()
        {
            StartGame();
            Best(("song_a", 4, 25, 0));
            server.Players.Add(LeaderboardServer.Row(null, "Ann", 9, 0));
            OpenPopup();
            Host.Step();

            // After a restart the player has overtaken the top, so the cached board asks again, and
            // no server answers.
            Best(("song_a", 10, 0, 0));
            ProfileHelper.Instance.SaveLocalUserData();
            Restart();
            ParseClient.Server = null;
            StartGame();
            GameObject global = Part(OpenPopup(), "globalTab");
            Assert.True(Part(global, "loadingAnimation").activeSelf);
            Host.Step();
            Assert.False(Part(global, "loadingAnimation").activeSelf);
            Assert.True(Part(global, "listView").activeSelf);
            var rows = LeaderboardManager.Instance.GlobalLeaderboard.Leaderboard.records.ConvertAll(r => r.userName + " " + r.crowns);
            // The cached rows stay unchanged, with the player still at the four crowns they held.
            Assert.Equal(new[] { "Ann 9", "Me 4" }, rows);

            // The failed request does not hold back the next one.
            ParseClient.Server = server;
            // False means a request was sent rather than served from the held board.
            Assert.False(LeaderboardManager.Instance.GlobalLeaderboard.RequestData());
            Host.Step();
            // Two calls reached the server, the first opening and this one; the faulted request
            // never reached it.
            Assert.Equal(2, server.Calls.Count);
        }

        [Fact]
        public void TheGlobalSongBoardMergesTheLocalBestSortsAndAnnouncesAndAnEmptyOneHoldsOnlyThePlayer()
        {
            StartGame();
            Best(("song_a", 2, 3, 60));
            server.Songs["song_a"] = new List<object>
            {
                LeaderboardServer.Row(SystemHelper.deviceUniqueID, "Me", 0, 1, 10),
                LeaderboardServer.Row("ann", "Ann", 1, 3, 50),
            };
            int announced = 0;
            MessageBus.Instance.Subscribe(MessageBusType.GlobalSongLeaderboardLoaded, m => announced++);
            var boards = new SongLeaderboardListGlobal();

            Assert.False(boards.RequestData("song_a"));
            // The request sends the song id with the local best's crowns, stars and score.
            Assert.Equal(new object[] { "song_a", 2, 3, 60 }, new[] { server.Sent["songId"], server.Sent["crowns"], server.Sent["stars"], server.Sent["score"] });
            Host.Step();
            Assert.Equal(1, announced);
            // The player's server row had a score of 10; the local best of 60 replaces it and
            // moves the player above Ann's 50.
            Assert.Equal(new[] { "me 60", "Ann 50" }, Records(boards.GetLeaderboard("song_a")));
            Assert.Equal(1, boards.GetLeaderboard("song_a").myRank);

            Assert.False(boards.RequestData("song_b"));
            Host.Step();
            Assert.Equal(2, announced);
            // A song with no server rows still gets a board, holding only the player with a score
            // of 0.
            Assert.Equal(new[] { "me 0" }, Records(boards.GetLeaderboard("song_b")));
        }

        [Fact]
        public void TheSongBoardIsUsedUntilItCanSyncAndAUserChangeDropsIt()
        {
            StartGame();
            Best(("song_a", 2, 3, 40));
            server.Songs["song_a"] = new List<object> { LeaderboardServer.Row("ann", "Ann", 1, 3, 50) };
            var boards = new SongLeaderboardListGlobal();
            boards.RequestData("song_a");
            Host.Step();
            Assert.Equal(new[] { "Ann 50", "me 40" }, Records(boards.GetLeaderboard("song_a")));
            // True: the held board is used and no request goes out.
            Assert.True(boards.RequestData("song_a"));

            // Beating the top record syncs at once, and the move up is reported.
            Best(("song_a", 2, 3, 70));
            // 70 beats Ann's 50 at the top, so this request goes out at once.
            Assert.False(boards.RequestData("song_a"));
            Host.Step();
            Assert.Equal(new[] { "me 70", "Ann 50" }, Records(boards.GetLeaderboard("song_a")));
            // The player moved from second to first, a move up of one.
            Assert.Equal(1, boards.GetLeaderboard("song_a").MyRankUp);

            boards.OnUserDataChanged();
            Assert.Null(boards.GetLeaderboard("song_a"));
            Assert.False(boards.RequestData("song_a"));
            Host.Step();
            // Three calls: the first load, the sync after beating the top, and the load after the
            // user change.
            Assert.Equal(3, server.Calls.Count);
        }

        [Fact]
        public void TheFriendSongBoardHoldsOnlyThePlayerWithoutFriendsAndTheFriendsRecordsWithThem()
        {
            StartGame();
            Best(("song_a", 1, 2, 30));
            server.Songs["song_a"] = new List<object>
            {
                LeaderboardServer.Row("ann", "Ann", 1, 3, 50),
                LeaderboardServer.Row("bob", "Bob", 0, 0, 20),
                LeaderboardServer.Row("cid", "Cid", 3, 3, 90),
            };
            var boards = new SongLeaderboardListFriend();
            // With no friends, the board is served at once and the server is never called.
            Assert.True(boards.RequestData("song_a"));
            Assert.Empty(server.Calls);
            Assert.Equal(new[] { "me 30" }, Records(boards.GetLeaderboard("song_a")));

            FacebookManager.Instance.Friends.AddRange(new[] { "ann", "bob" });
            // A new list starts with no held board, so the request goes to the server.
            boards = new SongLeaderboardListFriend();
            Assert.False(boards.RequestData("song_a"));
            Host.Step();
            // Cid is left out as a non-friend, and the player's 30 sits between Ann's 50 and Bob's
            // 20.
            Assert.Equal(new[] { "Ann 50", "me 30", "Bob 20" }, Records(boards.GetLeaderboard("song_a")));
        }

        [Fact]
        public void RecordsOrderByTheirValuesAndTheBoardsReportRankMovesAndPopulation()
        {
            // 3 × 10000 + 250 = 30250, so one crown outweighs up to 9999 stars, which is why B
            // sorts ahead of A.
            Assert.Equal(30250, PlayerRecord.CalculateValue(3, 250));
            // 5 × 100 + 2 × 10 + 3 = 523, so the first argument weighs most; in the sort below,
            // the last constructor value 2 puts B ahead of A's 3, 3, 1.
            Assert.Equal(523, SongRecord.CalculateValue(5, 2, 3));
            var players = new List<PlayerRecord> { new PlayerRecord("a", "A", 0, 9999), new PlayerRecord("b", "B", 1, 0) };
            players.Sort(new PlayerRecordComparator());
            Assert.Equal("b", players[0].userId);
            var songs = new List<SongRecord> { new SongRecord("a", "A", 3, 3, 1), new SongRecord("b", "B", 0, 0, 2) };
            songs.Sort(new SongRecordComparator());
            Assert.Equal("b", songs[0].userId);

            var me = new PlayerRecord(SystemHelper.deviceUniqueID, "Me", 1, 0);
            // rank is the rank of the first record; myRank counts on from it.
            var board = new LeaderboardModel { rank = 5 };
            board.records.AddRange(new[] { new PlayerRecord("a", "A", 2, 0), me, new PlayerRecord("b", "B", 0, 0) });
            Assert.True(board.Populated);
            board.Sort();
            // A has two crowns against the player's one, so the player is second: 5 + 1 = 6.
            Assert.Equal(6, board.myRank);
            me.crowns = 3;
            // The stored value must be worked out again after the crown change, or the next sort
            // would still use the old one.
            me.CalculateValue();
            board.Sort();
            Assert.Equal(5, board.myRank);
            // Rank 6 to rank 5 reports a move up of one.
            Assert.Equal(1, board.MyRankUp);

            board.records.RemoveRange(1, 2);
            // One remaining record does not count as populated, while three did.
            Assert.False(board.Populated);
        }
    }
}
