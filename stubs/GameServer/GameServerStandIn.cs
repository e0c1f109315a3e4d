// Game-server stand-in: the in-process server that the SmartFox replacement talks to. It keeps the
// users in memory, seeded from seed.json beside the assembly, and answers the game's extension
// commands in the shapes the game's code reads. Host-side calls (for tests and the example):
// Reset, Clock, DropConnection, PushDraftPlayer,
// NotifyDailyRewardsAvailable, and the Users / Requests / Sessions state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Sfs2X.Entities.Data;

namespace GameServer
{
    public class GameServerStandIn
    {
        public const int MaxModLevel = 5;
        private const long DayMs = 24L * 60 * 60 * 1000;
        private const long WeekMs = 7 * DayMs;
        private static readonly string[] TeamPositions = { "QB", "RB", "WR", "TE", "K" };

        public static GameServerStandIn Instance { get; } = new GameServerStandIn();

        // Server time in UTC milliseconds; tests may replace it to move time. Reset restores real time.
        public Func<long> Clock { get; set; }

        // Users by commId.
        public Dictionary<string, ServerUser> Users { get; private set; }
        // The player pool (seed), by id.
        public Dictionary<string, PoolPlayer> Players { get; private set; }
        public List<StadiumLevelRow> StadiumLevels { get; private set; }
        public long SeasonStartUtcMs { get; private set; }
        public int DailyRewardGold { get; private set; }
        // Every extension request received, in order.
        public List<ReceivedRequest> Requests { get; private set; }
        public List<ServerSession> Sessions { get; private set; }

        private ServerUser newUserTemplate;
        private int nextUserId;
        private int nextCommId;
        private int generatedTeams;

        public GameServerStandIn()
        {
            Sessions = new List<ServerSession>();
            Reset();
        }

        // Reloads the seed, forgets the received requests, restores the real clock and closes every
        // open connection without an event (the clients just read as not connected).
        public void Reset()
        {
            foreach (ServerSession session in Sessions.ToList())
            {
                Close(session, null);
            }
            Clock = () => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            Requests = new List<ReceivedRequest>();
            nextUserId = 1;
            nextCommId = 1;
            generatedTeams = 0;

            SeedFile seed = JsonSerializer.Deserialize<SeedFile>(File.ReadAllText(SeedPath()),
                new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            SeasonStartUtcMs = seed.SeasonStartUtcMs;
            DailyRewardGold = seed.DailyRewardGold;
            newUserTemplate = seed.NewUser;
            StadiumLevels = seed.StadiumLevels;
            Players = seed.Players.ToDictionary(p => p.Id);
            Users = seed.Users.ToDictionary(u => u.CommId);
        }

        private static string SeedPath()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "GameServer", "seed.json");
            return File.Exists(path) ? path : Path.Combine(AppContext.BaseDirectory, "seed.json");
        }

        // Week of the season (1 in the season's first week and before it).
        public int CurrentWeek()
        {
            long since = Clock() - SeasonStartUtcMs;
            return since < 0 ? 1 : (int)(since / WeekMs) + 1;
        }

        public ServerUser GetUser(string commId)
        {
            ServerUser user;
            return commId != null && Users.TryGetValue(commId, out user) ? user : null;
        }

        // Ends the connections of the user with this commId as if the network dropped them: each
        // client gets CONNECTION_LOST (reason "unknown"). Returns how many were dropped.
        public int DropConnection(string commId)
        {
            List<ServerSession> dropped = Sessions.Where(s => s.CommId == commId).ToList();
            foreach (ServerSession session in dropped)
            {
                Close(session, "unknown");
            }
            return dropped.Count;
        }

        // Pushes "myDraftPlayer" (imageIndex, playerPosition of the pool player) to the logged-in
        // clients in the draft: the one user with commId, or every logged-in client when null.
        // Returns how many clients got it.
        public int PushDraftPlayer(string playerId, string commId = null)
        {
            PoolPlayer player = Players[playerId];
            int count = 0;
            foreach (ServerSession session in Sessions.ToList())
            {
                if (!session.LoggedIn || (commId != null && session.CommId != commId))
                {
                    continue;
                }
                SFSObject obj = new SFSObject();
                obj.PutUtfString("imageIndex", player.ImageIndex);
                obj.PutUtfString("playerPosition", player.Position);
                Reply(session, "myDraftPlayer", obj);
                count++;
            }
            return count;
        }

