// Stands in for the game's Parse cloud code: in memory, it keeps what the signed-in players send and
// answers the leaderboard functions from it, ranked. It holds no rows that no player sent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Parse
{
    public class ParseServer : IParseServer
    {
        // Rows by user id: the player board, and each song's board by song id.
        readonly Dictionary<string, Dictionary<string, object>> players = new Dictionary<string, Dictionary<string, object>>();
        readonly Dictionary<string, Dictionary<string, Dictionary<string, object>>> songs = new Dictionary<string, Dictionary<string, Dictionary<string, object>>>();

        /// <summary>Any name signs in, as its own user.</summary>
        public ParseUser LogIn(string username, string password)
        {
            return new ParseUser { Username = username };
        }

        /// <summary>The caller is the user signed in on the client, as its session tells the cloud code.</summary>
        public object CallFunction(string name, IDictionary<string, object> parameters)
        {
            string songId = parameters.TryGetValue("songId", out object id) ? (string)id : null;
            var friends = parameters.TryGetValue("friends", out object list) ? ((IEnumerable<string>)list).ToList() : null;
            switch (name)
            {
                case "GetGlobalLeaderboard":
                    Keep(players, parameters);
                    return Board(players.Values, "crowns", "stars");
                case "GetGlobalSongLeaderboard":
                    Keep(Song(songId), parameters);
                    return new Dictionary<string, object> { { "data", Board(Song(songId).Values, "score", "crowns", "stars") } };
                case "GetFriendLeaderboard":
                    return Board(Among(players, friends), "crowns", "stars");
                case "GetFriendSongRecords":
                    return FriendSong(songId, friends);
                case "GetFriendSongLeaderboards":
                    return new Dictionary<string, object> { { "leaderboards", songs.Keys.Select(song => (object)FriendSong(song, friends)).ToList() } };
            }
            throw new ArgumentException("No cloud function " + name);
        }

        Dictionary<string, Dictionary<string, object>> Song(string songId)
        {
            if (!songs.TryGetValue(songId, out var rows))
                songs[songId] = rows = new Dictionary<string, Dictionary<string, object>>();
            return rows;
        }

        /// <summary>The rows of the given user ids among those held.</summary>
        static IEnumerable<Dictionary<string, object>> Among(Dictionary<string, Dictionary<string, object>> rows, List<string> friends)
        {
            return friends.Where(rows.ContainsKey).Select(friend => rows[friend]);
        }

        /// <summary>The caller's row takes what it sent; a call with no one signed in keeps nothing.</summary>
        static void Keep(Dictionary<string, Dictionary<string, object>> rows, IDictionary<string, object> sent)
        {
            ParseUser caller = ParseUser.CurrentUser;
            if (caller == null)
                return;
            var row = new Dictionary<string, object>(sent) { ["userId"] = caller.Username, ["userName"] = caller.Username };
            row.Remove("songId");
            rows[caller.Username] = row;
        }

        Dictionary<string, object> FriendSong(string songId, List<string> friends)
        {
            var records = Among(Song(songId), friends).Select(row => (object)row).ToList();
            return new Dictionary<string, object> { { "songId", songId }, { "records", records } };
        }

        /// <summary>The rows, best first by the given values in turn; the first holds rank 1.</summary>
        static Dictionary<string, object> Board(IEnumerable<Dictionary<string, object>> rows, params string[] order)
        {
            var ranked = rows.Select(row => (object)row).ToList();
            ranked.Sort((a, b) => order.Select(value => Value(b, value).CompareTo(Value(a, value))).FirstOrDefault(c => c != 0));
            return new Dictionary<string, object> { { "rank", 1 }, { "records", ranked } };
        }

        static long Value(object row, string value)
        {
            return Convert.ToInt64(((Dictionary<string, object>)row)[value]);
        }
    }
}
