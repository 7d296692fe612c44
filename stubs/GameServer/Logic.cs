// Stands in for the game's logic ("game") server: log in with the token from the login server,
// create the role, enter the game, mails, storage, and the item requests (use, sell, equip,
// identify, refine, runes, fashion, hero). Every request gets its reply on its own msgId, or an
// ErrorCode on id 100; notifications the client relies on (ItemChangeNotify, AttributeNotify,
// EquipListFlashNotify) are sent before the reply unless the client's reply handler needs them after.
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using Serializer;
using Attribute = LogicSer.Attribute;
using Item = LogicSer.Item;

namespace GameServer
{
    public partial class Logic
    {
        readonly World world;
        public readonly TcpServer Net;

        public Logic(World world)
        {
            this.world = world;
            Net = new TcpServer("logic", world.Lock);
            Net.OnClose = Closed;

            Net.On<ReqLogin>(MsgId.Login, Login);
            Net.On<ReqCreateNewRole>(MsgId.CreateNewRole, CreateNewRole);
            Net.On<ReqEnterGame>(MsgId.EnterGame, EnterGame);
            Net.On<ReqOfflineReward>(MsgId.OfflineReward, OfflineReward);

            Net.On<ReqMailList>(MsgId.MailList, (c, r) => Do(c, MsgId.MailList, role => c.Send(MsgId.MailList, new ResMailList { MailList = role.Mails })));
            Net.On<ReqReadMail>(MsgId.ReadMail, ReadMail);
            Net.On<ReqTakeRewardMail>(MsgId.TakeRewardMail, TakeRewardMail);
            Net.On<ReqDeleteMail>(MsgId.DeleteMail, DeleteMail);

            Net.On<ReqGetStorageData>(MsgId.GetStorageData, (c, r) => Do(c, MsgId.GetStorageData, role => c.Send(MsgId.GetStorageData, new ResGetStorageData { List = role.Storage })));
            Net.On<ReqInsertItemToStorage>(MsgId.InsertItemToStorage, InsertStorage);
            Net.On<ReqTakeItemFormStorage>(MsgId.TakeItemFormStorage, TakeStorage);

            Net.On<ReqUsedItem>(MsgId.UsedItem, UsedItem);
            Net.On<ReqEquipItem>(MsgId.EquipItem, EquipItem);
            Net.On<ReqBattleQuickDrug>(MsgId.BattleQuickDrug, QuickDrug);
            Net.On<ReqEquipUnlock>(MsgId.EquipUnlock, EquipUnlock);
            Net.On<ReqEquipRefine>(MsgId.EquipRefine, EquipRefine);
            Net.On<ReqStrengthEquipSlot>(MsgId.StrengthEquipSlot, StrengthEquipSlot);
            Net.On<ReqStonePutOn>(MsgId.StonePutOn, StonePutOn);
            Net.On<ReqStoneTakeOff>(MsgId.StoneTakeOff, StoneTakeOff);
            Net.On<ReqLevelUpFashion>(MsgId.LevelUpFashion, LevelUpFashion);
            Net.On<ReqHeroExpLvUp>(MsgId.HeroExpLvUp, HeroExpLvUp);
            Net.On<ReqHeroWearingEquip>(MsgId.HeroWearingEquip, HeroWearingEquip);
            Net.On<ReqHeroZhuHun>(MsgId.HeroZhuHun, HeroZhuHun);
            Net.On<ReqEquipCollectionInfo>(MsgId.EquipCollectionInfo, (c, r) => Do(c, MsgId.EquipCollectionInfo, role => c.Send(MsgId.EquipCollectionInfo, CollectionData(role))));
            Net.On<ReqPutEquipOn>(MsgId.PutEquipOn, PutEquipOn);

            RegisterPlay();
            RegisterBattle();
        }

        /// <summary>Runs a request for the role logged in on this connection.</summary>
        void Do(Conn conn, MsgId id, Action<Role> action)
        {
            if (conn.Role == null)
            {
                conn.Error(id, "请先登录", 4);
                return;
            }
            action(conn.Role);
        }

        void Closed(Conn conn)
        {
            var role = conn.Role;
            if (role == null || role.Conn != conn) return;
            role.Conn = null;
            role.InGame = false;
            role.LastLogout = World.Now();
            role.Mons.Clear();
        }

        /// <summary>The account as the client sees it: a copy with the exp rate as seconds left and the server clock.</summary>
        AccountInfo Snapshot(Role role)
        {
            var info = Proto.CloneObject(role.Info);
            var now = World.Now();
            info.ServerTime = now;
            info.LeftRateTime = role.ExpRateEnd > now ? role.ExpRateEnd - now : 0;
            info.OfflineTimeSec = role.LastLogout > 0 ? (int)(now - role.LastLogout) : 0;
            // The map the role is on (kept across a reconnect); the client starts its battle view from it.
            if (role.CurMap != 0) info.MapId = role.CurMap;
            return info;
        }

