// SmartFox 2X client replacement (stand-in written from the game's calls): the event types.
// BaseEvent carries a type and a Params table (a missing key reads as null), SFSEvent names the
// event types the game listens to, EventListenerDelegate is the listener signature.
using System.Collections;

namespace Sfs2X.Core
{
    public delegate void EventListenerDelegate(BaseEvent evt);

    public class BaseEvent
    {
        public BaseEvent(string type, IDictionary args = null)
        {
            Type = type;
            Params = args ?? new Hashtable();
        }

        public string Type { get; private set; }

        public IDictionary Params { get; private set; }
    }

    public class SFSEvent : BaseEvent
    {
        // Params: "success" (bool); on failure also "errorMessage" (string).
        public const string CONNECTION = "connection";
        // Params: "reason" (string: "manual" for Disconnect, "unknown" for a killed or dropped connection).
        public const string CONNECTION_LOST = "connectionLost";
        // Params: "user" (User, IsItMe true), "data" (SFSObject).
        public const string LOGIN = "login";
        // Params: "errorMessage" (string), "errorCode" (short).
        public const string LOGIN_ERROR = "loginError";
        // Params: "room" (Room).
        public const string ROOM_JOIN = "roomJoin";
        // Params: "errorMessage" (string), "errorCode" (short).
        public const string ROOM_JOIN_ERROR = "roomJoinError";
        // Params: "room" (Room), "changedVars" (ArrayList of names). Never raised: no room has variables.
        public const string ROOM_VARIABLES_UPDATE = "roomVariablesUpdate";
        // Params: "user" (User), "changedVars" (ArrayList of names).
        public const string USER_VARIABLES_UPDATE = "userVariablesUpdate";
        // Params: "cmd" (string), "params" (SFSObject), "user" (User, this client's own user).
        public const string EXTENSION_RESPONSE = "extensionResponse";

        public SFSEvent(string type, IDictionary args = null) : base(type, args)
        {
        }
    }
}
