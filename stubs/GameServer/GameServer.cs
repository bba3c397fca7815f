// Game server stand-in: the game's backend (api.php), as a loopback HTTP server using the game's own message classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;

namespace GameServerStandIn
{
    /// <summary>
    /// Errors the server can be told to give instead of its normal answer.
    /// </summary>
    public enum FailureMode { None, NoAnswer, EmptyBody, FailedCall, Maintenance }

    /// <summary>
    /// Answers POST .../api.php?messageType=&lt;full type name&gt; with a ResponseMessage computed from
    /// the request and the one player's state. GET /control?fail=&lt;mode&gt; switches the failure mode.
    /// </summary>
    public partial class GameServer : IDisposable
    {
        public const int DefaultPort = 8888;

        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();
        private Thread _thread;

        public int Port { get; private set; }
        public GameData Data { get; private set; }
        public PlayerState Player { get; private set; }
        public volatile FailureMode Failure;
        public Action<string> Log = s => Console.WriteLine("[GameServer] " + s);

        public GameServer(int port = DefaultPort, string dataDirectory = null)
        {
            Port = port;
            ProtobufInit.Initialize();
            Data = new GameData(dataDirectory ?? DefaultDataDirectory);
            Player = new PlayerState(Data);
            JoinPlayers(dataDirectory ?? DefaultDataDirectory);
        }

        public static string DefaultDataDirectory
        {
            get { return Path.Combine(AppContext.BaseDirectory, "data"); }
        }

        public static FailureMode ParseFailure(string text)
        {
            switch ((text ?? "").Trim().ToLowerInvariant().Replace("-", "").Replace("_", ""))
            {
                case "": case "none": case "off": return FailureMode.None;
                case "noanswer": return FailureMode.NoAnswer;
                case "empty": case "emptybody": return FailureMode.EmptyBody;
                case "failed": case "failedcall": case "fail": return FailureMode.FailedCall;
                case "maintenance": return FailureMode.Maintenance;
                default: throw new ArgumentException("unknown failure mode " + text + " (none, no-answer, empty, failed, maintenance)");
            }
        }

        /// <summary>
        /// A free loopback port, for a server started by a test.
        /// </summary>
        public static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Start()
        {
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", Port));
            _listener.Prefixes.Add(string.Format("http://localhost:{0}/", Port));
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true, Name = "GameServer" };
            _thread.Start();
            Log(string.Format("listening on http://127.0.0.1:{0}/api.php and http://localhost:{0}/api.php ({1} models, failure mode {2})", Port, Data.Keys.Count, Failure));
        }

