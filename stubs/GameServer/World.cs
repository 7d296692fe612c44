// Stands in for the state of the game's login and logic servers: accounts, one role per account,
// its bag, storage, mails and progress, the market listings and the red envelopes, all in memory
// and seeded from seed.json. The bag rules mirror the client's ServerData (stackables by item id,
// equipment by uuid, gold 999 / diamonds 1 / exp 2 as items) so both sides stay in step.
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using Attribute = LogicSer.Attribute;
using CollectionInfo = LogicSer.EquipCollection;
using Item = LogicSer.Item;
using ItemCnf = PlanTable.Item;

namespace GameServer
{
    public class Account
    {
        public string Name;
        public string Pwd;
        public string LastServer;
        public Role Role;
    }

    public class Mon
    {
        public long Uid;
        public int CnfId;
        public string Name;
        public int Level;
        public int Hp, MaxHp, Atk, Def, Recover;
        public Position Pos;
    }

    public class Role
    {
        public Account Account;
        public AccountInfo Info;
        public List<Item> Storage = new List<Item>();
        public List<Mail> Mails = new List<Mail>();
        public ResGameCommonData Common;
        public Dictionary<int, int> ShopDaily = new Dictionary<int, int>();
        public Dictionary<int, int> ShopForever = new Dictionary<int, int>();
        public Dictionary<int, CollectionInfo> Collections = new Dictionary<int, CollectionInfo>();
        public Dictionary<string, int> TujianKill = new Dictionary<string, int>();
        public Dictionary<string, int> TujianTake = new Dictionary<string, int>();
        public List<int> AchieveTaken = new List<int>();
        public Dictionary<int, DailyTaskData> Daily = new Dictionary<int, DailyTaskData>();
        public Dictionary<int, DailyTaskData> Weekly = new Dictionary<int, DailyTaskData>();
        public Dictionary<int, long> DailyCnt = new Dictionary<int, long>();
        public Dictionary<int, long> WeeklyCnt = new Dictionary<int, long>();
        public Dictionary<string, long> KillByName = new Dictionary<string, long>();
        public HashSet<int> Explored = new HashSet<int>();
        public HashSet<string> UsedCdKeys = new HashSet<string>();
        public List<ShopSellBean> SoldHistory = new List<ShopSellBean>();
        public long Kills, Deaths, PkKills;
        /// <summary>Absolute end (unix seconds) of the exp rate; the wire carries the seconds left.</summary>
        public long ExpRateEnd;
        public int MainTaskIndex;
        public DateTime Created = DateTime.Now;
        public DateTime LastSign = DateTime.MinValue;
        public long LastLogout;
        public long OnlineSince;
        public string PendingCaptcha;
        public long SelectTarget;

        public Conn Conn;
        public bool InGame;
        public int CurMap;
        public int CurHp, CurMp;
        public List<Mon> Mons = new List<Mon>();
        public bool Dead;
        public long ReviveAt;
        public bool MapSpawned;
    }

    public class HongBao
    {
        public long Uid;
        public string SendRoleName;
        public string Msg;
        public int Count;
        public int DiamondsLeft;
        public HashSet<long> Taken = new HashSet<long>();
    }

    public partial class World
    {
        public readonly object Lock = new object();
        public readonly Seed Seed;
        public readonly Random Rng = new Random(7);
        public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        public readonly Dictionary<string, Account> Tokens = new Dictionary<string, Account>();
        public readonly List<Role> Roles = new List<Role>();
        public readonly List<ShopSellBean> Market = new List<ShopSellBean>();
        public readonly Dictionary<long, Role> MarketSeller = new Dictionary<long, Role>();
        public readonly Dictionary<long, HongBao> HongBaos = new Dictionary<long, HongBao>();
        /// <summary>Force id → job → role uid.</summary>
        public readonly Dictionary<int, Dictionary<int, long>> ForceJobs = new Dictionary<int, Dictionary<int, long>>();
        long nextItemUid = 100000;
        long nextRoleUid = 10001;
        long nextMonUid = 5000000;
        long nextId = 1;

