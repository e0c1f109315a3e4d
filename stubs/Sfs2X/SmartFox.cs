// SmartFox 2X client replacement (stand-in written from the game's calls): the client object.
// Listeners are kept per event type; events are queued and delivered only by ProcessEvents (the
// game calls it from Update). Connect reaches the in-process game-server stand-in
// (GameServer.GameServerStandIn.Instance) only when the host is "127.0.0.1" or "localhost"; any
// other host queues CONNECTION with success false and nothing is sent anywhere. Send does nothing
// while not connected. Log listeners are kept but never fired.
using System;
using System.Collections;
using System.Collections.Generic;
using GameServer;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using Sfs2X.Logging;
using Sfs2X.Requests;
using Sfs2X.Util;

namespace Sfs2X
{
    public class SmartFox : IGameClient
    {
        private readonly Dictionary<string, List<EventListenerDelegate>> listeners = new Dictionary<string, List<EventListenerDelegate>>();
        private readonly Queue<BaseEvent> events = new Queue<BaseEvent>();
        private ServerSession session;
        private User mySelf;

        public bool IsConnected
        {
            get { return session != null; }
        }

        public void AddEventListener(string eventType, EventListenerDelegate listener)
        {
            List<EventListenerDelegate> list;
            if (!listeners.TryGetValue(eventType, out list))
            {
                list = new List<EventListenerDelegate>();
                listeners.Add(eventType, list);
            }
            list.Add(listener);
        }

        public void RemoveEventListener(string eventType, EventListenerDelegate listener)
        {
            List<EventListenerDelegate> list;
            if (listeners.TryGetValue(eventType, out list))
            {
                list.Remove(listener);
            }
        }

        public void RemoveAllEventListeners()
        {
            listeners.Clear();
        }

        // The replacement writes no log, so log listeners are never called.
        public void AddLogListener(LogLevel level, EventListenerDelegate listener)
        {
        }

        public void Connect(ConfigData config)
        {
            if (IsConnected)
            {
                return;
            }
            string host = config == null ? null : config.Host;
            if (host == "127.0.0.1" || string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase))
            {
                session = GameServerStandIn.Instance.Connect(this);
                Queue(SFSEvent.CONNECTION, "success", true);
            }
            else
            {
                Queue(SFSEvent.CONNECTION, "success", false, "errorMessage", "Connection failed: cannot reach " + host);
            }
        }

        // Closes the connection; CONNECTION_LOST follows with reason "manual".
        public void Disconnect()
        {
            Close("manual");
        }

        // Drops the connection abruptly; CONNECTION_LOST follows with reason "unknown".
        public void KillConnection()
        {
            Close("unknown");
        }

        private void Close(string reason)
        {
            if (!IsConnected)
            {
                return;
            }
            ServerSession closing = session;
            session = null;
            mySelf = null;
            GameServerStandIn.Instance.Disconnect(closing);
            Queue(SFSEvent.CONNECTION_LOST, "reason", reason);
        }

        public void Send(IRequest request)
        {
            if (!IsConnected)
            {
                return;
            }
            GameServerStandIn server = GameServerStandIn.Instance;
            LoginRequest login = request as LoginRequest;
            if (login != null)
            {
                server.Login(session, login.UserName);
                return;
            }
            JoinRoomRequest join = request as JoinRoomRequest;
            if (join != null)
            {
                server.JoinRoom(session, join.RoomName);
                return;
            }
            ExtensionRequest extension = request as ExtensionRequest;
            if (extension != null)
            {
                SFSObject parameters = extension.Parameters as SFSObject;
                server.HandleExtension(session, extension.Command, parameters == null ? new SFSObject() : parameters.Copy());
            }
        }

        // Delivers the events queued before this call, in order, to the listeners of their type.
        public void ProcessEvents()
        {
            int count = events.Count;
            for (int i = 0; i < count && events.Count > 0; i++)
            {
                BaseEvent evt = events.Dequeue();
                List<EventListenerDelegate> list;
                if (listeners.TryGetValue(evt.Type, out list))
                {
                    foreach (EventListenerDelegate listener in list.ToArray())
                    {
                        listener(evt);
                    }
                }
            }
        }

        private void Queue(string type, params object[] keysAndValues)
        {
            Hashtable args = new Hashtable();
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
            {
                args[keysAndValues[i]] = keysAndValues[i + 1];
            }
            events.Enqueue(new SFSEvent(type, args));
        }

        #region Calls from the server stand-in

        void IGameClient.LoggedIn(int userId, string userName)
        {
            mySelf = new User(userId, userName, true);
            Queue(SFSEvent.LOGIN, "user", mySelf, "data", new SFSObject());
        }

        void IGameClient.RoomJoined(int roomId, string roomName)
        {
            Queue(SFSEvent.ROOM_JOIN, "room", new Room(roomId, roomName));
        }

        void IGameClient.RoomJoinFailed(string message)
        {
            Queue(SFSEvent.ROOM_JOIN_ERROR, "errorMessage", message, "errorCode", (short)19);
        }

        void IGameClient.UserVariableSet(string name, object value)
        {
            mySelf.SetVariable(new UserVariable(name, value));
            Queue(SFSEvent.USER_VARIABLES_UPDATE, "user", mySelf, "changedVars", new ArrayList { name });
        }

        void IGameClient.ExtensionResponse(string cmd, SFSObject parameters)
        {
            Queue(SFSEvent.EXTENSION_RESPONSE, "cmd", cmd, "params", parameters.Copy(), "user", mySelf);
        }

        void IGameClient.ConnectionClosed(string reason, bool raiseEvent)
        {
            session = null;
            mySelf = null;
            if (raiseEvent)
            {
                Queue(SFSEvent.CONNECTION_LOST, "reason", reason);
            }
        }

        #endregion
    }
}