        // Pushes "DailyRewardsAvailable" to each connected user whose daily reward can be claimed.
        public int NotifyDailyRewardsAvailable()
        {
            int count = 0;
            foreach (ServerSession session in Sessions.ToList())
            {
                ServerUser user = GetUser(session.CommId);
                if (user != null && DailyRewardAvailable(user))
                {
                    Reply(session, "DailyRewardsAvailable", new SFSObject());
                    count++;
                }
            }
            return count;
        }

        #region Connection, login and rooms (called by the SmartFox replacement)

        internal ServerSession Connect(IGameClient client)
        {
            ServerSession session = new ServerSession { Client = client };
            Sessions.Add(session);
            return session;
        }

        internal void Disconnect(ServerSession session)
        {
            Close(session, null);
        }

        private void Close(ServerSession session, string reason)
        {
            if (!Sessions.Remove(session))
            {
                return;
            }
            ServerUser user = GetUser(session.CommId);
            if (user != null)
            {
                user.LastOfflineUtcMs = Clock();
            }
            session.Client.ConnectionClosed(reason, reason != null);
        }

        // Every login is accepted; an empty user name gets a guest name.
        internal void Login(ServerSession session, string userName)
        {
            session.UserId = nextUserId++;
            session.UserName = string.IsNullOrEmpty(userName) ? "Guest#" + session.UserId : userName;
            session.LoggedIn = true;
            session.Client.LoggedIn(session.UserId, session.UserName);
        }

        // The only room is "Lobby" (id 1).
        internal void JoinRoom(ServerSession session, string roomName)
        {
            if (!session.LoggedIn)
            {
                return;
            }
            if (roomName != "Lobby")
            {
                session.Client.RoomJoinFailed("Room not found: " + roomName);
                return;
            }
            session.RoomName = roomName;
            session.Client.RoomJoined(1, roomName);
        }

        #endregion

        #region Extension commands

        internal void HandleExtension(ServerSession session, string cmd, SFSObject p)
        {
            p = p ?? new SFSObject();
            Requests.Add(new ReceivedRequest { CommId = session.CommId, Cmd = cmd, Params = p, AtUtcMs = Clock() });
            if (!session.LoggedIn)
            {
                return;
            }
            switch (cmd)
            {
                case "requestUserCommId": RequestUserCommId(session, p); break;
                case "backupProfileData": BackupProfileData(session, p); break;
                case "claimDailyReward": ClaimDailyReward(session, p); break;
                case "fantasyRoster": FantasyRoster(session, p); break;
                case "rfscore": RfScore(session, p); break;
                case "getFantasyTeamsList": GetFantasyTeamsList(session); break;
                case "generateSampleTeam": GenerateSampleTeam(session, p); break;
                case "stmod": StartModTraining(session, p); break;
                case "hltmod": HaltModTraining(session, p); break;
                case "stdmupg": StadiumUpgrade(session, p); break;
            }
        }