        string ServerName(Account acc)
        {
            var s = world.Seed.Servers.FirstOrDefault(x => x.Uid == acc.LastServer) ?? world.Seed.Servers.First();
            return s.Name;
        }

        void Attach(Conn conn, Role role)
        {
            if (role.Conn != null && role.Conn != conn)
            {
                var old = role.Conn;
                old.Role = null;
                old.Close();
            }
            role.Conn = conn;
            conn.Role = role;
            role.InGame = false;
            role.Info.ServerName = ServerName(role.Account);
        }

        void Login(Conn conn, ReqLogin req)
        {
            if (string.IsNullOrEmpty(req.Token) || !world.Tokens.TryGetValue(req.Token, out var acc))
            {
                conn.Error(MsgId.Login, "登录已失效，请重新登录", 4);
                return;
            }
            conn.Account = acc;
            if (acc.Role == null)
            {
                conn.Send(MsgId.Login, new ResLogin { IsNewHuman = true });
                return;
            }
            Attach(conn, acc.Role);
            conn.Send(MsgId.Login, new ResLogin { Info = Snapshot(acc.Role) });
        }

        void CreateNewRole(Conn conn, ReqCreateNewRole req)
        {
            var acc = conn.Account;
            if (acc == null)
            {
                conn.Error(MsgId.CreateNewRole, "请先登录", 4);
                return;
            }
            var name = (req.Name ?? "").Trim();
            if (acc.Role != null)
            {
                conn.Error(MsgId.CreateNewRole, "已经创建过角色", 2);
                return;
            }
            if (name == "" || name.Length > 5 || name.Contains("@") || name.Contains(" "))
            {
                conn.Error(MsgId.CreateNewRole, "名字不合法,请输入1-5个字", 1);
                return;
            }
            if (world.Roles.Any(r => r.Info.Name == name))
            {
                conn.Error(MsgId.CreateNewRole, "名字已被使用", 1);
                return;
            }
            var role = world.CreateRole(acc, name);
            Attach(conn, role);
            conn.Send(MsgId.CreateNewRole, new ResCreateNewRole { Succeed = true, Info = Snapshot(role) });
        }

        void EnterGame(Conn conn, ReqEnterGame req)
        {
            Do(conn, MsgId.EnterGame, role =>
            {
                role.InGame = true;
                role.OnlineSince = World.Now();
                conn.Send(MsgId.EnterGame, new ResEnterGame());
                EnterMap(role, role.CurMap != 0 ? role.CurMap : role.Info.MapId);
            });
        }

        void OfflineReward(Conn conn, ReqOfflineReward req)
        {
            Do(conn, MsgId.OfflineReward, role =>
            {
                var res = new ResOfflineReward();
                if (role.LastLogout > 0)
                {
                    long secs = Math.Min(World.Now() - role.LastLogout, 24 * 3600);
                    res.Long = (int)secs;
                    var hours = secs / 3600;
                    if (hours > 0)
                    {
                        foreach (var e in world.Seed.OfflineRewardPerHour)
                        {
                            var p = e.Split('#');
                            res.List.AddRange(world.ParseItems(new[] { p[0] + "#" + long.Parse(p[1]) * hours }));
                        }
                    }
                    role.LastLogout = 0;
                }
                // The client adds the list itself when the player closes the window.
                world.Give(role, res.List);
                conn.Send(MsgId.OfflineReward, res);
            });
        }

        #region mail

        static bool Expired(Mail m)
        {
            return m.EndTime <= World.Now();
        }

        void ReadMail(Conn conn, ReqReadMail req)
        {
            Do(conn, MsgId.ReadMail, role =>
            {
                var res = new ResReadMail();
                foreach (var m in role.Mails.Where(m => req.MailUidList.ContainsKey(m.MailId)))
                {
                    m.Read = true;
                    res.MailUidList.Add(m.MailId);
                }
                conn.Send(MsgId.ReadMail, res);
            });
        }

