using System;
using System.Threading;
using System.Threading.Tasks;
using Spring.Comms;
using Spring.Comms.Interface;
using Spring.DataBinding.Data;

namespace PixelDice.Server
{
    /// <summary>
    /// Opens and keeps the game's connection to its server through Spring.Comms: connect, session
    /// (the server's RSA key, then the client key), login, then a heartbeat while logged in. A
    /// connection that dropped is opened again when the app resumes or a screen asks for it.
    /// The address is read from PIXELDICE_SERVER_HOST and PIXELDICE_SERVER_PORT (default
    /// 127.0.0.1:7400) for every entry of Servers.
    /// </summary>
    class AdminCommManager : SpringTCPSocketInterface
    {
        static AdminCommManager mInstance = new AdminCommManager();

        public static AdminCommManager Instance
        {
            get { return mInstance; }
        }

        const int DefaultPort = 7400;
        const int HeartbeatMilliseconds = 30000;

        Servers server;
        bool initialized;
        bool paused;
        volatile bool socketConnected;
        int connecting;
        Timer heartbeat;

        /// <summary>
        /// The player is handed in before its save is loaded, so the login is the session's own
        /// (SpringCommManager.Login); the player's accounts are registered later by its social manager.
        /// </summary>
        public void Init(Player _localplayer, Servers _server)
        {
            server = _server;
            if (!initialized)
            {
                initialized = true;
                SpringCommManager.Singleton.Initialize();
                SpringCommManager.Singleton.AddClientSpringComTCPSocketInterface(this);
            }
            InitiateConnectionToServer();
        }

        /// <summary>
        /// Connects (when the socket is down) and starts a session on a task, so the game thread does
        /// not wait on the network; the login follows once the session is connected. Does nothing
        /// while logged in or while an earlier attempt is still under way.
        /// </summary>
        public void InitiateConnectionToServer()
        {
            if (!initialized || SpringCommManager.Singleton.ConnectedToServer)
            {
                return;
            }
            if (Interlocked.Exchange(ref connecting, 1) == 1)
            {
                return;
            }
            Task.Run(() =>
            {
                if (!socketConnected)
                {
                    string host = Environment.GetEnvironmentVariable("PIXELDICE_SERVER_HOST");
                    string port = Environment.GetEnvironmentVariable("PIXELDICE_SERVER_PORT");
                    Console.WriteLine("[AdminCommManager] connecting to the " + server + " server");
                    if (!SpringCommManager.Singleton.StartConnection(string.IsNullOrEmpty(host) ? "127.0.0.1" : host,
                        string.IsNullOrEmpty(port) ? DefaultPort : int.Parse(port)))
                    {
                        connecting = 0;
                        return;
                    }
                }
                SpringCommManager.Singleton.StartSession();
            });
        }

        public void OnAppPaused()
        {
            paused = true;
            StopHeartbeat();
        }

        public void OnAppResumed()
        {
            paused = false;
            if (!initialized)
            {
                return;
            }
            if (SpringCommManager.Singleton.ConnectedToServer)
            {
                StartHeartbeat();
            }
            else
            {
                InitiateConnectionToServer();
            }
        }

        /// <summary>
        /// Saves from before 1162 hold no social section, so the player is given this game's own
        /// account id here. The social manager registers it on the server once it is connected.
        /// </summary>
        public void GivePlayerTDDID(Player player)
        {
            bool hasID;
            BrasaVel.UserData user = player.socialmanager.GetUser();
            user.GetThisSocialPair(SocialType.TDD1_UID, out hasID);
            if (!hasID)
            {
                user.AddSocialType(SocialType.TDD1_UID, "", Guid.NewGuid().ToString("N"), Guid.NewGuid().ToString("N"));
                user.HasSubAccountToRegisterOnServer = true;
            }
        }

        void StartHeartbeat()
        {
            lock (this)
            {
                if (heartbeat == null && !paused)
                {
                    heartbeat = new Timer(state =>
                    {
                        if (SpringCommManager.Singleton.ConnectedToServer)
                        {
                            SpringCommManager.Singleton.SendHeartbeat();
                        }
                    }, null, HeartbeatMilliseconds, HeartbeatMilliseconds);
                }
            }
        }

        void StopHeartbeat()
        {
            lock (this)
            {
                if (heartbeat != null)
                {
                    heartbeat.Dispose();
                    heartbeat = null;
                }
            }
        }

        #region SpringTCPSocketInterface

        void SpringTCPSocketInterface.Connected()
        {
            socketConnected = true;
        }

        void SpringTCPSocketInterface.FailedConnection()
        {
            socketConnected = false;
            connecting = 0;
        }

        void SpringTCPSocketInterface.Disconnected()
        {
            socketConnected = false;
            connecting = 0;
            StopHeartbeat();
        }

        void SpringTCPSocketInterface.SessionConnected()
        {
            SpringCommManager.Singleton.Login();
        }

        void SpringTCPSocketInterface.SessionDisconnected()
        {
        }

        void SpringTCPSocketInterface.LoginSucceded(LoginResponse inResponse)
        {
            connecting = 0;
            StartHeartbeat();
        }

        void SpringTCPSocketInterface.LoginFailed(Spring.DataBinding.Data.ErrorDataPacket inErrorDataPacket)
        {
            connecting = 0;
        }

        #endregion
    }
}