        // No usrId, or one the server does not know: a new user with a new commId. The commId is
        // set as the connection's user variable "commId" before the reply.
        private void RequestUserCommId(ServerSession session, SFSObject p)
        {
            int week = CurrentWeek();
            ServerUser user = GetUser(p.GetUtfString("usrId"));
            if (user == null)
            {
                user = NewUser(week);
            }
            bool newWeek = user.LastLoginWeek != 0 && user.LastLoginWeek != week;
            user.LastLoginWeek = week;

            session.CommId = user.CommId;
            session.Client.UserVariableSet("commId", user.CommId);

            long now = Clock();
            SFSObject rtn = new SFSObject();
            rtn.PutBool("success", true);
            rtn.PutBool("newWeek", newWeek);
            PutStadiumLevels(rtn, user.StadiumLevel);
            rtn.PutBool("dailyRewardAvailable", DailyRewardAvailable(user));
            rtn.PutDouble("minTrophyCount", user.MinTrophyCount);
            rtn.PutDouble("trophyCount", user.TrophyCount);
            rtn.PutInt("goldCards", user.GoldCards);
            rtn.PutInt("diamondCards", user.DiamondCards);
            rtn.PutLong("accountAge", (now - user.CreatedUtcMs) / DayMs);
            rtn.PutInt("gamesWon", user.GamesWon);
            rtn.PutLong("lastOffline", user.LastOfflineUtcMs);
            // Only this week's teams, at most numTeams when the game sends it.
            List<FantasyTeam> weekTeams = user.Teams.Where(t => t.DraftedWeek == week)
                .Take(p.ContainsKey("numTeams") ? p.GetInt("numTeams") : int.MaxValue).ToList();
            if (weekTeams.Count > 0)
            {
                SFSObject teams = new SFSObject();
                foreach (FantasyTeam team in weekTeams)
                {
                    teams.PutSFSArray(team.TeamId, PlayerArray(team));
                }
                rtn.PutSFSObject("fantasyTeams", teams);
            }
            Reply(session, "requestUserCommId", rtn);
        }

        private ServerUser NewUser(int week)
        {
            string commId;
            do
            {
                commId = "user-" + nextCommId++;
            } while (Users.ContainsKey(commId));

            long now = Clock();
            ServerUser user = new ServerUser
            {
                CommId = commId,
                GoldCards = newUserTemplate.GoldCards,
                DiamondCards = newUserTemplate.DiamondCards,
                TrophyCount = newUserTemplate.TrophyCount,
                MinTrophyCount = newUserTemplate.MinTrophyCount,
                GamesWon = newUserTemplate.GamesWon,
                StadiumLevel = newUserTemplate.StadiumLevel,
                CreatedUtcMs = now,
                LastOfflineUtcMs = now,
                LastLoginWeek = week,
            };
            Users.Add(commId, user);
            return user;
        }

        // Stores the gold and diamond counts; no reply.
        private void BackupProfileData(ServerSession session, SFSObject p)
        {
            ServerUser user = UserFor(session, p, "usrId");
            if (user == null)
            {
                return;
            }
            if (p.ContainsKey("goldCards"))
            {
                user.GoldCards = p.GetInt("goldCards");
            }
            if (p.ContainsKey("diamondCards"))
            {
                user.DiamondCards = p.GetInt("diamondCards");
            }
        }

        // Once per UTC day. Replies "DailyRewardsClaimed": success, and on success goldCards (the
        // reward added); the user's gold becomes currentGoldCards + reward.
        private void ClaimDailyReward(ServerSession session, SFSObject p)
        {
            ServerUser user = UserFor(session, p, "usrId");
            SFSObject rtn = new SFSObject();
            if (user == null || !DailyRewardAvailable(user))
            {
                rtn.PutBool("success", false);
            }
            else
            {
                int current = p.ContainsKey("currentGoldCards") ? p.GetInt("currentGoldCards") : user.GoldCards;
                user.GoldCards = current + DailyRewardGold;
                user.DailyRewardClaimedUtcMs = Clock();
                rtn.PutBool("success", true);
                rtn.PutInt("goldCards", DailyRewardGold);
            }
            Reply(session, "DailyRewardsClaimed", rtn);
        }

        // Replies draftedPlayersList (the team's players) and leagueWeek; an unknown team gives an
        // empty list.
        private void FantasyRoster(ServerSession session, SFSObject p)
        {
            FantasyTeam team = FindTeam(p.GetUtfString("fantasyTeamId"));
            SFSObject rtn = new SFSObject();
            rtn.PutSFSArray("draftedPlayersList", team != null ? PlayerArray(team) : new SFSArray());
            rtn.PutInt("leagueWeek", CurrentWeek());
            Reply(session, "fantasyRoster", rtn);
        }

