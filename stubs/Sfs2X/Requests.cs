// SmartFox 2X client replacement (stand-in written from the game's calls): the requests the game
// sends through SmartFox.Send: guest login, joining a room by name, and extension commands.
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
    public interface IRequest
    {
    }

    public class LoginRequest : IRequest
    {
        // An empty user name asks for a guest login.
        public LoginRequest(string userName, string password, string zoneName)
        {
            UserName = userName;
            Password = password;
            ZoneName = zoneName;
        }

        public string UserName { get; private set; }
        public string Password { get; private set; }
        public string ZoneName { get; private set; }
    }

    public class JoinRoomRequest : IRequest
    {
        public JoinRoomRequest(string roomName)
        {
            RoomName = roomName;
        }

        public string RoomName { get; private set; }
    }

    public class ExtensionRequest : IRequest
    {
        public ExtensionRequest(string extCmd, ISFSObject parameters)
        {
            Command = extCmd;
            Parameters = parameters;
        }

        public string Command { get; private set; }
        public ISFSObject Parameters { get; private set; }
    }
}
