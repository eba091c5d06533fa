// Stands in for the BestHTTP Socket.IO client and, behind it, the game server: in process, a
// manager connects at once, and what the client emits goes to the server object a host or check
// attaches (SocketManager.Server). With none attached nothing answers, as with a server that is down.
using System;
using System.Collections.Generic;
using BestHTTP.SocketIO.Events;

namespace BestHTTP
{
    public static class HTTPManager
    {
        public static TimeSpan ConnectTimeout { get; set; }
    }
}

namespace BestHTTP.SocketIO.Events
{
    public delegate void SocketIOCallback(Socket socket, Packet originalPacket, params object[] args);

    public delegate void SocketIOAckCallback(Socket socket, Packet originalPacket, params object[] args);

    public enum SocketIOEventTypes
    {
        Disconnect,
        Connect,
        Event,
        Ack,
        Error
    }
}

namespace BestHTTP.SocketIO
{
    /// <summary>Stand-in only: the game server. It gets each emitted event with its binary attachments.</summary>
    public interface IGameServer
    {
        /// <summary>Answer through ack (with the answer's attachments) or not at all; push events through socket.Push.</summary>
        void OnEmit(Socket socket, string eventName, List<byte[]> attachments, Action<byte[]> ack);

        /// <summary>The socket has closed; a server that keeps nothing per socket has nothing to do.</summary>
        void OnClose(Socket socket)
        {
        }
    }

    public class SocketOptions
    {
        public bool AutoConnect { get; set; }

        public int ReconnectionAttempts { get; set; }
    }

    public class Packet
    {
        public Packet(string eventName, List<byte[]> attachments)
        {
            EventName = eventName;
            Attachments = attachments;
        }

        public string EventName { get; }

        public List<byte[]> Attachments { get; }
    }

    public class SocketManager
    {
        readonly Dictionary<string, Socket> sockets = new Dictionary<string, Socket>();

        /// <summary>Stand-in only: the server that the sockets of every manager talk to.</summary>
        public static IGameServer Server { get; set; }

        public SocketManager(Uri uri, SocketOptions options)
        {
            Uri = uri;
            Socket = GetSocket("/");
        }

        public Uri Uri { get; }

        public Socket Socket { get; }

        public bool IsOpen { get; private set; }

        public Socket GetSocket(string nsp)
        {
            if (!sockets.TryGetValue(nsp, out Socket socket))
            {
                socket = new Socket(this, nsp);
                sockets[nsp] = socket;
            }
            return socket;
        }

        /// <summary>Connects at once: every socket hears its Connect event.</summary>
        public void Open()
        {
            IsOpen = true;
            foreach (Socket socket in new List<Socket>(sockets.Values))
                socket.Raise(SocketIOEventTypes.Connect.ToString(), new List<byte[]>());
        }

        public void Close()
        {
            IsOpen = false;
        }
    }

    public class Socket
    {
        readonly Dictionary<string, List<SocketIOCallback>> handlers = new Dictionary<string, List<SocketIOCallback>>();

        internal Socket(SocketManager manager, string nsp)
        {
            Manager = manager;
            Namespace = nsp;
        }

        public SocketManager Manager { get; }

        public string Namespace { get; }

        public void On(SocketIOEventTypes type, SocketIOCallback callback)
        {
            On(type.ToString(), callback);
        }

        public void On(string eventName, SocketIOCallback callback)
        {
            if (!handlers.TryGetValue(eventName, out List<SocketIOCallback> list))
                handlers[eventName] = list = new List<SocketIOCallback>();
            list.Add(callback);
        }

        public void Off()
        {
            handlers.Clear();
        }

        /// <summary>Byte arrays among the arguments travel as binary attachments.</summary>
        public Socket Emit(string eventName, SocketIOAckCallback callback, params object[] args)
        {
            var attachments = new List<byte[]>();
            foreach (object arg in args)
                if (arg is byte[] bytes)
                    attachments.Add(bytes);
            if (Manager.IsOpen && SocketManager.Server != null)
                SocketManager.Server.OnEmit(this, eventName, attachments, answer => callback(this, new Packet(eventName, new List<byte[]> { answer })));
            return this;
        }

        /// <summary>The client leaves: the socket hears its own Disconnect event.</summary>
        public void Disconnect()
        {
            if (Manager.IsOpen && SocketManager.Server != null)
                SocketManager.Server.OnClose(this);
            Raise(SocketIOEventTypes.Disconnect.ToString(), new List<byte[]>());
        }

        /// <summary>Stand-in only: the server sends an event with one binary attachment.</summary>
        public void Push(string eventName, byte[] attachment)
        {
            if (Manager.IsOpen)
                Raise(eventName, new List<byte[]> { attachment });
        }

        /// <summary>Stand-in only: the server drops the connection.</summary>
        public void Drop()
        {
            if (Manager.IsOpen)
                Disconnect();
        }

        internal void Raise(string eventName, List<byte[]> attachments)
        {
            if (!handlers.TryGetValue(eventName, out List<SocketIOCallback> list))
                return;
            var packet = new Packet(eventName, attachments);
            foreach (SocketIOCallback handler in list.ToArray())
                handler(this, packet);
        }
    }
}