        void TakeRewardMail(Conn conn, ReqTakeRewardMail req)
        {
            Do(conn, MsgId.TakeRewardMail, role =>
            {
                var res = new ResTakeRewardMail();
                var changes = new List<Item>();
                foreach (var m in role.Mails.Where(m => req.MailUidList.ContainsKey(m.MailId)))
                {
                    if (Expired(m))
                    {
                        res.TimeOutList.Add(m.MailId);
                        continue;
                    }
                    if (m.TakeReward || m.ItemList.Count == 0) continue;
                    changes.AddRange(world.Give(role, world.ParseItems(m.ItemList.Select(i => i.ItemId + "#" + i.Count))));
                    m.Read = true;
                    m.TakeReward = true;
                    res.MailUidList.Add(m.MailId);
                }
                if (res.MailUidList.Count == 0 && res.TimeOutList.Count == 0)
                {
                    conn.Error(MsgId.TakeRewardMail, "没有可以领取的附件");
                    return;
                }
                world.Notify(role, changes, true);
                conn.Send(MsgId.TakeRewardMail, res);
                world.PushMainTask(role);
            });
        }

        void DeleteMail(Conn conn, ReqDeleteMail req)
        {
            Do(conn, MsgId.DeleteMail, role =>
            {
                var res = new ResDeleteMail();
                foreach (var m in role.Mails.Where(m => req.MailUidList.ContainsKey(m.MailId)).ToList())
                {
                    role.Mails.Remove(m);
                    res.MailUidList.Add(m.MailId);
                }
                conn.Send(MsgId.DeleteMail, res);
            });
        }

        #endregion

        #region storage

        void InsertStorage(Conn conn, ReqInsertItemToStorage req)
        {
            Do(conn, MsgId.InsertItemToStorage, role =>
            {
                var it = world.FindUid(role, req.ItemUid);
                if (it == null)
                {
                    conn.Error(MsgId.InsertItemToStorage, "物品不存在");
                    return;
                }
                if (role.Storage.Count >= role.Info.Package.StorageSize + 50)
                {
                    conn.Error(MsgId.InsertItemToStorage, "仓库已满");
                    return;
                }
                var count = it.Count;
                var changes = world.TakeUid(role, it, count);
                var stack = role.Storage.FirstOrDefault(s => s.ItemType > EquipType.ItemTypeAuto && s.ItemId == it.ItemId);
                if (stack != null)
                {
                    stack.Count += count;
                }
                else
                {
                    var stored = Proto.CloneObject(it);
                    stored.Count = count;
                    role.Storage.Add(stored);
                }
                world.Notify(role, changes);
                conn.Send(MsgId.InsertItemToStorage, new ResInsertItemToStorage());
            });
        }

        void TakeStorage(Conn conn, ReqTakeItemFormStorage req)
        {
            Do(conn, MsgId.TakeItemFormStorage, role =>
            {
                var it = role.Storage.FirstOrDefault(s => s.ItemUUID == req.ItemUid);
                if (it == null)
                {
                    conn.Error(MsgId.TakeItemFormStorage, "物品不存在");
                    return;
                }
                role.Storage.Remove(it);
                var changes = world.Give(role, new[] { it });
                world.Notify(role, changes);
                conn.Send(MsgId.TakeItemFormStorage, new ResTakeItemFormStorage());
            });
        }

        #endregion

        #region use and sell

        void UsedItem(Conn conn, ReqUsedItem req)
        {
            Do(conn, MsgId.UsedItem, role =>
            {
                if (req.UseType == UseType.Sell)
                {
                    Sell(conn, role, req.List);
                }
                else
                {
                    Use(conn, role, req.List);
                }
            });
        }

        void Sell(Conn conn, Role role, List<Item> list)
        {
            var changes = new List<Item>();
            var gains = new Dictionary<int, long>();
            var retrieve = PlanTable.ConfigManager.GetConfigList<PlanTable.Retrieve>().Where(r => r.TypeGroup == 1).ToList();
            foreach (var want in list)
            {
                var it = world.FindUid(role, want.ItemUUID);
                if (it == null) continue;
                var cnf = World.Cnf(it.ItemId);
                long count = Math.Min(Math.Max(1, want.Count), it.Count);
                if (World.IsEquip(it))
                {
                    var rule = retrieve.FirstOrDefault(r => r.BestType == it.Star);
                    if (rule != null && cnf != null)
                    {
                        var prices = new[] { 0, cnf.Price1, cnf.Price2, cnf.Price3, cnf.Price4 };
                        var ids = new[] { 0, ServerData.gameCoinId, ServerData.contributeId, ServerData.superPointId, ServerData.gameGoldId };
                        foreach (var v in rule.ItemValue)
                        {
                            var p = v.Split('#');
                            int k = int.Parse(p[0]);
                            long val = (long)prices[k] * int.Parse(p[1]) * role.Info.Package.RecycleRate / 100;
                            if (val > 0) gains[ids[k]] = gains.GetValueOrDefault(ids[k]) + val;
                        }
                    }
                }
                else if (cnf != null)
                {
                    gains[ServerData.gameCoinId] = gains.GetValueOrDefault(ServerData.gameCoinId) + (long)cnf.Price1 * count;
                }
                changes.AddRange(world.TakeUid(role, it, count));
            }
            if (changes.Count == 0)
            {
                conn.Error(MsgId.UsedItem, "没有可出售的物品");
                return;
            }
            changes.AddRange(world.Give(role, gains.Select(g => world.NewItem(g.Key, g.Value, 0))));
            world.Notify(role, changes);
            conn.Send(MsgId.UsedItem, new ResUsedItem());
            world.PushMainTask(role);
        }

