/*
 * Owns the Socket.IO connection to the game server through BestHTTP, exchanges protobuf-encoded
 * payloads and turns server pushes into M_S_ messages. Connect must run first: it creates the
 * manager and the /gameserver socket, registers the handlers, and only then opens the connection.
 * Requests go out through sendRequestToServer as a binary "request" emit whose acknowledgement
 * carries a GeneralResponse; pushes arrive under numeric event names, and each handler parses the
 * first binary attachment as GeneralEmitFromServer. DisconnectToServer tears the connection down,
 * and the flags isStillConnect and isLoginSuccessful carry the connection state between these
 * paths.
 */
using System;
using Evvezo.server.protobuf.PC.Dataclass;
using BestHTTP.SocketIO.Events;
using Evvezo.Utils.MessageBus;
using BestHTTP.SocketIO;
using UnityEngine;

public class ProtobufServerManager : SingletonMono<ProtobufServerManager>
{
    private SocketManager socketManager;
    private Socket socket;
    private string uri;
    private SocketOptions socketoption;
    /// <summary>
    /// Set true as soon as Connect builds the socket, before the handshake finishes; cleared only
    /// inside DisconnectToServer.
    /// </summary>
    private bool isStillConnect = false;
    private bool ENABLE_TEST_PROTOBUFSERVERMANAGER = false;

    /// <summary>
    /// Static, so toggling it affects every handler; when true, handlers log full parsed payloads.
    /// </summary>
    public static bool ENABLE_DEBUG_DETAIL_PROTOBUF = false;
    /// <summary>
    /// True from the socket Connect event until the next DisconnectToServer; PingServer and
    /// checkStillConnect depend on it.
    /// </summary>
    private bool isLoginSuccessful = false;

    /// <summary>
    /// thoi gian Ping Server
    /// </summary>
    public float PING_TIME_OUT = 4f;
    /// <summary>
    /// 0 means no ping recorded yet; otherwise it holds the realtimeSinceStartup of the last
    /// recorded ping.
    /// </summary>
    private float lastPingTime = 0;
    private int timeOutCount = 0;

    bool isShowMessageWhenDisconnect = true;
    // Use this for initialization
    void Start()
    {
        // Keeps this object alive across Unity scene loads so the connection outlives scene
        // changes.
        DontDestroyOnLoad(this);
    }

    // Update is called once per frame
    void Update()
    {

    }