        public World(Seed seed)
        {
            Seed = seed;
            PlanTable.ConfigManager.Instance();
            foreach (var a in seed.Accounts)
            {
                var acc = new Account { Name = a.Account, Pwd = a.Pwd };
                Accounts[acc.Name] = acc;
                var role = CreateRole(acc, a.RoleName);
                role.Info.Level = Math.Max(1, a.Level);
                Give(role, ParseItems(a.ExtraItems));
                role.Info.RoleAttribute = RoleAttr(role);
                // Logged out that many hours before the servers start: its first login earns the offline reward.
                role.LastLogout = a.OfflineHours > 0 ? Now() - a.OfflineHours * 3600L : 0;
            }
            foreach (var m in seed.Market)
            {
                var good = NewItem(m.ItemId, m.Count, m.Star);
                Market.Add(new ShopSellBean { Id = NextId(), Good = good, Price = NewItem(ServerData.gameGoldId, m.Price, 0) });
            }
        }

        public static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        public long NextId()
        {
            return nextId++;
        }

        public long NextMonUid()
        {
            return nextMonUid++;
        }

        public Role FindRole(long uid)
        {
            return Roles.FirstOrDefault(r => r.Info.UUID == uid);
        }

        public IEnumerable<Role> Online()
        {
            return Roles.Where(r => r.Conn != null && !r.Conn.Closed && r.InGame).ToList();
        }

        #region items

        public static ItemCnf Cnf(int itemId)
        {
            return PlanTable.ConfigManager.GetConfigById<ItemCnf>(itemId);
        }

        public static bool IsEquip(Item it)
        {
            return (int)it.ItemType <= 15;
        }

        public Item NewItem(int itemId, long count, int star)
        {
            var cnf = Cnf(itemId);
            return new Item
            {
                ItemUUID = nextItemUid++,
                ItemId = itemId,
                Count = count,
                ItemType = (EquipType)(cnf == null ? 999 : cnf.StdMode),
                Star = star,
                ChangeType = ChangeType.Add,
            };
        }

        /// <summary>"id#count" entries; equipment gives count separate pieces of the item's own star.</summary>
        public List<Item> ParseItems(IEnumerable<string> entries)
        {
            var list = new List<Item>();
            foreach (var e in entries)
            {
                if (string.IsNullOrEmpty(e)) continue;
                var p = e.Split('#');
                int id = int.Parse(p[0]);
                long cnt = p.Length > 1 ? long.Parse(p[1]) : 1;
                var cnf = Cnf(id);
                if (cnf == null) continue;
                if (cnf.StdMode <= 15)
                {
                    for (int i = 0; i < cnt; i++) list.Add(NewItem(id, 1, cnf.Stars));
                }
                else
                {
                    list.Add(NewItem(id, cnt, cnf.Stars));
                }
            }
            return list;
        }

        /// <summary>"id#star" entries, one piece of equipment each.</summary>
        public List<Item> ParseEquip(IEnumerable<string> entries)
        {
            var list = new List<Item>();
            foreach (var e in entries)
            {
                var p = e.Split('#');
                list.Add(NewItem(int.Parse(p[0]), 1, p.Length > 1 ? int.Parse(p[1]) : 0));
            }
            return list;
        }

        static Item Change(Item src, long count, ChangeType tp)
        {
            return new Item
            {
                ItemUUID = src.ItemUUID,
                ItemId = src.ItemId,
                Count = count,
                ItemType = src.ItemType,
                Star = src.Star,
                ChangeType = tp,
                AttributeSuper = src.AttributeSuper,
                PlusLuck = src.PlusLuck,
            };
        }

        public Item FindUid(Role r, long uid)
        {
            return r.Info.Package.Items.FirstOrDefault(p => p.ItemUUID == uid);
        }

        public long CountOf(Role r, int itemId)
        {
            return r.Info.Package.Items.Where(p => p.ItemId == itemId).Sum(p => p.Count);
        }