        void Use(Conn conn, Role role, List<Item> list)
        {
            var want = list.FirstOrDefault();
            var it = want == null ? null : world.FindUid(role, want.ItemUUID);
            if (it == null)
            {
                conn.Error(MsgId.UsedItem, "物品不存在");
                return;
            }
            var cnf = World.Cnf(it.ItemId);
            long n = Math.Min(Math.Max(1, want.Count), it.Count);
            var gains = new List<Item>();
            if (it.ItemType == EquipType.ItemTypeBOOK)
            {
                var magic = PlanTable.ConfigManager.GetConfigList<PlanTable.Magic>()
                    .FirstOrDefault(m => m.Needitem.Count > 0 && m.Needitem[0] == it.ItemId + "#1");
                if (magic == null)
                {
                    conn.Error(MsgId.UsedItem, "无法学习该技能");
                    return;
                }
                if (cnf.NeedLevel > role.Info.Level)
                {
                    conn.Error(MsgId.UsedItem, $"等级不足{cnf.NeedLevel}");
                    return;
                }
                if (role.Info.SkillList.Any(s => s.SkillId / 10 == magic.Id / 10))
                {
                    conn.Error(MsgId.UsedItem, "已经学会该技能");
                    return;
                }
                role.Info.SkillList.Add(new SkillInfo { SkillId = magic.Id, IsOn = true });
                n = 1;
            }
            else if (cnf != null && cnf.Shape.StartsWith("1#"))
            {
                if (cnf.NeedLevel > role.Info.Level)
                {
                    conn.Error(MsgId.UsedItem, $"等级不足{cnf.NeedLevel}");
                    return;
                }
                int pct = int.Parse(cnf.Shape.Split('#')[1]);
                var now = World.Now();
                if (role.ExpRateEnd < now || role.Info.ExpRate != pct) role.ExpRateEnd = now;
                role.ExpRateEnd += (long)cnf.DurMax * n;
                role.Info.ExpRate = pct;
            }
            else if (world.Seed.UseItems.TryGetValue(it.ItemId.ToString(), out var rewards))
            {
                for (int i = 0; i < n; i++) gains.AddRange(world.ParseItems(rewards));
            }
            else
            {
                conn.Error(MsgId.UsedItem, "该物品无法直接使用");
                return;
            }
            var changes = world.TakeUid(role, it, n);
            changes.AddRange(world.Give(role, gains));
            world.Notify(role, changes, gains.Count > 0);
            conn.Send(MsgId.UsedItem, new ResUsedItem());
            world.PushMainTask(role);
        }

        void QuickDrug(Conn conn, ReqBattleQuickDrug req)
        {
            Do(conn, MsgId.BattleQuickDrug, role =>
            {
                int itemId = (int)req.ItemUid;
                var cnf = World.Cnf(itemId);
                if (cnf == null || world.CountOf(role, itemId) <= 0)
                {
                    conn.Error(MsgId.BattleQuickDrug, "药品用尽");
                    return;
                }
                var changes = world.Take(role, itemId, 1);
                int hp = 0, mp = 0;
                if (cnf.Mac == 0)
                {
                    hp = Math.Min(world.MaxHp(role) - role.CurHp, 20 + cnf.Price1 * 3);
                }
                else
                {
                    mp = Math.Min(world.MaxMp(role) - role.CurMp, 20 + cnf.Price1 * 3);
                }
                world.Notify(role, changes);
                conn.Send(MsgId.BattleQuickDrug, new ResBattleQuickDrug());
                SendRecover(role, hp, mp);
            });
        }

        #endregion

        #region equipment