    /// <summary>
    /// Unlike checkStillConnect, this is true right after Connect is called, even before the server
    /// accepts the connection.
    /// </summary>
    public bool IsConnecting
    {
        get
        {
            if (socket != null && isStillConnect)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    public bool checkStillConnect()
    {
        return socket != null && isLoginSuccessful;
    }

    public void Connect(string uri, Action<object> callback)
    {
        socketoption = new SocketOptions();
        // AutoConnect off lets every handler be attached before socketManager.Open() at the end
        // starts connecting; ReconnectionAttempts 0 stops the library from retrying a lost
        // connection.
        socketoption.AutoConnect = false;
        socketoption.ReconnectionAttempts = 0;


        // HTTPManager.ConnectTimeout is static, so this 30 s limit applies to all BestHTTP
        // connections in the process.
        BestHTTP.HTTPManager.ConnectTimeout = TimeSpan.FromSeconds(30);


        // Appends the Socket.IO path to the base, so a base of X becomes X/socket.io/.
        this.uri = uri + "/socket.io/";

        socketManager = new SocketManager(new Uri(this.uri), socketoption);
        socket = socketManager.GetSocket("/gameserver");
        isStillConnect = true;
        // Reset on each Connect so a previous session's login state does not carry over before the
        // new Connect event.
        isLoginSuccessful = false;

        Debug.LogError("[ProtobufServerManager] Start try to connect to server, above socket.On");

        socket.On(SocketIOEventTypes.Connect, (socket_, originalPacket, args) =>
        {//socketIO System event
            Debug.LogError("Connect Ok");
            Debug.LogError("[DisconnectToServer] set isLoginSuccessful = TRUE -----");
            isLoginSuccessful = true;
            MC_S_Connected connected = new MC_S_Connected();
            isStillConnect = true;

            // The callback receives an MC_S_Connected whose id is left null.
            callback(connected);
        });

        socket.On(SocketIOEventTypes.Disconnect, (socket_, originalPacket, args) =>
        {
            //socketIO System event
            Debug.LogError("Event DISCONNECT");
            // Disconnect and Error both end in DisconnectToServer, so either one announces
            // Evt_Online_Disconnect and drops the socket.
            DisconnectToServer();
        });
        socketManager.Socket.On(SocketIOEventTypes.Error, (socket_, originalPacket, args) =>
        {
            Debug.LogError("Connection error");
            DisconnectToServer();
        });

        socketManager.Socket.On("reconnect_failed", (socket_, originalPacket, args) =>
        {
          
        });

        // Each numeric event name is bound here to the handler that builds the matching M_S_
        // message; a new server push needs both a handler and a binding before Open() is called.
        socket.On("1000", new SocketIOCallback(OnHasError));

        socket.On("201", new SocketIOCallback(OnJoin_Room_Status));
        socket.On("203", new SocketIOCallback(OnSync_Room_Status));
        socket.On("205", new SocketIOCallback(OnReady_Play_Room));
        socket.On("208", new SocketIOCallback(OnChat_Room));
        socket.On("202", new SocketIOCallback(OnMove_To_Game_Play));
        socket.On("206", new SocketIOCallback(OnFinish));
        socket.On("204", new SocketIOCallback(OnRoom_Error_To_Play));
        socket.On("209", new SocketIOCallback(OnKickOff_Room));
        socket.On("207", new SocketIOCallback(OnSyncUserBehavior));

        socketManager.Open();
    }

    public void startJobPingToServer(){
		// Schedules PingServer every PING_TIME_OUT seconds with no initial delay, and resets both
		// counters.
		InvokeRepeating("PingServer", 0f, PING_TIME_OUT);
		this.lastPingTime = 0;
		this.timeOutCount = 0;
    }

    private void PingServer(){
        // Skipped entirely when not logged in, so the counters stay frozen while disconnected.
        if (socket != null && isLoginSuccessful){
            // Each call made while lastPingTime is set counts one miss. With a 4 s period, t=0
            // records the time, t=4, 8 and 12 raise the count to 1, 2 and 3, and t=16 pushes it to
            // 4 > 3, which logs the timeout and clears both values so the cycle starts over.
            if (this.lastPingTime != 0) {
                this.timeOutCount++;
                if (this.timeOutCount > 3) {
                    //tra loi timeout
                    this.timeOutCount = 0;
                    this.lastPingTime = 0;
                    Debug.LogError("TIMEOUT Disconnect");
                    return;
                }
            }
            this.lastPingTime = Time.realtimeSinceStartup;
		}
    }

    public void DisconnectToServer()
    {
        Debug.LogError("[DisconnectToServer] set isLoginSuccessful = false");
        // Cleared on every call, even when the teardown below is skipped.
        isLoginSuccessful = false;
        if (isStillConnect && socket != null)
        {
            Debug.LogError("Call disconnect to server");
            // Cleared before tearing down so that if closing the socket raises the Disconnect or
            // Error handler again, the re-entrant call skips this block and does not announce
            // twice.
            isStillConnect = false;
            MessageBus.Announce(new Message(MessageBusType.Evt_Online_Disconnect, null));

            socket.Disconnect();
            // Handlers are removed from both the namespace socket and the manager's root socket,
            // so no callback runs on these objects after they are released.
            socket.Off();

            socketManager.Socket.Off();
            socketManager.Close();

            Debug.LogError("Set socket is null [DisconnectToServer]");
            socket = null;
            socketManager = null;

        }


    }

    public void sendRequestToServer(GeneralRequest dataSend, Action<GeneralResponse> callback)
    {
          // Serializes the request into a buffer of exactly CalculateSize() bytes.
          int size = dataSend.CalculateSize();
          byte[] rs = new byte[size];
          dataSend.WriteTo(new Google.Protobuf.CodedOutputStream(rs));
        // With no socket the request is dropped and callback is never called.
        if (socket != null)
        {
            socket.Emit("request", new SocketIOAckCallback((socket_, originalPacket, args) =>
            {
                    // The acknowledgement's first binary attachment holds the GeneralResponse,
                    // which is handed to callback.
                    GeneralResponse data = GeneralResponse.Parser.ParseFrom(originalPacket.Attachments[0]);
                    callback(data);
            }), new object[] { rs });
        }
    }


    private void OnHasError(Socket socket, Packet originalPacket, params object[] args)
    {
        // Builds M_S_HasError without reading anything from the packet.
        M_S_HasError message = new M_S_HasError();
        message.Process();
    }

    private void OnJoin_Room_Status(Socket socket, Packet originalPacket, params object[] args){

        if (ENABLE_DEBUG_DETAIL_PROTOBUF){
            Debug.LogError("***RECEIVE message OnJoin_Room_Status");
        }

        // Only this handler wraps parsing and processing in try/catch, so a parse failure here is
        // logged; in the other handlers an exception propagates out of the socket callback.
        try{
            GeneralEmitFromServer data = GeneralEmitFromServer.Parser.ParseFrom(originalPacket.Attachments[0]);
            if (ENABLE_DEBUG_DETAIL_PROTOBUF){
                Debug.LogError("***receive message OnJoin_Room_Status from server: " + data.ToString());
            }
            M_S_Join_Room_Status message = new M_S_Join_Room_Status(data) ;
            message.Process();
        }
        catch(Exception ex){
            Debug.LogError("***OnJoin_Room_Status failed: " + ex);
        }
    }

    private void OnSync_Room_Status(Socket socket, Packet originalPacket, params object[] args){
        GeneralEmitFromServer data = GeneralEmitFromServer.Parser.ParseFrom(originalPacket.Attachments[0]);
        if (ENABLE_DEBUG_DETAIL_PROTOBUF){
            Debug.LogError("***receive message OnSync_Room_Status from server: " + data.ToString());
        }
        M_S_Sync_Room_Status message = new M_S_Sync_Room_Status(data);
        message.Process();
    }

    private void OnReady_Play_Room(Socket socket, Packet originalPacket, params object[] args){
        Debug.LogError("***receive message OnReady_Play_Room from server");
        GeneralEmitFromServer data = GeneralEmitFromServer.Parser.ParseFrom(originalPacket.Attachments[0]);
        if (ENABLE_DEBUG_DETAIL_PROTOBUF){
            Debug.LogError("***data: " + data.ToString());
        }
        M_S_Ready_Play_Room message = new M_S_Ready_Play_Room(data);
        message.Process();
    }

    private void OnChat_Room(Socket socket, Packet originalPacket, params object[] args){
        GeneralEmitFromServer data = GeneralEmitFromServer.Parser.ParseFrom(originalPacket.Attachments[0]);
        if (ENABLE_DEBUG_DETAIL_PROTOBUF){
            Debug.LogError("***receive message OnChat_Room from server: " + data.ToString());
        }
        M_S_Chat_Room message = new M_S_Chat_Room(data);
        message.Process();
    }

    private void OnMove_To_Game_Play(Socket socket, Packet originalPacket, params object[] args){
        GeneralEmitFromServer data = GeneralEmitFromServer.Parser.ParseFrom(originalPacket.Attachments[0]);
        if (ENABLE_DEBUG_DETAIL_PROTOBUF){
            Debug.LogError("***receive message OnMove_To_Game_Play from server: " + data.ToString());
        }
        M_S_Move_To_Game_Play message = new M_S_Move_To_Game_Play(data);
        message.Process();
    }

    private void OnFinish(Socket socket, Packet originalPacket, params object[] args)
    {
        if (ENABLE_DEBUG_DETAIL_PROTOBUF){
            Debug.LogError("***receive message OnFinish from server");
        }
        GeneralEmitFromServer data = GeneralEmitFromServer.Parser.ParseFrom(originalPacket.Attachments[0]);
        if (ENABLE_DEBUG_DETAIL_PROTOBUF){
            Debug.LogError("data: " + data.ToString());
        }
        M_S_Finish message = new M_S_Finish(data);
        message.Process();
    }


    private void OnRoom_Error_To_Play(Socket socket, Packet originalPacket, params object[] args)
    {
        GeneralEmitFromServer data = GeneralEmitFromServer.Parser.ParseFrom(originalPacket.Attachments[0]);
        if (ENABLE_DEBUG_DETAIL_PROTOBUF){
            Debug.LogError("***receive message OnRoom_Error_To_Play from server: " + data.ToString());
        }
        M_S_Room_Error_To_Play message = new M_S_Room_Error_To_Play(data);
        message.Process();
    }

    private void OnKickOff_Room(Socket socket, Packet originalPacket, params object[] args)
    {
        GeneralEmitFromServer data = GeneralEmitFromServer.Parser.ParseFrom(originalPacket.Attachments[0]);
        if (ENABLE_DEBUG_DETAIL_PROTOBUF){
            Debug.LogError("***receive message OnKickOff_Room from server: " + data.ToString());
        }
        M_S_KickOff_Room message = new M_S_KickOff_Room(data);
        message.Process();
    }

    private void OnSyncUserBehavior(Socket socket, Packet originalPacket, params object[] args)
    {
        GeneralEmitFromServer data = GeneralEmitFromServer.Parser.ParseFrom(originalPacket.Attachments[0]);
        // Parses and forwards without debug logging; the room check in
        // M_S_SyncUserBehavior.Process decides whether listeners see it.
        M_S_SyncUserBehavior message = new M_S_SyncUserBehavior(data);
        message.Process();
    }
}