        // Replies playerScoreArray (playerId, score per player), teamScore (sum), rank (among all
        // teams by team score, 1 = best; -1 for an unknown team, which also has no teamScore) and week.
        private void RfScore(ServerSession session, SFSObject p)
        {
            FantasyTeam team = FindTeam(p.GetUtfString("fantasyTeamId"));
            SFSObject rtn = new SFSObject();
            SFSArray scores = new SFSArray();
            int rank = -1;
            if (team != null)
            {
                foreach (TeamPlayer teamPlayer in team.Players)
                {
                    SFSObject score = new SFSObject();
                    score.PutUtfString("playerId", teamPlayer.Id);
                    score.PutDouble("score", Players[teamPlayer.Id].Score);
                    scores.AddSFSObject(score);
                }
                double teamScore = TeamScore(team);
                rtn.PutDouble("teamScore", teamScore);
                rank = 1 + Users.Values.SelectMany(u => u.Teams).Count(t => TeamScore(t) > teamScore);
            }
            rtn.PutSFSArray("playerScoreArray", scores);
            rtn.PutInt("rank", rank);
            rtn.PutInt("week", CurrentWeek());
            Reply(session, "rfscore", rtn);
        }

        // Replies teams: the connection's user's team ids joined by ','; no key when it has none.
        private void GetFantasyTeamsList(ServerSession session)
        {
            ServerUser user = GetUser(session.CommId);
            SFSObject rtn = new SFSObject();
            if (user != null && user.Teams.Count > 0)
            {
                rtn.PutUtfString("teams", string.Join(",", user.Teams.Select(t => t.TeamId)));
            }
            Reply(session, "getFantasyTeamsList", rtn);
        }

        // Gives the user a new team of one pool player per position (QB, RB, WR, TE, K), taking
        // each position's players in turn, drafted this week. No reply; the team shows at the next login.
        private void GenerateSampleTeam(ServerSession session, SFSObject p)
        {
            ServerUser user = UserFor(session, p, "usrId");
            if (user == null)
            {
                return;
            }
            int n = generatedTeams++;
            FantasyTeam team = new FantasyTeam { TeamId = "team-" + (2001 + n), DraftedWeek = CurrentWeek() };
            foreach (string position in TeamPositions)
            {
                List<PoolPlayer> atPosition = Players.Values.Where(pl => pl.Position == position).ToList();
                team.Players.Add(new TeamPlayer { Id = atPosition[n % atPosition.Count].Id });
            }
            user.Teams.Add(team);
        }

        // Starts training a player of the connection's user (teamId, playerId, sctype). Replies pid,
        // success (false for a player not on that team).
        private void StartModTraining(ServerSession session, SFSObject p)
        {
            string playerId = p.GetUtfString("playerId");
            TeamPlayer player = FindUserPlayer(session, p.GetUtfString("teamId"), playerId);
            if (player != null)
            {
                player.CurrentlyTraining = true;
                player.TrainingScoreType = p.GetUtfString("sctype");
                player.TrainingStartedUtcMs = Clock();
            }
            SFSObject rtn = new SFSObject();
            rtn.PutUtfString("pid", playerId);
            rtn.PutBool("success", player != null);
            Reply(session, "stmod", rtn);
        }

        // Stops training (teamId, playerId, sctpe, haltFlag, bL). For a player in training, a finished
        // run (haltFlag false) or a bought one (bL) raises the mod level of that score type by one, up
        // to 5; an unfinished halt, or a player not in training, keeps it. Replies pid, success, modlvl
        // (0 for an unknown player).
        private void HaltModTraining(ServerSession session, SFSObject p)
        {
            string playerId = p.GetUtfString("playerId");
            TeamPlayer player = FindUserPlayer(session, p.GetUtfString("teamId"), playerId);
            int modLevel = 0;
            if (player != null)
            {
                string scoreType = p.GetUtfString("sctpe") ?? player.TrainingScoreType;
                modLevel = player.GetModLevel(scoreType);
                if (player.CurrentlyTraining && (p.GetBool("bL") || !p.GetBool("haltFlag")))
                {
                    modLevel = Math.Min(MaxModLevel, modLevel + 1);
                }
                if (scoreType != null)
                {
                    player.ModLevels[scoreType] = modLevel;
                }
                player.CurrentlyTraining = false;
            }
            SFSObject rtn = new SFSObject();
            rtn.PutUtfString("pid", playerId);
            rtn.PutBool("success", player != null);
            rtn.PutInt("modlvl", modLevel);
            Reply(session, "hltmod", rtn);
        }