        /// <summary>Puts items in the bag the way the client's AddItemToPackage does; returns the change list.</summary>
        public List<Item> Give(Role r, IEnumerable<Item> items)
        {
            var changes = new List<Item>();
            var bag = r.Info.Package.Items;
            foreach (var it in items.ToList())
            {
                it.ChangeType = ChangeType.Add;
                if (it.ItemId == ServerData.gameExpId)
                {
                    AddExp(r, it.Count);
                    changes.Add(Change(it, it.Count, ChangeType.Add));
                    continue;
                }
                if (it.ItemId == ServerData.gameCoinId) AddCnt(r, 3, it.Count);
                if (IsEquip(it) || it.ItemType == EquipType.ItemTypeDurmaxNotItem)
                {
                    bag.Add(it);
                    changes.Add(Change(it, it.Count, ChangeType.Add));
                    continue;
                }
                var stack = bag.FirstOrDefault(p => p.ItemId == it.ItemId);
                if (stack != null)
                {
                    stack.Count += it.Count;
                    changes.Add(Change(stack, it.Count, ChangeType.Add));
                }
                else
                {
                    bag.Add(it);
                    changes.Add(Change(it, it.Count, ChangeType.Add));
                }
            }
            return changes;
        }

        /// <summary>Takes count of a stackable item by id (as the client's TakeItemFromPackage does).</summary>
        public List<Item> Take(Role r, int itemId, long count)
        {
            var changes = new List<Item>();
            var bag = r.Info.Package.Items;
            var stack = bag.FirstOrDefault(p => p.ItemId == itemId);
            if (stack == null || count <= 0) return changes;
            stack.Count -= count;
            if (stack.Count <= 0) bag.Remove(stack);
            if (itemId == ServerData.gameGoldId) r.Info.DiamondUseCnt += count;
            changes.Add(Change(stack, count, ChangeType.Del));
            return changes;
        }

        /// <summary>Takes a bag entry by uuid: equipment whole, stackables count of it.</summary>
        public List<Item> TakeUid(Role r, Item it, long count)
        {
            if (!IsEquip(it) && it.ItemType != EquipType.ItemTypeDurmaxNotItem)
            {
                return Take(r, it.ItemId, count);
            }
            r.Info.Package.Items.Remove(it);
            return new List<Item> { Change(it, it.Count, ChangeType.Del) };
        }

        /// <summary>Checks and takes "id#count" costs; null when one is short.</summary>
        public List<Item> Pay(Role r, IEnumerable<string> costs)
        {
            var list = new List<(int, long)>();
            foreach (var c in costs)
            {
                if (string.IsNullOrEmpty(c)) continue;
                var p = c.Split('#');
                list.Add((int.Parse(p[0]), long.Parse(p[1])));
            }
            foreach (var (id, cnt) in list)
            {
                if (CountOf(r, id) < cnt) return null;
            }
            var changes = new List<Item>();
            foreach (var (id, cnt) in list) changes.AddRange(Take(r, id, cnt));
            return changes;
        }

        public static string ShortName(int itemId)
        {
            var cnf = Cnf(itemId);
            return cnf == null ? "材料" : cnf.Name;
        }

        /// <summary>ItemChangeNotify to the role's client; with show the gains open the client's "恭喜获得" window.</summary>
        public void Notify(Role r, List<Item> changes, bool show = false)
        {
            if (r.Conn == null || changes == null || changes.Count == 0) return;
            if (!show)
            {
                r.Conn.Send(MsgId.ItemChangeNotify, new ItemChangeNotify { List = changes });
                return;
            }
            var dels = changes.Where(c => c.ChangeType == ChangeType.Del).ToList();
            var adds = changes.Where(c => c.ChangeType == ChangeType.Add).ToList();
            if (dels.Count > 0) r.Conn.Send(MsgId.ItemChangeNotify, new ItemChangeNotify { List = dels });
            if (adds.Count > 0) r.Conn.Send(MsgId.ItemChangeNotify, new ItemChangeNotify { List = adds, Show = true });
        }

        #endregion

        #region role

