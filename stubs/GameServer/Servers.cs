// Stands in for the game's login, logic and chat servers and the asset bundle host, started
// together (in-process for tests through Servers.Start), and for the servers' operator console:
// the notices only a server starts (red envelopes, broadcast line, captcha, new mail, zero-time
// reset, PK points, recycle rate, being killed / killing, guild notices, market sales to
// other players, the role slain on its map, another player walking in) and dropping a client's game
// connection. Each push goes to every role that is in the game.
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using Item = LogicSer.Item;

namespace GameServer
{
    public static class Servers
    {
        public static Host Start(int loginPort, int logicPort, int chatPort, int httpPort)
        {
            var host = new Host(Seed.Load(), logicPort, chatPort);
            host.Start(loginPort, logicPort, chatPort, httpPort);
            return host;
        }
    }

    public class Host
    {
        public readonly World World;
        readonly LoginServer login;
        readonly Logic logic;
        readonly ChatServer chat;
        readonly BundleHost bundles = new BundleHost();

        public Host(Seed seed, int logicPort, int chatPort)
        {
            World = new World(seed);
            login = new LoginServer(World, logicPort, chatPort);
            logic = new Logic(World);
            chat = new ChatServer(World);
        }

        internal void Start(int loginPort, int logicPort, int chatPort, int httpPort)
        {
            login.Net.Start(loginPort);
            logic.Net.Start(logicPort);
            chat.Net.Start(chatPort);
            bundles.Start(httpPort);
            logic.StartTicker();
        }

        public void Stop()
        {
            logic.StopTicker();
            login.Net.Stop();
            logic.Net.Stop();
            chat.Net.Stop();
            bundles.Stop();
        }

        int Each(Action<Role> push)
        {
            lock (World.Lock)
            {
                var roles = World.Online().ToList();
                foreach (var r in roles) push(r);
                return roles.Count;
            }
        }

        /// <summary>Red envelope: small (5 shares, taken automatically by the client) or large (20 shares, a card to click).</summary>
        public int HongBao(bool large)
        {
            var hb = World.Seed.HongBao;
            lock (World.Lock)
            {
                var env = new HongBao
                {
                    Uid = World.NextId(), SendRoleName = hb.SendRoleName, Msg = hb.Msg,
                    Count = large ? 20 : 5, DiamondsLeft = large ? hb.Diamonds * 4 : hb.Diamonds,
                };
                World.HongBaos[env.Uid] = env;
                return Each(r => r.Conn.Send(MsgId.HongBaoNotify, new HongBaoNotify { Uid = env.Uid, SendRoleName = env.SendRoleName, Msg = env.Msg, Count = env.Count }));
            }
        }

        public int LineNotice(string msg = null)
        {
            return Each(r => r.Conn.Send(MsgId.GameLineNoticeNotify, new GameLineNoticeNotify { Msg = string.IsNullOrEmpty(msg) ? World.Seed.LineNotice : msg }));
        }

        /// <summary>Captcha: the answer is the seed's Captcha.Answer image name.</summary>
        public int CheckAlive()
        {
            var c = World.Seed.Captcha;
            return Each(r =>
            {
                r.PendingCaptcha = c.Answer;
                r.Conn.Send(MsgId.MapCheckAliveNotify, new MapCheckAliveNotify { Question = c.Question, Img = c.Img.ToList() });
            });
        }

        public int NewMail(string title = null, string msg = null, params string[] items)
        {
            return Each(r =>
            {
                var mail = World.AddMail(r, string.IsNullOrEmpty(title) ? "系统邮件" : title, msg ?? "感谢您对本服的支持，请查收附件。",
                    items != null && items.Length > 0 ? items : new[] { "999#10000", "1#100" });
                r.Conn.Send(MsgId.NewMailNotify, new NewMailNotify { MailList = new List<Mail> { mail } });
            });
        }

        /// <summary>The daily reset: daily shop counts, ad counters, YaoTa reset, daily tasks; then ZeroTimeInvokeNotify.</summary>
        public int ZeroTime()
        {
            lock (World.Lock)
            {
                foreach (var r in World.Roles)
                {
                    r.ShopDaily.Clear();
                    r.Info.VideoTimes.ExpRateVideoTimes = 3;
                    r.Info.VideoTimes.PackageVideoTimes = 3;
                    r.Info.VideoTimes.RecycleRateVideoTimes = 3;
                    r.Common.YaoTaCanReset = true;
                    r.LastSign = DateTime.MinValue;
                    World.ResetDaily(r);
                }
                return Each(r => r.Conn.Send(MsgId.ZeroTimeInvokeNotify, new ZeroTimeInvokeNotify()));
            }
        }

        public int PkPoint(int point)
        {
            return Each(r =>
            {
                r.Info.PkPint = point;
                r.Conn.Send(MsgId.PkPointNotify, new PkPointNotify { Point = point });
            });
        }

