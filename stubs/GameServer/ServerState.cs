// Game-server stand-in: the state it keeps (users with their currencies, stadium level, fantasy
// teams and per-player training), the player pool and stadium level table from seed.json, the
// open connections and the record of received requests. Plain data, public for tests' asserts.
using System.Collections.Generic;
using Sfs2X.Entities.Data;

namespace GameServer
{
    public class ServerUser
    {
        public string CommId { get; set; }
        public int GoldCards { get; set; }
        public int DiamondCards { get; set; }
        public int TrophyCount { get; set; }
        public int MinTrophyCount { get; set; }
        public int GamesWon { get; set; }
        public int StadiumLevel { get; set; }
        public long CreatedUtcMs { get; set; }
        // Set when the user's connection ends; a new user starts with the creation time.
        public long LastOfflineUtcMs { get; set; }
        // Season week of the last requestUserCommId; 0 = never (that login is not a new week).
        public int LastLoginWeek { get; set; }
        // 0 = never claimed.
        public long DailyRewardClaimedUtcMs { get; set; }
        public List<FantasyTeam> Teams { get; set; } = new List<FantasyTeam>();
    }

    public class FantasyTeam
    {
        public string TeamId { get; set; }
        // Season week in which the team was drafted; the login reply carries only this week's teams.
        public int DraftedWeek { get; set; }
        public List<TeamPlayer> Players { get; set; } = new List<TeamPlayer>();
    }

    // One pool player on one user's team, with that user's training of him.
    public class TeamPlayer
    {
        // Id of the pool player.
        public string Id { get; set; }
        // Mod level (0-5) per score type: PaTD, RuYd, Recpt, XP, FG.
        public Dictionary<string, int> ModLevels { get; set; } = new Dictionary<string, int>();
        public bool CurrentlyTraining { get; set; }
        public string TrainingScoreType { get; set; }
        public long TrainingStartedUtcMs { get; set; }

        public int GetModLevel(string scoreType)
        {
            int level;
            return scoreType != null && ModLevels.TryGetValue(scoreType, out level) ? level : 0;
        }
    }

    public class PoolPlayer
    {
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        // QB, RB, WR, TE or K.
        public string Position { get; set; }
        public string ImageIndex { get; set; }
        public int Rank { get; set; }
        // This week's fantasy points.
        public double Score { get; set; }
    }

    public class StadiumLevelRow
    {
        public int Level { get; set; }
        public int MaxGoldCards { get; set; }
        // Room score type -> how many rooms of that type the level allows.
        public Dictionary<string, int> AvailRooms { get; set; } = new Dictionary<string, int>();
        public int NRoom { get; set; }
        public int NConssn { get; set; }
    }

    public class ReceivedRequest
    {
        // The connection's commId when the request arrived (null before requestUserCommId).
        public string CommId { get; set; }
        public string Cmd { get; set; }
        public SFSObject Params { get; set; }
        public long AtUtcMs { get; set; }
    }

    // One open client connection.
    public class ServerSession
    {
        public int UserId { get; internal set; }
        public string UserName { get; internal set; }
        public bool LoggedIn { get; internal set; }
        public string CommId { get; internal set; }
        public string RoomName { get; internal set; }
        internal IGameClient Client { get; set; }
    }

    internal class SeedFile
    {
        public long SeasonStartUtcMs { get; set; }
        public int DailyRewardGold { get; set; }
        public ServerUser NewUser { get; set; }
        public List<StadiumLevelRow> StadiumLevels { get; set; }
        public List<PoolPlayer> Players { get; set; }
        public List<ServerUser> Users { get; set; }
    }

    // What the server calls on a connected client (the SmartFox replacement implements it).
    internal interface IGameClient
    {
        void LoggedIn(int userId, string userName);
        void RoomJoined(int roomId, string roomName);
        void RoomJoinFailed(string message);
        void UserVariableSet(string name, object value);
        void ExtensionResponse(string cmd, SFSObject parameters);
        void ConnectionClosed(string reason, bool raiseEvent);
    }
}