        public Role CreateRole(Account acc, string name)
        {
            var r = new Role { Account = acc };
            acc.Role = r;
            var info = new AccountInfo
            {
                UUID = nextRoleUid++,
                Level = 1,
                SdkName = acc.Name,
                Name = name,
                MapId = Seed.StartMap,
                Package = new Package { Items = new List<Item>(), RecycleRate = 100, LastRecycleChangeTimeSec = Now() },
                VideoTimes = new VideoTimes { ExpRateVideoTimes = 3, PackageVideoTimes = 3, RecycleRateVideoTimes = 3 },
                ServerName = "",
                GuildName = "",
                HeroData = new HeroData
                {
                    Lv = 1,
                    AttributeRateMap = new Dictionary<int, int> { { 1, 10 }, { 2, 10 }, { 3, 10 }, { 4, 10 }, { 5, 10 } },
                    Equip = new List<Equip>(),
                },
                Zhanling = new ZhanLing { ZhanlingNormalTake = new List<int>(), ZhanlingSuperTake = new List<int>() },
                FashionInfo = new FashionInfo(),
                SignDay = 0,
            };
            foreach (EquipIndex idx in Enum.GetValues(typeof(EquipIndex)))
            {
                if (idx == EquipIndex.NoneEquip || info.SlotList.Any(s => s.Index == idx)) continue;
                info.SlotList.Add(new EquipSlotStrength { Index = idx, StrengthLevel = 0 });
            }
            for (int star = 0; star < 4; star++)
            {
                info.RecycleLevels.Add(new RecycleSet { Star = star, MinLevel = 0, Auto = false });
            }
            foreach (var id in Seed.StarterSkills)
            {
                info.SkillList.Add(new SkillInfo { SkillId = id, IsOn = true });
            }
            r.Info = info;
            r.Common = new ResGameCommonData { WLData = new WLData(), YaoTaCanReset = true };
            Give(r, ParseItems(Seed.StarterItems));
            Give(r, ParseEquip(Seed.StarterEquip));
            foreach (var it in ParseEquip(Seed.StarterWear))
            {
                info.Equip.Add(new Equip { Index = Logic.SlotsOf(it.ItemType).First(), Item = it });
            }
            if (Seed.WelcomeMail != null) AddMail(r, Seed.WelcomeMail.Title, Seed.WelcomeMail.Msg, Seed.WelcomeMail.Items);
            ResetDaily(r);
            ResetWeekly(r);
            UpdateMainTask(r);
            info.RoleAttribute = RoleAttr(r);
            info.HeroData.RoleAttribute = HeroAttr(r);
            r.CurHp = MaxHp(r);
            r.CurMp = MaxMp(r);
            Roles.Add(r);
            return r;
        }

        public Mail AddMail(Role r, string title, string msg, IEnumerable<string> items)
        {
            var mail = new Mail
            {
                MailId = "m" + NextId(),
                Title = title,
                Msg = msg,
                SendTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                EndTime = Now() + 7 * 86400,
            };
            foreach (var e in items ?? new List<string>())
            {
                var p = e.Split('#');
                mail.ItemList.Add(new SimpleItem { ItemId = int.Parse(p[0]), Count = long.Parse(p[1]) });
            }
            r.Mails.Add(mail);
            return mail;
        }

        public void ResetDaily(Role r)
        {
            r.Daily.Clear();
            r.DailyCnt.Clear();
            foreach (var t in PlanTable.ConfigManager.GetConfigList<PlanTable.Task>().Where(t => t.TaskType == 1))
            {
                r.Daily[t.Id] = new DailyTaskData { CnfId = t.Id };
            }
        }

        public void ResetWeekly(Role r)
        {
            r.Weekly.Clear();
            r.WeeklyCnt.Clear();
            foreach (var t in PlanTable.ConfigManager.GetConfigList<PlanTable.Task>().Where(t => t.TaskType == 2))
            {
                r.Weekly[t.Id] = new DailyTaskData { CnfId = t.Id };
            }
        }

        /// <summary>Task counters by Task.TaskRequire: 1 kills, 2 online minutes, 3 gold gained, 4 exp gained, 5 players killed, 6 deaths.</summary>
        public void AddCnt(Role r, int require, long n)
        {
            r.DailyCnt[require] = r.DailyCnt.GetValueOrDefault(require) + n;
            r.WeeklyCnt[require] = r.WeeklyCnt.GetValueOrDefault(require) + n;
        }