        public int RecycleRate(int rate)
        {
            return Each(r =>
            {
                r.Info.Package.RecycleRate = rate;
                r.Info.Package.LastRecycleChangeTimeSec = World.Now();
                r.Conn.Send(MsgId.RecycleRateChangeNotify, new RecycleRateChangeNotify { Rate = rate });
            });
        }

        /// <summary>Another player kills the role: it loses a tenth of its gold (at most 10000).</summary>
        public int BeingKilled(string killer = "沙城老板")
        {
            return Each(r =>
            {
                long lose = Math.Min(10000, World.CountOf(r, ServerData.gameCoinId) / 10);
                var lost = World.Take(r, ServerData.gameCoinId, lose);
                r.Deaths++;
                World.AddCnt(r, 6, 1);
                r.Conn.Send(MsgId.BeingKilledNotify, new BeingKilledNotify { List = r.Info.Equip, Killer = killer, ItemList = lost });
            });
        }

        /// <summary>The role kills another player and takes its spoils.</summary>
        public int KilledPerson(string dead = "路人甲")
        {
            return Each(r =>
            {
                var spoils = new List<Item> { World.NewItem(ServerData.gameCoinId, 5000, 0) };
                World.Give(r, spoils);
                r.PkKills++;
                World.AddCnt(r, 5, 1);
                r.Conn.Send(MsgId.KilledPersonNotify, new KilledPersonNotify { DeadRole = dead, ItemList = spoils });
            });
        }

        /// <summary>Guild accepted (join) or left (kicked).</summary>
        public int GuildEnter(bool join)
        {
            return Each(r =>
            {
                r.Info.GuildName = join ? World.Seed.GuildName : "";
                r.Info.GuildId = join ? 1 : 0;
                r.Conn.Send(MsgId.GuildEnterNotify, new GuildEnterNotify { GuildName = r.Info.GuildName, GuildId = r.Info.GuildId });
            });
        }

        public int GuildRequest()
        {
            return Each(r => r.Conn.Send(MsgId.GuildRequestNotify, new GuildRequestNotify
            {
                Person = new GuildPerson { TypeOfPerson = GuildPersonType.Member, Online = true },
            }));
        }

        /// <summary>Other players buy every market listing of the role: it is paid the price and the sale goes to its history.</summary>
        public int Sold()
        {
            return Each(r =>
            {
                foreach (var bean in World.Market.Where(b => World.MarketSeller.GetValueOrDefault(b.Id) == r).ToList())
                {
                    World.Market.Remove(bean);
                    World.MarketSeller.Remove(bean.Id);
                    r.SoldHistory.Add(bean);
                    World.Notify(r, World.Give(r, new[] { World.NewItem(ServerData.gameGoldId, bean.Price.Count, 0) }));
                }
            });
        }

        /// <summary>The role is slain on its map.</summary>
        public int Die()
        {
            return Each(r => logic.Slay(r));
        }

        /// <summary>Another player walks into the role's map (a target on a PK map).</summary>
        public int Rival(string name = null)
        {
            return Each(r => logic.RivalEnters(r, string.IsNullOrEmpty(name) ? "沙城老板" : name));
        }

        /// <summary>Closes the game connection of every role in the game (the client then offers to reconnect).</summary>
        public int DropGame()
        {
            return Each(r => r.Conn.Close());
        }

        public const string Help = "commands: hongbao small|large, notice [text], captcha, mail [title], zerotime, pk <point>, recycle <rate>, killed, kill, guild join|leave, guildreq, sold, die, rival [name], drop, quit";

        /// <summary>One console line; returns what to print.</summary>
        public string Command(string line)
        {
            var parts = (line ?? "").Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return "";
            var arg = parts.Length > 1 ? parts[1].Trim() : "";
            int n;
            switch (parts[0])
            {
                case "hongbao": n = HongBao(arg == "large"); break;
                case "notice": n = LineNotice(arg); break;
                case "captcha": n = CheckAlive(); break;
                case "mail": n = NewMail(arg); break;
                case "zerotime": n = ZeroTime(); break;
                case "pk": n = PkPoint(int.TryParse(arg, out var p) ? p : 0); break;
                case "recycle": n = RecycleRate(int.TryParse(arg, out var rate) ? rate : 100); break;
                case "killed": n = BeingKilled(); break;
                case "kill": n = KilledPerson(); break;
                case "guild": n = GuildEnter(arg != "leave"); break;
                case "guildreq": n = GuildRequest(); break;
                case "sold": n = Sold(); break;
                case "die": n = Die(); break;
                case "rival": n = Rival(arg); break;
                case "drop": n = DropGame(); break;
                default: return Help;
            }
            return $"{parts[0]}: sent to {n} role(s)";
        }
    }
}