        internal static EquipIndex[] SlotsOf(EquipType tp)
        {
            switch (tp)
            {
                case EquipType.ItemTypeCLOTHMAN:
                case EquipType.ItemTypeCLOTHWOMAN: return new[] { EquipIndex.Cloth };
                case EquipType.ItemTypeWEAPON: return new[] { EquipIndex.Weapon };
                case EquipType.ItemTypeHET: return new[] { EquipIndex.Het };
                case EquipType.ItemTypeHAND: return new[] { EquipIndex.HandOne, EquipIndex.HandTwo };
                case EquipType.ItemTypeRING: return new[] { EquipIndex.RingOne, EquipIndex.RingTwo };
                case EquipType.ItemTypeNECKLACE: return new[] { EquipIndex.NeckLace };
                case EquipType.ItemTypeMEDAL: return new[] { EquipIndex.Medal };
                case EquipType.ItemTypeBELT: return new[] { EquipIndex.Belt };
                case EquipType.ItemTypeSHOES: return new[] { EquipIndex.Shoes };
                case EquipType.ItemTypeJEWEL: return new[] { EquipIndex.Jewel };
                case EquipType.ItemTypeSHIELD: return new[] { EquipIndex.Shield };
                case EquipType.ItemTypeMASK: return new[] { EquipIndex.Mask };
                case EquipType.ItemTypeDrum: return new[] { EquipIndex.Drum };
            }
            return new EquipIndex[0];
        }

        /// <summary>Moves a bag item onto a slot of the equipment list; the piece it replaces goes back to the bag.</summary>
        string Wear(Role role, List<Equip> equips, Item it, EquipIndex index, List<Item> changes, out Equip wearing)
        {
            wearing = null;
            var cnf = World.Cnf(it.ItemId);
            if (!World.IsEquip(it)) return "该物品不能装备";
            var slots = SlotsOf(it.ItemType);
            if (!slots.Contains(index)) index = slots.FirstOrDefault();
            if (index == EquipIndex.NoneEquip) return "该物品不能装备";
            if (cnf != null && cnf.NeedLevel > role.Info.Level) return $"等级不足{cnf.NeedLevel}";
            changes.AddRange(world.TakeUid(role, it, 1));
            var old = equips.FirstOrDefault(e => e.Index == index);
            if (old != null)
            {
                equips.Remove(old);
                if (old.Item != null) changes.AddRange(world.Give(role, new[] { old.Item }));
            }
            wearing = new Equip { Index = index, Item = it };
            equips.Add(wearing);
            return null;
        }

        void EquipItem(Conn conn, ReqEquipItem req)
        {
            Do(conn, MsgId.EquipItem, role =>
            {
                var changes = new List<Item>();
                var res = new ResEquipItem();
                if (req.Type == 2)
                {
                    var index = (EquipIndex)(int)req.ItemUid;
                    var worn = role.Info.Equip.FirstOrDefault(e => e.Index == index);
                    if (worn == null)
                    {
                        conn.Error(MsgId.EquipItem, "该位置没有装备");
                        return;
                    }
                    role.Info.Equip.Remove(worn);
                    changes.AddRange(world.Give(role, new[] { worn.Item }));
                    res.TakeOff = true;
                    res.CurWearing = worn;
                }
                else
                {
                    var it = world.FindUid(role, req.ItemUid);
                    if (it == null)
                    {
                        conn.Error(MsgId.EquipItem, "物品不存在");
                        return;
                    }
                    var err = Wear(role, role.Info.Equip, it, req.Index, changes, out var wearing);
                    if (err != null)
                    {
                        conn.Error(MsgId.EquipItem, err);
                        return;
                    }
                    res.CurWearing = wearing;
                }
                world.Notify(role, changes);
                conn.Send(MsgId.EquipItem, res);
                conn.Send(MsgId.EquipListFlashNotify, new EquipListFlashNotify { List = role.Info.Equip });
                world.FlashAttribute(role);
            });
        }

        void HeroWearingEquip(Conn conn, ReqHeroWearingEquip req)
        {
            Do(conn, MsgId.HeroWearingEquip, role =>
            {
                var hero = role.Info.HeroData;
                var changes = new List<Item>();
                var res = new ResHeroWearingEquip();
                if (!req.IsWearing)
                {
                    var index = (EquipIndex)(int)req.ItemUid;
                    var worn = hero.Equip.FirstOrDefault(e => e.Index == index);
                    if (worn == null)
                    {
                        conn.Error(MsgId.HeroWearingEquip, "该位置没有装备");
                        return;
                    }
                    hero.Equip.Remove(worn);
                    changes.AddRange(world.Give(role, new[] { worn.Item }));
                    res.CurWearing = worn;
                }
                else
                {
                    var it = world.FindUid(role, req.ItemUid);
                    if (it == null)
                    {
                        conn.Error(MsgId.HeroWearingEquip, "物品不存在");
                        return;
                    }
                    var err = Wear(role, hero.Equip, it, req.Index, changes, out var wearing);
                    if (err != null)
                    {
                        conn.Error(MsgId.HeroWearingEquip, err);
                        return;
                    }
                    res.CurWearing = wearing;
                }
                res.CurAttribute = world.HeroAttr(role);
                world.Notify(role, changes);
                conn.Send(MsgId.HeroWearingEquip, res);
                world.FlashAttribute(role);
            });
        }

