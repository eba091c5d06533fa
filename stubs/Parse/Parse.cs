// Stands in for the Parse SDK (ParseUser, ParseCloud), answered by a server object that a host or test attaches.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace Parse
{
    /// <summary>Stand-in only: what answers the Parse calls. Throwing refuses the request.</summary>
    public interface IParseServer
    {
        ParseUser LogIn(string username, string password);

        object CallFunction(string name, IDictionary<string, object> parameters);
    }

    /// <summary>Stand-in only: where a host or test attaches the server.</summary>
    public static class ParseClient
    {
        /// <summary>With none attached every task faults, as with a server that is down.</summary>
        public static IParseServer Server { get; set; }

        // The request runs at once; the task holds its answer or its failure.
        internal static Task<T> Ask<T>(Func<IParseServer, T> request)
        {
            IParseServer server = Server;
            if (server == null)
                return Task.FromException<T>(Unreachable());
            try
            {
                return Task.FromResult(request(server));
            }
            catch (Exception e)
            {
                return Task.FromException<T>(e);
            }
        }

        internal static Exception Unreachable()
        {
            return new HttpRequestException("The Parse server cannot be reached");
        }
    }

    public class ParseUser
    {
        /// <summary>The signed-in user, or null when no one is.</summary>
        public static ParseUser CurrentUser { get; private set; }

        public string Username { get; set; }

        public static Task<ParseUser> LogInAsync(string username, string password)
        {
            return ParseClient.Ask(server => CurrentUser = server.LogIn(username, password));
        }

        /// <summary>Forgets the user here at once; ending the session on the server fails without one.</summary>
        public static Task LogOutAsync()
        {
            CurrentUser = null;
            return ParseClient.Server == null ? Task.FromException(ParseClient.Unreachable()) : Task.CompletedTask;
        }
    }

    public static class ParseCloud
    {
        /// <summary>The server's answer as T; an answer that does not convert faults the task.</summary>
        public static Task<T> CallFunctionAsync<T>(string name, IDictionary<string, object> parameters)
        {
            return ParseClient.Ask(server =>
            {
                object result = server.CallFunction(name, parameters);
                if (result is T answer)
                    return answer;
                return result == null ? default(T) : (T)Convert.ChangeType(result, typeof(T), CultureInfo.InvariantCulture);
            });
        }
    }
}