        public void Stop()
        {
            if (_listener.IsListening)
            {
                _listener.Stop();
            }
            _listener.Close();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                var path = context.Request.Url.AbsolutePath;
                if (path == "/control")
                {
                    Failure = ParseFailure(context.Request.QueryString["fail"]);
                    Log("failure mode now " + Failure);
                    Reply(context, 200, "text/plain", System.Text.Encoding.UTF8.GetBytes(Failure + "\n"));
                    return;
                }
                if (context.Request.HttpMethod != "POST" || !path.EndsWith("api.php", StringComparison.Ordinal))
                {
                    Reply(context, 404, "text/plain", new byte[0]);
                    return;
                }
                var messageType = MessageTypeOf(context.Request.RawUrl);
                byte[] body;
                using (var buffer = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(buffer);
                    body = buffer.ToArray();
                }
                var failure = Failure;
                switch (failure)
                {
                    case FailureMode.NoAnswer:
                        Log(messageType + ": failure mode, no answer");
                        // Promises a body, then drops the connection: the client sees the exchange fail.
                        context.Response.ContentLength64 = 1024;
                        context.Response.OutputStream.Flush();
                        context.Response.Abort();
                        return;
                    case FailureMode.EmptyBody:
                        Log(messageType + ": failure mode, empty body");
                        Reply(context, 200, "application/x-protobuf", new byte[0]);
                        return;
                }
                ResponseMessage response;
                lock (_lock)
                {
                    response = failure == FailureMode.None ? Answer(messageType, body) : FailedAnswer(messageType, failure);
                }
                Reply(context, 200, "application/x-protobuf", response.Serialize());
            }
            catch (Exception e)
            {
                Log("error: " + e);
                try { Reply(context, 500, "text/plain", System.Text.Encoding.UTF8.GetBytes(e.Message)); } catch (Exception) { }
            }
        }

        private static string MessageTypeOf(string rawUrl)
        {
            const string key = "messageType=";
            int start = rawUrl.LastIndexOf(key, StringComparison.Ordinal);
            if (start < 0) return "";
            start += key.Length;
            int end = rawUrl.IndexOf('&', start);
            return Uri.UnescapeDataString(end < 0 ? rawUrl.Substring(start) : rawUrl.Substring(start, end - start));
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, byte[] bytes)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private ResponseMessage FailedAnswer(string messageType, FailureMode failure)
        {
            var response = new ResponseMessage();
            response.callResult.serverTime = (int) PlayerState.UnixTime;
            if (failure == FailureMode.Maintenance)
            {
                Log(messageType + ": failure mode, maintenance");
                response.callResult.error = new ErrorMessage("The game is down for maintenance.", ErrorMessage.kMaintenanceCode);
                if (Data.Has("MaintenanceNotices"))
                {
                    AddModel(response, "DisplayNotices", Data.Build("MaintenanceNotices"));
                }
            }
            else
            {
                Log(messageType + ": failure mode, failed call");
                response.callResult.error = new ErrorMessage("The call failed on the server.", 500);
            }
            return response;
        }

        /// <summary>
        /// The normal answer, by type: the request's piggy-backed change events are applied once it is answered (before
        /// the answer for the types that read the player's state), and not when it is refused.
        /// </summary>
        private ResponseMessage Answer(string messageType, byte[] body)
        {
            var type = MessageBuilder.FindType(messageType);
            if (type == null)
            {
                Log("unknown message type " + messageType);
                return new ResponseMessage(new ErrorMessage("Unknown messageType " + messageType, 400));
            }
            var request = (ISerializableByteArray) Activator.CreateInstance(type);
            request.Deserialize(body);
            var requestMessage = request is IAPIRequest ? ((IAPIRequest) request).RequestMessage : null;

            var response = new ResponseMessage();
            response.callResult.success = true;
            response.callResult.serverTime = (int) PlayerState.UnixTime;
            var changed = new HashSet<string>();
            bool isLogin = request is LoginMessage;
            // The player of the device that asks: at login the one the device is tied to, else the session's.
            var player = isLogin ? PlayerOfDevice(((LoginMessage) request).asid) : _players.FirstOrDefault(p => requestMessage != null && p.Sessions.Contains(requestMessage.st));
            if (player == null)
            {
                Log(type.Name + ": unknown session, asking the client to log in again");
                response.callResult.success = false;
                response.callResult.error = new ErrorMessage("Session expired.", 401);
                return response;
            }
            Player = player;
            // The change events the request carries are applied once it is answered, and not when it is refused (the
            // client sends them again); the answers that read the player's state apply them first.
            var events = requestMessage != null && requestMessage.changeEventMessageList != null ? requestMessage.changeEventMessageList.GetChangeEventList() : null;
            Action applyEvents = () =>
            {
                if (events != null && !Player.Apply(events, changed, Log))
                {
                    // The client's data goes: the player's models come back whole.
                    response.callResult.clearLocalData = true;
                    changed.UnionWith(Data.Keys.Where(k => k != "MaintenanceNotices"));
                }
                events = null;
            };

            switch (type.Name)
            {
                case "LoginMessage":
                    applyEvents();
                    Player.StartSession();
                    Player.GrantDailyBonuses();
                    response.callResult.returnMessage = new SelfDescribingProtobufMessage(new LoginResponseMessage { socialIdsWithSocialAccount = SocialIdsOf(Player) });
                    foreach (var key in Data.Keys.Where(k => k != "MaintenanceNotices"))
                    {
                        AddModel(response, key, Player.Model(key));
                    }
                    Player.NoticesSent();
                    changed.Clear();
                    break;
                case "CollectMembershipMessage":
                    var collect = (Belsavel.Core.API.CollectMembershipMessage) request;
                    if (Player.CollectMembership(collect.membershipId, collect.collectTime))
                    {
                        changed.Add("UserInfo");
                        changed.Add("UserMembershipList");
                    }
                    else
                    {
                        Log(type.Name + ": no membership of that id due, refused");
                        response.callResult.success = false;
                        response.callResult.error = new ErrorMessage("No membership of that id due for a collect.", 400);
                    }
                    break;
                case "GooglePlayTransactionMessage":
                case "AppleStoreTransactionMessage":
                case "AmazonMarketTransactionMessage":
                    // No store here can vouch for a receipt: every purchase is refused, nothing is granted.
                    Log(type.Name + ": purchase not validated, refused");
                    Player.RefusedReceipts.Add(type.Name + ": " + MessageBuilder.GetMember(request, "data"));
                    response.callResult.success = false;
                    response.callResult.error = new ErrorMessage("Purchase could not be validated.", 402);
                    break;
                case "EditUsernameMessage":
                    Player.Rename((string) MessageBuilder.GetMember(request, "username"));
                    changed.Add("UserInfo");
                    break;
                case "SetDeviceTokenMessage":
                    Player.DeviceToken = (string) MessageBuilder.GetMember(request, "deviceToken");
                    break;
                case "UnlockAllLevelsMessage":
                    Player.UnlockAllLevels();
                    changed.Add("UserInfo");
                    break;
                case "SocialUserProfileRequestMessage":
                    AnswerSocialUserProfile((Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage) request, response);
                    break;
                case "SocialSignInMessage":
                    applyEvents();
                    AnswerSocialSignIn((Belsavel.Core.SocialSignOn.SocialSignInMessage) request, response, changed);
                    break;
                case "SocialSignOutAttemptRequestMessage":
                case "SocialSignOutMessage":
                    if (AnswerSocialSignOut(type.Name == "SocialSignOutAttemptRequestMessage", (StringToStringDictionaryMessage) MessageBuilder.GetMember(request, "socialIds"), response))
                    {
                        break;
                    }
                    goto default;
                case "FacebookUpdateGameFriendsMessage":
                case "GetLeaderboardMessage":
                case "GetGroupDataMessage":
                    AnswerFriends(request, changed);
                    break;
                case "CollectEventCompletedRewardsMessage":
                case "GlobalEventGetLeaderboardMessage":
                case "KingOfTheHillMatchmakeUserMessage":
                case "KingOfTheHillGetPotentialBracketMessage":
                case "KingOfTheHillEnthronementMessage":
                case "KingOfTheHillDethronementPollMessage":
                    applyEvents();
                    AnswerEvent(type.Name, request, response, changed);
                    break;
                case "ApplyChangesMessage":
                    // Its change events are applied below; the models they changed go back.
                    break;
                case "GetNewsMessage":
                    changed.Add("News");
                    break;
                case "GetReplayEventLeaderboardMessage":
                    changed.Add("ReplayEventProgressLeaderboard");
                    changed.Add("UserReplayEventLeaderboardInfo");
                    break;
                case "OrderBoardUpdateTicketsMessage":
                    // This game keeps no order board: the player's ticket list is empty.
                    response.callResult.returnMessage = new SelfDescribingProtobufMessage(new Belsavel.OrderBoard.OrderTicketListMessage());
                    break;
                default:
                    // A request this server keeps nothing for fails by name.
                    Log(type.Name + ": not answered by this server, failed call");
                    response.callResult.success = false;
                    response.callResult.error = new ErrorMessage("The server does not answer " + type.Name + ".", 400);
                    break;
            }
            if (response.callResult.success)
            {
                applyEvents();
                // The session of the device that asked: the one it sent, else the one its login or switch started.
                response.callResult.session = new SessionMessage { token = !isLogin && Player.Sessions.Contains(requestMessage.st) ? requestMessage.st : Player.SessionToken, userId = Player.UserInt("id") };
            }
            Log(string.Format("{0} ({1} bytes{2})", type.Name, body.Length, changed.Count > 0 ? ", changed " + string.Join(",", changed) : ""));
            foreach (var key in changed)
            {
                AddModel(response, key, Player.Model(key));
            }
            if (!isLogin)
            {
                AddModel(response, "GameContext", Player.Model("GameContext"));
            }
            return response;
        }

        private void AddModel(ResponseMessage response, string key, object value)
        {
            var message = value as ISerializableByteArray;
            if (message == null)
            {
                return;
            }
            var keys = new List<string>(response.modelKeys ?? new string[0]) { key };
            var values = new List<SelfDescribingProtobufMessage>(response.modelValues ?? new SelfDescribingProtobufMessage[0]) { new SelfDescribingProtobufMessage(message) };
            response.modelKeys = keys.ToArray();
            response.modelValues = values.ToArray();
        }
    }
}