        Attribute RandomSuper(int star)
        {
            var a = new Attribute();
            // Hp, mp, and the low end of each range stat (atk, magic, dao, def, mdef).
            var ids = new List<int> { 1, 2, 3, 5, 7, 9, 11 };
            for (int i = 0; i < 3; i++)
            {
                int id = ids[world.Rng.Next(ids.Count)];
                ids.Remove(id);
                int val = (star + 1) * world.Rng.Next(1, 4) * (id <= 2 ? 10 : 1);
                a.Add(id, val);
                // A range is rolled whole: its high end (id + 1) is never below the low end.
                if (id >= 3) a.Add(id + 1, val + world.Rng.Next(star + 2));
            }
            return a;
        }

        void EquipUnlock(Conn conn, ReqEquipUnlock req)
        {
            Do(conn, MsgId.EquipUnlock, role =>
            {
                var items = req.Uid.Select(u => world.FindUid(role, u)).Where(i => i != null && World.IsEquip(i) && i.AttributeSuper == null).ToList();
                if (items.Count == 0)
                {
                    conn.Error(MsgId.EquipUnlock, "没有需要鉴定的装备");
                    return;
                }
                var need = PlanTable.ConfigManager.GetGlobalData().AppraisalNeed.Split('#');
                int needId = int.Parse(need[0]);
                long needCnt = long.Parse(need[1]) * items.Count;
                if (world.CountOf(role, needId) < needCnt)
                {
                    conn.Error(MsgId.EquipUnlock, World.ShortName(needId) + "不足");
                    return;
                }
                var changes = world.Take(role, needId, needCnt);
                var res = new ResEquipUnlock();
                foreach (var it in items)
                {
                    it.AttributeSuper = RandomSuper(it.Star);
                    res.Super[it.ItemUUID] = it.AttributeSuper;
                }
                world.Notify(role, changes);
                conn.Send(MsgId.EquipUnlock, res);
            });
        }

        void EquipRefine(Conn conn, ReqEquipRefine req)
        {
            Do(conn, MsgId.EquipRefine, role =>
            {
                var it = req.Wearing
                    ? role.Info.Equip.Select(e => e.Item).FirstOrDefault(i => i != null && i.ItemUUID == req.ItemUid)
                    : world.FindUid(role, req.ItemUid);
                if (it == null)
                {
                    conn.Error(MsgId.EquipRefine, "装备不存在");
                    return;
                }
                var changes = world.Pay(role, new[] { PlanTable.ConfigManager.GetGlobalData().RefineNeed });
                if (changes == null)
                {
                    conn.Error(MsgId.EquipRefine, "材料不足");
                    return;
                }
                it.AttributeSuper = RandomSuper(it.Star);
                world.Notify(role, changes);
                conn.Send(MsgId.EquipRefine, new ResEquipRefine { StarAttribute = it.AttributeSuper });
                if (req.Wearing) world.FlashAttribute(role);
            });
        }

        void StrengthEquipSlot(Conn conn, ReqStrengthEquipSlot req)
        {
            Do(conn, MsgId.StrengthEquipSlot, role =>
            {
                var slot = role.Info.SlotList.FirstOrDefault(s => s.Index == req.Index);
                if (slot == null)
                {
                    conn.Error(MsgId.StrengthEquipSlot, "请先选择格子");
                    return;
                }
                var next = PlanTable.ConfigManager.GetConfigById<PlanTable.EquipSlotStrength>(slot.StrengthLevel + 1);
                if (next == null)
                {
                    conn.Error(MsgId.StrengthEquipSlot, "已达强化上限");
                    return;
                }
                var changes = world.Pay(role, new[] { next.Item, ServerData.gameCoinId + "#" + next.NeedGold });
                if (changes == null)
                {
                    conn.Error(MsgId.StrengthEquipSlot, "材料不足");
                    return;
                }
                slot.StrengthLevel++;
                world.Notify(role, changes);
                conn.Send(MsgId.StrengthEquipSlot, new ResStrengthEquipSlot { CurLevel = slot.StrengthLevel, Index = slot.Index });
                world.FlashAttribute(role);
            });
        }

        Dictionary<int, Item> StoneMap(Role role, DiamondStoneType tp)
        {
            switch (tp)
            {
                case DiamondStoneType.Red: return role.Info.RedStoneIndexMap;
                case DiamondStoneType.Yellow: return role.Info.YellowStoneIndexMap;
                case DiamondStoneType.Green: return role.Info.GreenStoneIndexMap;
            }
            return null;
        }

