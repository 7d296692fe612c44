// Stands in for the game's chat server: AssignToServer answers with the world channel's history,
// Chat is relayed to every connected client of the channel (world, or the sender's guild troop),
// ChangeTroop joins a troop and answers with that troop's history. History keeps 50 lines a channel.
using System;
using System.Collections.Generic;
using System.Linq;
using Chat;

namespace GameServer
{
    public class ChatServer
    {
        const int Keep = 50;
        readonly World world;
        public readonly TcpServer Net;
        readonly List<ResChat> worldHistory = new List<ResChat>();
        readonly Dictionary<string, List<ResChat>> troopHistory = new Dictionary<string, List<ResChat>>();

        public ChatServer(World world)
        {
            this.world = world;
            Net = new TcpServer("chat", world.Lock);
            var time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - world.Seed.ChatHistory.Count * 60000L;
            foreach (var line in world.Seed.ChatHistory)
            {
                worldHistory.Add(new ResChat
                {
                    Kind = (int)ChatType.World, Msg = line.Msg, SelfName = line.Name, Level = line.Level,
                    ServerName = world.Seed.Servers.First().Name, Time = time, Way = "",
                });
                time += 60000;
            }
            Net.On<ReqAssignToServer>(MsgId.AssignToServer, Assign);
            Net.On<ReqChat>(MsgId.Chat, Say);
            Net.On<ReqChangeTroop>(MsgId.ChangeTroop, ChangeTroop);
        }

        Role RoleOf(Conn conn)
        {
            return long.TryParse(conn.UserId, out var uid) ? world.FindRole(uid) : null;
        }

        void Assign(Conn conn, ReqAssignToServer req)
        {
            conn.UserId = req.UserId;
            conn.Send(MsgId.AssignToServer, new ResAssignToServer { HistoryChat = worldHistory.ToList() });
        }

        void ChangeTroop(Conn conn, ReqChangeTroop req)
        {
            conn.Troop = req.TroopId;
            var res = new ResChangeTroop();
            if (!string.IsNullOrEmpty(req.TroopId) && troopHistory.TryGetValue(req.TroopId, out var list)) res.HistoryChat = list.ToList();
            conn.Send(MsgId.ChangeTroop, res);
        }

        void Say(Conn conn, ReqChat req)
        {
            var role = RoleOf(conn);
            var msg = (req.Msg ?? "").Trim();
            if (role == null || msg == "") return;
            var line = new ResChat
            {
                Kind = req.Kind,
                Msg = msg.Length > 40 ? msg.Substring(0, 40) : msg,
                SelfName = role.Info.Name,
                ServerName = role.Info.ServerName,
                Level = role.Info.Level,
                Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                Way = "",
            };
            if (req.Kind == (int)ChatType.Faction)
            {
                var troop = role.Info.GuildName;
                if (string.IsNullOrEmpty(troop)) return;
                line.Way = troop;
                if (!troopHistory.TryGetValue(troop, out var list))
                {
                    list = new List<ResChat>();
                    troopHistory[troop] = list;
                }
                Add(list, line);
                foreach (var c in Net.Connections().Where(c => c == conn || c.Troop == troop)) c.Send(MsgId.Chat, line);
                return;
            }
            Add(worldHistory, line);
            foreach (var c in Net.Connections().Where(c => c.UserId != null)) c.Send(MsgId.Chat, line);
        }

        static void Add(List<ResChat> list, ResChat line)
        {
            list.Add(line);
            if (list.Count > Keep) list.RemoveRange(0, list.Count - Keep);
        }
    }
}