        /// <summary>Same level-up rule as the client's ServerData.AddExp.</summary>
        public void AddExp(Role r, long exp)
        {
            var info = r.Info;
            AddCnt(r, 4, exp);
            info.CurExp += exp;
            var lv = PlanTable.ConfigManager.GetConfigById<PlanTable.Upgrade>(info.Level);
            bool up = false;
            while (lv != null && info.CurExp >= lv.exp)
            {
                up = true;
                info.CurExp -= lv.exp;
                lv = PlanTable.ConfigManager.GetConfigById<PlanTable.Upgrade>(info.Level + 1);
                info.Level++;
            }
            if (up)
            {
                FlashAttribute(r);
                r.CurHp = MaxHp(r);
                r.CurMp = MaxMp(r);
            }
        }

        #endregion

        #region attributes

        public Attribute RoleAttr(Role r)
        {
            var info = r.Info;
            var a = new Attribute();
            var up = PlanTable.ConfigManager.GetConfigById<PlanTable.Upgrade>(info.Level);
            if (up != null)
            {
                a.Hp += up.Hp; a.Mp += up.MP;
                a.AtkMin += up.Attack; a.AtkMax += up.Attack1;
                a.MagicMin += up.Magic; a.MagicMax += up.Magic1;
                a.DaoMin += up.Taoist; a.DaoMax += up.Taoist1;
                a.DefMin += up.Defense; a.DefMax += up.Defense1;
                a.MDefMin += up.MaDef; a.MDefMax += up.MaDef1;
            }
            AddEquip(a, info.Equip);
            foreach (var stone in info.RedStoneIndexMap.Values.Concat(info.YellowStoneIndexMap.Values).Concat(info.GreenStoneIndexMap.Values))
            {
                var cnf = Cnf(stone.ItemId);
                if (cnf == null) continue;
                var t = new Attribute();
                t.ReadItemCnf(cnf);
                a.Add(t);
            }
            foreach (var slot in info.SlotList)
            {
                var s = PlanTable.ConfigManager.GetConfigById<PlanTable.EquipSlotStrength>(slot.StrengthLevel);
                if (s != null && slot.StrengthLevel > 0) a.Add((IEnumerable<string>)s.RewardAttribute);
            }
            var wing = PlanTable.ConfigManager.GetConfigById<PlanTable.Wing>(info.FashionInfo.WingLevel);
            if (wing != null) a.Add((IEnumerable<string>)wing.attribute);
            var frame = PlanTable.ConfigManager.GetConfigById<PlanTable.Frames>(info.FashionInfo.FrameLevel);
            if (frame != null) a.Add((IEnumerable<string>)frame.attribute);
            a.Add(TujianTotal(r));
            a.Add(CollectionTotal(r));
            return a;
        }

        public Attribute HeroAttr(Role r)
        {
            var hero = r.Info.HeroData;
            var a = new Attribute();
            var up = PlanTable.ConfigManager.GetConfigById<PlanTable.YuanShenLevelCnf>(hero.Lv);
            if (up != null)
            {
                a.Hp += up.Hp; a.Mp += up.MP;
                a.AtkMin += up.Attack; a.AtkMax += up.Attack1;
                a.MagicMin += up.Magic; a.MagicMax += up.Magic1;
                a.DaoMin += up.Taoist; a.DaoMax += up.Taoist1;
                a.DefMin += up.Defense; a.DefMax += up.Defense1;
                a.MDefMin += up.MaDef; a.MDefMax += up.MaDef1;
            }
            AddEquip(a, hero.Equip);
            return a;
        }

        static void AddEquip(Attribute a, List<Equip> equips)
        {
            foreach (var e in equips)
            {
                if (e.Item == null) continue;
                var cnf = Cnf(e.Item.ItemId);
                if (cnf == null) continue;
                var t = new Attribute();
                t.ReadItemCnf(cnf);
                a.Add(t);
                if (e.Item.AttributeSuper != null) a.Add(e.Item.AttributeSuper);
            }
        }

        public Attribute TujianTotal(Role r)
        {
            var a = new Attribute();
            foreach (var group in PlanTable.ConfigManager.GetConfigList<PlanTable.TujianShow>().GroupBy(t => t.ShowName))
            {
                int taken = r.TujianTake.GetValueOrDefault(group.Key);
                foreach (var cnf in group.Where(t => t.AtlasIntegral <= taken)) a.Add((IEnumerable<string>)cnf.RewardAttribute);
            }
            return a;
        }