        void StonePutOn(Conn conn, ReqStonePutOn req)
        {
            Do(conn, MsgId.StonePutOn, role =>
            {
                var map = StoneMap(role, req.Tp);
                if (map == null || req.Mark.Count == 0)
                {
                    conn.Error(MsgId.StonePutOn, "没有可以镶嵌的灵石了");
                    return;
                }
                var changes = new List<Item>();
                foreach (var mark in req.Mark)
                {
                    var it = world.FindUid(role, mark.ItemUid);
                    var rune = it == null ? null : PlanTable.ConfigManager.GetConfigList<PlanTable.Runes>().FirstOrDefault(r => r.RunesId == it.ItemId);
                    if (rune == null || rune.Group != (int)req.Tp || mark.Index < 1 || mark.Index > 9) continue;
                    if (map.TryGetValue(mark.Index, out var old)) changes.AddRange(world.Give(role, new[] { old }));
                    changes.AddRange(world.TakeUid(role, it, 1));
                    map[mark.Index] = world.NewItem(it.ItemId, 1, it.Star);
                }
                world.Notify(role, changes);
                conn.Send(MsgId.StonePutOn, new ResStonePutOn { ItemMap = map });
                world.FlashAttribute(role);
            });
        }

        void StoneTakeOff(Conn conn, ReqStoneTakeOff req)
        {
            Do(conn, MsgId.StoneTakeOff, role =>
            {
                var map = StoneMap(role, req.Tp);
                if (map == null || !req.Index.Any(map.ContainsKey))
                {
                    conn.Error(MsgId.StoneTakeOff, "没有可以卸载的灵石了");
                    return;
                }
                var changes = new List<Item>();
                foreach (var i in req.Index)
                {
                    if (!map.TryGetValue(i, out var it)) continue;
                    map.Remove(i);
                    changes.AddRange(world.Give(role, new[] { it }));
                }
                world.Notify(role, changes);
                conn.Send(MsgId.StoneTakeOff, new ResStoneTakeOff());
                world.FlashAttribute(role);
            });
        }

        void LevelUpFashion(Conn conn, ReqLevelUpFashion req)
        {
            Do(conn, MsgId.LevelUpFashion, role =>
            {
                var info = role.Info.FashionInfo;
                bool wing = req.FashionType == FashionType.Wings;
                int level = wing ? info.WingLevel : info.FrameLevel;
                int exp = wing ? info.WingExp : info.FrameExp;
                Func<int, (int Exp, bool Breach, string Need)> next = lv =>
                {
                    if (wing)
                    {
                        var w = PlanTable.ConfigManager.GetConfigById<PlanTable.Wing>(lv);
                        return w == null ? (-1, false, "") : (w.Exp, w.Breach, w.WingNeed);
                    }
                    var f = PlanTable.ConfigManager.GetConfigById<PlanTable.Frames>(lv);
                    return f == null ? (-1, false, "") : (f.Exp, f.Breach, f.WingNeed);
                };
                var n = next(level + 1);
                if (n.Exp < 0)
                {
                    conn.Error(MsgId.LevelUpFashion, "已达最高等级");
                    return;
                }
                List<Item> changes;
                if (req.RankUp)
                {
                    if (!n.Breach || exp < n.Exp)
                    {
                        conn.Error(MsgId.LevelUpFashion, "经验不足，无法突破");
                        return;
                    }
                    changes = world.Pay(role, new[] { n.Need });
                    if (changes == null)
                    {
                        conn.Error(MsgId.LevelUpFashion, "突破材料不足");
                        return;
                    }
                    exp -= n.Exp;
                    level++;
                }
                else
                {
                    var global = PlanTable.ConfigManager.GetGlobalData();
                    int itemId = wing ? global.WingItem1 : global.FrameItem;
                    long cnt = Math.Min(Math.Max(1, req.Cnt), world.CountOf(role, itemId));
                    if (cnt <= 0)
                    {
                        conn.Error(MsgId.LevelUpFashion, "材料不足");
                        return;
                    }
                    if (n.Breach && exp >= n.Exp)
                    {
                        conn.Error(MsgId.LevelUpFashion, "请先突破");
                        return;
                    }
                    changes = world.Take(role, itemId, cnt);
                    exp += (int)cnt;
                    while (true)
                    {
                        n = next(level + 1);
                        if (n.Exp < 0 || n.Breach || exp < n.Exp) break;
                        exp -= n.Exp;
                        level++;
                    }
                    if (n.Exp >= 0 && n.Breach) exp = Math.Min(exp, n.Exp);
                }
                if (wing) { info.WingLevel = level; info.WingExp = exp; }
                else { info.FrameLevel = level; info.FrameExp = exp; }
                world.Notify(role, changes);
                conn.Send(MsgId.LevelUpFashion, new ResLevelUpFashion { CurLevel = level, Exp = exp });
                world.FlashAttribute(role);
            });
        }