        // Raises the stadium one level (commId). Replies success, and on success cStdmLvl and, below
        // the top level, nStdmLvl. Fails at the top level. Gold is the client's to charge (its wallet
        // backs up the new amount).
        private void StadiumUpgrade(ServerSession session, SFSObject p)
        {
            ServerUser user = UserFor(session, p, "commId");
            SFSObject rtn = new SFSObject();
            if (user == null || LevelRow(user.StadiumLevel + 1) == null)
            {
                rtn.PutBool("success", false);
            }
            else
            {
                user.StadiumLevel++;
                rtn.PutBool("success", true);
                PutStadiumLevels(rtn, user.StadiumLevel);
            }
            Reply(session, "stdmupg", rtn);
        }

        #endregion

        #region Helpers

        private void Reply(ServerSession session, string cmd, SFSObject parameters)
        {
            session.Client.ExtensionResponse(cmd, parameters);
        }

        // The user named by the key in the params when the server knows it, else the connection's.
        private ServerUser UserFor(ServerSession session, SFSObject p, string key)
        {
            return GetUser(p.GetUtfString(key)) ?? GetUser(session.CommId);
        }

        private bool DailyRewardAvailable(ServerUser user)
        {
            return user.DailyRewardClaimedUtcMs == 0 || user.DailyRewardClaimedUtcMs / DayMs != Clock() / DayMs;
        }

        private FantasyTeam FindTeam(string teamId)
        {
            return Users.Values.SelectMany(u => u.Teams).FirstOrDefault(t => t.TeamId == teamId);
        }

        private TeamPlayer FindUserPlayer(ServerSession session, string teamId, string playerId)
        {
            ServerUser user = GetUser(session.CommId);
            FantasyTeam team = user == null ? null : user.Teams.FirstOrDefault(t => t.TeamId == teamId);
            return team == null ? null : team.Players.FirstOrDefault(pl => pl.Id == playerId);
        }

        private double TeamScore(FantasyTeam team)
        {
            return team.Players.Sum(pl => Players[pl.Id].Score);
        }

        private StadiumLevelRow LevelRow(int level)
        {
            return StadiumLevels.FirstOrDefault(row => row.Level == level);
        }

        private void PutStadiumLevels(SFSObject rtn, int level)
        {
            rtn.PutSFSObject("cStdmLvl", StadiumLevelObject(LevelRow(level)));
            StadiumLevelRow next = LevelRow(level + 1);
            if (next != null)
            {
                rtn.PutSFSObject("nStdmLvl", StadiumLevelObject(next));
            }
        }

        private static SFSObject StadiumLevelObject(StadiumLevelRow row)
        {
            SFSObject obj = new SFSObject();
            obj.PutInt("level", row.Level);
            obj.PutInt("maxGoldCards", row.MaxGoldCards);
            SFSObject rooms = new SFSObject();
            foreach (KeyValuePair<string, int> room in row.AvailRooms)
            {
                rooms.PutInt(room.Key, room.Value);
            }
            obj.PutSFSObject("availRooms", rooms);
            obj.PutInt("nRoom", row.NRoom);
            obj.PutInt("nConssn", row.NConssn);
            return obj;
        }

        // The team's players as the game reads them: firstName, lastName, imageIndex, id, position,
        // modLvl (the player's highest mod level), rank.
        private SFSArray PlayerArray(FantasyTeam team)
        {
            SFSArray array = new SFSArray();
            foreach (TeamPlayer teamPlayer in team.Players)
            {
                PoolPlayer player = Players[teamPlayer.Id];
                SFSObject obj = new SFSObject();
                obj.PutUtfString("firstName", player.FirstName);
                obj.PutUtfString("lastName", player.LastName);
                obj.PutUtfString("imageIndex", player.ImageIndex);
                obj.PutUtfString("id", player.Id);
                obj.PutUtfString("position", player.Position);
                obj.PutInt("modLvl", teamPlayer.ModLevels.Count == 0 ? 0 : teamPlayer.ModLevels.Values.Max());
                obj.PutInt("rank", player.Rank);
                array.AddSFSObject(obj);
            }
            return array;
        }

        #endregion
    }
}