        public Attribute CollectionTotal(Role r)
        {
            var a = new Attribute();
            foreach (var pair in r.Collections)
            {
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Collect>(pair.Key);
                if (cnf == null) continue;
                var rewards = new[] { cnf.Reward0, cnf.Reward1, cnf.Reward2, cnf.Reward3, cnf.Reward4, cnf.Reward5 };
                int minStar = CollectionMinStar(cnf, pair.Value);
                if (minStar >= 0 && minStar < rewards.Length && rewards[minStar] != null) a.Add((IEnumerable<string>)rewards[minStar]);
            }
            return a;
        }

        /// <summary>Lowest star over the collection's pieces, -1 while a piece is missing.</summary>
        public static int CollectionMinStar(PlanTable.Collect cnf, CollectionInfo info)
        {
            int min = int.MaxValue;
            foreach (var need in cnf.EquipNeeds)
            {
                if (!info.ItemNameList.TryGetValue(need, out var it)) return -1;
                min = Math.Min(min, it.Star);
            }
            return min == int.MaxValue ? -1 : min;
        }

        public int MaxHp(Role r)
        {
            return Math.Max(10, r.Info.RoleAttribute?.Hp ?? 10);
        }

        public int MaxMp(Role r)
        {
            return Math.Max(10, r.Info.RoleAttribute?.Mp ?? 10);
        }

        /// <summary>Pushes the new totals (AttributeNotify) after equipment or growth changed.</summary>
        public void FlashAttribute(Role r)
        {
            r.Info.RoleAttribute = RoleAttr(r);
            r.Info.HeroData.RoleAttribute = HeroAttr(r);
            r.CurHp = Math.Min(r.CurHp, MaxHp(r));
            r.CurMp = Math.Min(r.CurMp, MaxMp(r));
            r.Conn?.Send(MsgId.AttributeNotify, new AttributeNotify { Sum = r.Info.RoleAttribute, Hero = r.Info.HeroData.RoleAttribute });
        }

        #endregion

        #region main-line task

        /// <summary>Recomputes the current main-line task's progress; true when it changed.</summary>
        public bool UpdateMainTask(Role r)
        {
            var old = string.Join(";", r.Info.MainlineTask.Select(t => t.CnfId + ":" + t.Count));
            r.Info.MainlineTask = new List<MainlineTaskBean>();
            if (r.MainTaskIndex < Seed.MainTasks.Count)
            {
                var task = Seed.MainTasks[r.MainTaskIndex];
                foreach (var c in task.Conditions)
                {
                    long count = 0;
                    switch (c.Tp)
                    {
                        case 1: count = r.Info.Level; break;
                        case 2: count = r.Explored.Contains(int.Parse(c.Val)) ? 1 : 0; break;
                        case 3:
                            var mon = PlanTable.ConfigManager.GetConfigById<PlanTable.Monster>(int.Parse(c.Val));
                            count = mon == null ? 0 : r.KillByName.GetValueOrDefault(BaseName(mon.Name));
                            break;
                        case 4: count = CountOf(r, int.Parse(c.Val)); break;
                        case 5: count = r.Deaths; break;
                        case 6: count = r.Kills; break;
                    }
                    r.Info.MainlineTask.Add(new MainlineTaskBean
                    {
                        CnfId = task.CnfId, Tp = c.Tp, Need = c.Need, Val = c.Val ?? "",
                        Count = (int)Math.Min(count, c.Need),
                    });
                }
            }
            var now = string.Join(";", r.Info.MainlineTask.Select(t => t.CnfId + ":" + t.Count));
            return old != now;
        }

        public void PushMainTask(Role r)
        {
            if (UpdateMainTask(r))
            {
                r.Conn?.Send(MsgId.MainLineTaskNotify, new MainLineTaskNotify { List = r.Info.MainlineTask });
            }
        }

        public static string BaseName(string name)
        {
            return new string(name.Where(ch => !char.IsDigit(ch)).ToArray());
        }

        #endregion
    }
}