        void HeroExpLvUp(Conn conn, ReqHeroExpLvUp req)
        {
            Do(conn, MsgId.HeroExpLvUp, role =>
            {
                var it = world.FindUid(role, req.ItemUid);
                var cnf = it == null ? null : World.Cnf(it.ItemId);
                if (cnf == null || !cnf.Shape.StartsWith("7#"))
                {
                    conn.Error(MsgId.HeroExpLvUp, "材料不足");
                    return;
                }
                var hero = role.Info.HeroData;
                var changes = world.TakeUid(role, it, 1);
                hero.CurExp += long.Parse(cnf.Shape.Split('#')[1]);
                var lv = PlanTable.ConfigManager.GetConfigById<PlanTable.YuanShenLevelCnf>(hero.Lv);
                while (lv != null && hero.CurExp >= lv.exp && PlanTable.ConfigManager.GetConfigById<PlanTable.YuanShenLevelCnf>(hero.Lv + 1) != null)
                {
                    hero.CurExp -= lv.exp;
                    hero.Lv++;
                    lv = PlanTable.ConfigManager.GetConfigById<PlanTable.YuanShenLevelCnf>(hero.Lv);
                }
                world.Notify(role, changes);
                conn.Send(MsgId.HeroExpLvUp, new ResHeroExpLvUp { CurExp = hero.CurExp, CurLv = hero.Lv });
                world.FlashAttribute(role);
            });
        }

        void HeroZhuHun(Conn conn, ReqHeroZhuHun req)
        {
            Do(conn, MsgId.HeroZhuHun, role =>
            {
                var it = world.FindUid(role, req.Uid);
                var stone = it == null ? null : PlanTable.ConfigManager.GetConfigList<PlanTable.Yszhushen>().FirstOrDefault(y => y.NeedItem == it.ItemId);
                if (stone == null)
                {
                    conn.Error(MsgId.HeroZhuHun, "材料不足");
                    return;
                }
                var map = role.Info.HeroData.AttributeRateMap;
                var open = map.Where(p => p.Value < 100).Select(p => p.Key).ToList();
                if (open.Count == 0)
                {
                    conn.Error(MsgId.HeroZhuHun, "属性转化率已满");
                    return;
                }
                var changes = world.TakeUid(role, it, 1);
                int key = open[world.Rng.Next(open.Count)];
                map[key] = Math.Min(100, map[key] + stone.Id + world.Rng.Next(0, 2));
                world.Notify(role, changes);
                conn.Send(MsgId.HeroZhuHun, new ResHeroZhuHun { RateMap = map });
            });
        }

        ResEquipCollectionInfo CollectionData(Role role)
        {
            return new ResEquipCollectionInfo
            {
                CollectionInfo = role.Collections,
                TotalAttribute = world.CollectionTotal(role),
                Point = role.Collections.Values.Sum(c => c.ItemNameList.Values.Sum(i => i.Star + 1)),
            };
        }

        void PutEquipOn(Conn conn, ReqPutEquipOn req)
        {
            Do(conn, MsgId.PutEquipOn, role =>
            {
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Collect>(req.CnfId);
                var it = world.FindUid(role, req.ItemUid);
                if (cnf == null || it == null || !cnf.EquipNeeds.Contains(it.ItemId.ToString()))
                {
                    conn.Error(MsgId.PutEquipOn, "该装备不能投入");
                    return;
                }
                if (cnf.LevelNeed > role.Info.Level)
                {
                    conn.Error(MsgId.PutEquipOn, "未达到解锁等级");
                    return;
                }
                if (!role.Collections.TryGetValue(cnf.Id, out var info))
                {
                    info = new LogicSer.EquipCollection { CnfId = cnf.Id };
                    role.Collections[cnf.Id] = info;
                }
                var changes = world.TakeUid(role, it, 1);
                info.ItemNameList[it.ItemId.ToString()] = it;
                var data = CollectionData(role);
                world.Notify(role, changes);
                conn.Send(MsgId.PutEquipOn, new ResPutEquipOn { NewCnf = info, TotalAttribute = data.TotalAttribute, Point = data.Point });
                world.FlashAttribute(role);
            });
        }

        #endregion
    }
}
