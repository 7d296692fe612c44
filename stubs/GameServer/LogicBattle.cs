// Stands in for the battle part of the game's logic server: entering maps, the idle battle on the
// current map (BattleDataNotify/RecoverNotify once a second for the map's monsters from the Instance
// and Monster tables, drops to the role), and the TianGuan (Pagoda), WoLong (WlszRefresh/WlszScroll)
// and YaoTa (Yaota) challenges, answered as rounds computed from those tables and the role's totals.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LogicSer;
using Attribute = LogicSer.Attribute;
using Item = LogicSer.Item;

namespace GameServer
{
    public partial class Logic
    {
        Dictionary<string, PlanTable.Monster> monsterByName;
        Thread ticker;
        volatile bool stopped;

        void RegisterBattle()
        {
            Net.On<ReqGameInstanceEnterMap>(MsgId.GameInstanceEnterMap, EnterMapReq);
            Net.On<ReqSelectTarget>(MsgId.SelectTarget, (c, r) => Do(c, MsgId.SelectTarget, role =>
            {
                role.SelectTarget = r.TargetUid;
                c.Send(MsgId.SelectTarget, new ResSelectTarget());
            }));
            Net.On<ReqTianGuanBattle>(MsgId.TianGuanBattle, TianGuan);
            Net.On<ReqYaoTaBattleEnter>(MsgId.YaoTaBattleEnter, YaoTa);
            Net.On<ReqYaoTaResetTower>(MsgId.YaoTaResetTower, YaoTaReset);
            Net.On<ReqWoLongBattleEnter>(MsgId.WoLongBattleEnter, WoLong);
            Net.On<ReqWoLongBattleUp>(MsgId.WoLongBattleUp, WoLongUp);
            Net.On<ReqTakeWLFiveStageReward>(MsgId.TakeWLFiveStageReward, WoLongFiveStage);
        }

        public void StartTicker()
        {
            ticker = new Thread(() =>
            {
                while (!stopped)
                {
                    Thread.Sleep(1000);
                    lock (world.Lock)
                    {
                        foreach (var role in world.Online())
                        {
                            try
                            {
                                MapTick(role);
                            }
                            catch (Exception e)
                            {
                                Log.Info("map tick: " + e);
                            }
                        }
                    }
                }
            }) { IsBackground = true, Name = "map ticker" };
            ticker.Start();
        }

        public void StopTicker()
        {
            stopped = true;
        }

        void EnterMapReq(Conn conn, ReqGameInstanceEnterMap req)
        {
            Do(conn, MsgId.GameInstanceEnterMap, role =>
            {
                var map = PlanTable.ConfigManager.GetConfigById<PlanTable.Instance>(req.CnfMapId);
                if (map == null)
                {
                    conn.Error(MsgId.GameInstanceEnterMap, "地图不存在");
                    return;
                }
                if (map.EnterMinLv > role.Info.Level && !role.Dead)
                {
                    conn.Error(MsgId.GameInstanceEnterMap, $"等级达到{map.EnterMinLv}级才能进入");
                    return;
                }
                if (map.Kind == 6) role.Info.MapId = map.Id;
                conn.Send(MsgId.GameInstanceEnterMap, new ResGameInstanceEnterMap { LeftSec = Math.Max(0, map.EnterTimeLimit) });
                EnterMap(role, map.Id);
            });
        }

        /// <summary>Puts the role on a map: full health, the map's monsters spawned on the next notify.</summary>
        void EnterMap(Role role, int mapId)
        {
            role.CurMap = mapId;
            role.Mons.Clear();
            role.Dead = false;
            role.ReviveAt = 0;
            role.MapSpawned = false;
            role.CurHp = world.MaxHp(role);
            role.CurMp = world.MaxMp(role);
            role.Explored.Add(mapId);
            MapTick(role);
            world.PushMainTask(role);
        }

        SpawnRole SelfSpawn(Role role, int hp, int mp, int x, int y)
        {
            return new SpawnRole
            {
                Uid = role.Info.UUID,
                Hp = hp,
                MaxHp = world.MaxHp(role),
                Mp = mp,
                MaxMp = world.MaxMp(role),
                CampType = CampType.Friend,
                Location = new Position { X = x, Y = y },
                BattleKind = new RoleBaseInfo { RoleKind = RoleKind.RoleTypePerson, RoleName = role.Info.Name, ForceId = role.Info.ForceId },
                Oldattribute = role.Info.RoleAttribute,
            };
        }

        static SpawnRole MonSpawn(Mon m)
        {
            return new SpawnRole
            {
                Uid = m.Uid,
                Hp = m.Hp,
                MaxHp = m.MaxHp,
                Mp = 10,
                MaxMp = 10,
                CampType = CampType.Enemy,
                Location = m.Pos,
                BattleKind = new RoleBaseInfo { RoleKind = RoleKind.RoleTypeMonster, RoleName = m.Name, MonId = m.CnfId },
            };
        }

        PlanTable.Monster MonsterNamed(string name)
        {
            if (monsterByName == null)
            {
                monsterByName = new Dictionary<string, PlanTable.Monster>();
                foreach (var m in PlanTable.ConfigManager.GetConfigList<PlanTable.Monster>())
                {
                    if (!monsterByName.ContainsKey(m.Name)) monsterByName[m.Name] = m;
                }
            }
            return monsterByName.GetValueOrDefault(name);
        }

        /// <summary>A map monster: its strength follows the map's entry level and its place in the map's list.</summary>
        Mon NewMapMon(PlanTable.Instance map, int nameIndex, int slot)
        {
            var names = map.Monster.Split(',');
            var cnf = MonsterNamed(names[nameIndex]);
            int lv = Math.Max(1, map.EnterMinLv) + nameIndex + (cnf == null ? 0 : cnf.MonLevel * 5);
            return new Mon
            {
                Uid = world.NextMonUid(),
                CnfId = cnf == null ? 0 : cnf.Id,
                Name = names[nameIndex],
                Level = lv,
                MaxHp = 10 + lv * lv * 4,
                Hp = 10 + lv * lv * 4,
                Atk = lv + 1,
                Def = lv / 2,
                Pos = new Position { X = 1 + slot * 2, Y = 6 + slot % 2 },
            };
        }

        int Roll(int min, int max)
        {
            return world.Rng.Next(min, Math.Max(min, max) + 1);
        }

        int RoleHit(Attribute a, int level, int skillHurt, int def, out bool crit)
        {
            var pairs = new[] { (a.AtkMin, a.AtkMax), (a.MagicMin, a.MagicMax), (a.DaoMin, a.DaoMax) };
            var best = pairs.OrderByDescending(p => p.Item2).First();
            int dmg = Math.Max(1, Roll(best.Item1, best.Item2) + level + skillHurt - def);
            dmg = dmg * (100 + a.DmgIncr) / 100;
            crit = world.Rng.Next(100) < a.Critical;
            if (crit) dmg = dmg * (150 + a.CriticalDmg) / 100;
            return Math.Max(1, dmg);
        }

        int MonHit(Mon m, Attribute a)
        {
            int dmg = Math.Max(1, Roll(m.Atk * 3 / 4, m.Atk) - Roll(a.DefMin, a.DefMax));
            return Math.Max(1, dmg * Math.Max(0, 100 - a.DmgDesc) / 100);
        }

        PlanTable.Magic PickSkill(Role role, int mp)
        {
            return role.Info.SkillList.Where(s => s.IsOn)
                .Select(s => PlanTable.ConfigManager.GetConfigById<PlanTable.Magic>(s.SkillId))
                .Where(m => m != null && m.SkillType == 1 && m.EffectType == 1 && m.CostMp <= mp)
                .OrderByDescending(m => m.Hurt1).FirstOrDefault();
        }

        int MonSkill(Mon m)
        {
            var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Monster>(m.CnfId);
            return cnf != null && cnf.Skill.Count > 0 ? cnf.Skill[0] : 1;
        }

        /// <summary>What a map monster drops: exp always, sometimes gold, a potion or a piece of equipment.</summary>
        List<Item> Drops(Role role, Mon m)
        {
            var list = new List<Item>();
            long exp = 5 + m.Level * 10;
            if (role.ExpRateEnd > World.Now() && role.Info.ExpRate > 0) exp = exp * role.Info.ExpRate / 100;
            list.Add(world.NewItem(ServerData.gameExpId, exp, 1));
            if (world.Rng.Next(100) < 50) list.Add(world.NewItem(ServerData.gameCoinId, 20 + m.Level * 20, 0));
            if (world.Rng.Next(100) < 10) list.Add(world.NewItem(world.Rng.Next(2) == 0 ? 451 : 454, 1, 0));
            if (world.Rng.Next(100) < 10)
            {
                var equips = PlanTable.ConfigManager.GetConfigList<PlanTable.Item>().Where(c => c.StdMode <= 9 && c.NeedLevel <= m.Level + 10).ToList();
                if (equips.Count > 0)
                {
                    var cnf = equips[world.Rng.Next(equips.Count)];
                    int roll = world.Rng.Next(100);
                    int star = roll < 50 ? 0 : roll < 75 ? 1 : roll < 88 ? 2 : roll < 95 ? 3 : roll < 99 ? 4 : 5;
                    var set = role.Info.RecycleLevels.FirstOrDefault(s => s.Star == star);
                    if (set != null && set.Auto && cnf.NeedLevel <= set.MinLevel)
                    {
                        // Auto recycle: the piece comes as its gold value.
                        list.Add(world.NewItem(ServerData.gameCoinId, cnf.Price1, 0));
                    }
                    else
                    {
                        list.Add(world.NewItem(cnf.Id, 1, star));
                    }
                }
            }
            return list;
        }

        void Killed(Role role, Mon m)
        {
            role.Kills++;
            world.AddCnt(role, 1, 1);
            var baseName = World.BaseName(m.Name);
            role.KillByName[baseName] = role.KillByName.GetValueOrDefault(baseName) + 1;
            foreach (var show in PlanTable.ConfigManager.GetConfigList<PlanTable.TujianShow>().GroupBy(t => t.ShowName))
            {
                // MonName entries are "monsterId#points" (the "鸡1" rows of the Monster table): a kill of
                // that monster kind adds its points to the area's exploration.
                var entry = show.First().MonName.FirstOrDefault(e => World.BaseName(PlanTable.ConfigManager.GetConfigById<PlanTable.Monster>(int.Parse(e.Split('#')[0]))?.Name ?? "") == baseName);
                if (entry != null)
                {
                    role.TujianKill[show.Key] = role.TujianKill.GetValueOrDefault(show.Key) + int.Parse(entry.Split('#')[1]);
                }
            }
        }

        /// <summary>One second of idle battle on the role's current map.</summary>
        void MapTick(Role role)
        {
            var map = PlanTable.ConfigManager.GetConfigById<PlanTable.Instance>(role.CurMap);
            if (map == null || role.Conn == null) return;
            var data = new BattleSingleData();
            if (role.Dead)
            {
                if (role.ReviveAt == 0 || World.Now() < role.ReviveAt) return;
                var coin = PlanTable.ConfigManager.GetGlobalData().Resurrection;
                world.Notify(role, world.Take(role, coin, 1));
                role.Dead = false;
                role.ReviveAt = 0;
                role.CurHp = world.MaxHp(role);
                role.CurMp = world.MaxMp(role);
                role.MapSpawned = false;
            }
            if (!role.MapSpawned)
            {
                data.RoleList.Add(SelfSpawn(role, role.CurHp, role.CurMp, 2, 2));
                role.MapSpawned = true;
            }
            var names = string.IsNullOrEmpty(map.Monster) ? new string[0] : map.Monster.Split(',');
            if (names.Length == 0)
            {
                if (data.RoleList.Count > 0) role.Conn.Send(MsgId.BattleDataNotify, new BattleDataNotify { Data = data });
                return;
            }
            if (role.Mons.Count == 0)
            {
                for (int slot = 0; slot < 3; slot++)
                {
                    var m = NewMapMon(map, world.Rng.Next(names.Length), slot);
                    role.Mons.Add(m);
                    data.RoleList.Add(MonSpawn(m));
                }
            }
            var attr = role.Info.RoleAttribute;
            var target = role.Mons.FirstOrDefault(m => m.Uid == role.SelectTarget) ?? role.Mons[0];
            var skill = PickSkill(role, role.CurMp);
            int cost = skill?.CostMp ?? 0;
            role.CurMp -= cost;
            int dmg = RoleHit(attr, role.Info.Level, skill?.Hurt1 ?? 0, target.Def, out bool crit);
            target.Hp = Math.Max(0, target.Hp - dmg);
            var hit = new BattleDamage { Uid = target.Uid, Dmg = dmg, Critical = crit, HpCur = target.Hp };
            data.ListOfDmg.Add(new BattleSkillDmg
            {
                Attacker = role.Info.UUID,
                MaxHp = world.MaxHp(role),
                CostMp = cost,
                AttackerMp = role.CurMp,
                UseSkill = skill?.Id ?? 1,
                TargetDmg = new List<BattleDamage> { hit },
            });
            bool changed = false;
            if (target.Hp <= 0)
            {
                var drops = Drops(role, target);
                world.Give(role, drops);
                hit.DeadRole.Add(new BattleRoleDead { RoleUid = target.Uid, ItemList = drops, Belong = role.Info.UUID });
                role.Mons.Remove(target);
                Killed(role, target);
                changed = true;
            }
            else
            {
                int back = MonHit(target, attr);
                role.CurHp = Math.Max(0, role.CurHp - back);
                var taken = new BattleDamage { Uid = role.Info.UUID, Dmg = back, HpCur = role.CurHp };
                data.ListOfDmg.Add(new BattleSkillDmg
                {
                    Attacker = target.Uid,
                    MaxHp = target.MaxHp,
                    UseSkill = MonSkill(target),
                    TargetDmg = new List<BattleDamage> { taken },
                });
                if (role.CurHp <= 0)
                {
                    taken.DeadRole.Add(new BattleRoleDead { RoleUid = role.Info.UUID, LeaveMap = false });
                    role.Dead = true;
                    role.Deaths++;
                    world.AddCnt(role, 6, 1);
                    role.Mons.Clear();
                    var coin = PlanTable.ConfigManager.GetGlobalData().Resurrection;
                    role.ReviveAt = world.CountOf(role, coin) > 0 ? World.Now() + 5 : 0;
                    changed = true;
                }
            }
            role.Conn.Send(MsgId.BattleDataNotify, new BattleDataNotify { Data = data });
            if (!role.Dead)
            {
                int hp = Math.Min(world.MaxHp(role) - role.CurHp, Math.Max(1, world.MaxHp(role) / 50));
                int mp = Math.Min(world.MaxMp(role) - role.CurMp, Math.Max(1, world.MaxMp(role) / 30));
                SendRecover(role, hp, mp);
            }
            if (changed) world.PushMainTask(role);
        }

        void SendRecover(Role role, int hp, int mp)
        {
            if (role.Conn == null || role.Dead || (hp <= 0 && mp <= 0)) return;
            role.CurHp += Math.Max(0, hp);
            role.CurMp += Math.Max(0, mp);
            role.Conn.Send(MsgId.RecoverNotify, new RecoverNotify
            {
                MsgList = new List<BattleRoleRecover> { new BattleRoleRecover { Uid = role.Info.UUID, Hp = Math.Max(0, hp), CurHp = role.CurHp, Mp = Math.Max(0, mp), CurMp = role.CurMp } },
            });
        }

        #region challenges

        /// <summary>
        /// Plays a challenge as rounds of 250 ms (as the client replays them): round 0 places the role
        /// and the enemies, then each round the role hits the first living enemy and every living
        /// enemy hits back; enemies recover once a second. Ends when a side is dead or the rounds run out.
        /// </summary>
        List<FastBattleData> Fight(Role role, List<Mon> enemies, int dmgIncr, int dmgDesc, int maxRounds, out bool win)
        {
            var rounds = new List<FastBattleData>();
            var attr = Serializer.Proto.CloneObject(role.Info.RoleAttribute);
            attr.DmgIncr += dmgIncr;
            attr.DmgDesc += dmgDesc;
            long uid = role.Info.UUID;
            int hp = world.MaxHp(role), mp = world.MaxMp(role);
            var first = new BattleSingleData();
            first.RoleList.Add(SelfSpawn(role, hp, mp, 2, 1));
            foreach (var m in enemies) first.RoleList.Add(MonSpawn(m));
            rounds.Add(new FastBattleData { Data = first });
            win = false;
            for (int i = 0; i < maxRounds; i++)
            {
                var data = new BattleSingleData();
                var round = new FastBattleData { Data = data };
                rounds.Add(round);
                var target = enemies.First(m => m.Hp > 0);
                var skill = PickSkill(role, mp);
                int cost = skill?.CostMp ?? 0;
                mp -= cost;
                int dmg = RoleHit(attr, role.Info.Level, skill?.Hurt1 ?? 0, target.Def, out bool crit);
                target.Hp = Math.Max(0, target.Hp - dmg);
                var hit = new BattleDamage { Uid = target.Uid, Dmg = dmg, Critical = crit, HpCur = target.Hp };
                data.ListOfDmg.Add(new BattleSkillDmg { Attacker = uid, MaxHp = world.MaxHp(role), CostMp = cost, AttackerMp = mp, UseSkill = skill?.Id ?? 1, TargetDmg = new List<BattleDamage> { hit } });
                if (target.Hp <= 0) hit.DeadRole.Add(new BattleRoleDead { RoleUid = target.Uid, Belong = uid });
                if (enemies.All(m => m.Hp <= 0))
                {
                    win = true;
                    break;
                }
                foreach (var m in enemies.Where(m => m.Hp > 0))
                {
                    int back = MonHit(m, attr);
                    hp = Math.Max(0, hp - back);
                    var taken = new BattleDamage { Uid = uid, Dmg = back, HpCur = hp };
                    data.ListOfDmg.Add(new BattleSkillDmg { Attacker = m.Uid, MaxHp = m.MaxHp, UseSkill = MonSkill(m), TargetDmg = new List<BattleDamage> { taken } });
                    if (hp <= 0)
                    {
                        taken.DeadRole.Add(new BattleRoleDead { RoleUid = uid });
                        break;
                    }
                }
                if (hp <= 0) break;
                // Recover is per second (the page shows "每秒回血"): every fourth 250 ms round.
                foreach (var m in enemies.Where(m => (i + 1) % 4 == 0 && m.Hp > 0 && m.Recover > 0 && m.Hp < m.MaxHp))
                {
                    int rec = Math.Min(m.Recover, m.MaxHp - m.Hp);
                    m.Hp += rec;
                    round.Recover.Add(new BattleRoleRecover { Uid = m.Uid, Hp = rec, CurHp = m.Hp });
                }
                int mpBack = Math.Min(world.MaxMp(role) - mp, Math.Max(1, world.MaxMp(role) / 30));
                if (mpBack > 0)
                {
                    mp += mpBack;
                    round.Recover.Add(new BattleRoleRecover { Uid = uid, Mp = mpBack, CurMp = mp, CurHp = hp });
                }
            }
            return rounds;
        }

        Mon TowerMon(string name, int monId, int hp, int atk, int def, int rec, int slot)
        {
            return new Mon
            {
                Uid = world.NextMonUid(), CnfId = monId, Name = name, Level = 1,
                Hp = hp, MaxHp = hp, Atk = atk, Def = def, Recover = rec,
                Pos = new Position { X = 1 + slot % 4, Y = 6 + slot / 4 },
            };
        }

        void TianGuan(Conn conn, ReqTianGuanBattle req)
        {
            Do(conn, MsgId.TianGuanBattle, role =>
            {
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Pagoda>(role.Common.TianGuanLevel + 1);
                if (cnf == null)
                {
                    conn.Error(MsgId.TianGuanBattle, "已通过全部关卡");
                    return;
                }
                var boss = TowerMon(cnf.MonName, 0, cnf.MonHp, cnf.Attack1, cnf.Defense, cnf.MonRecovery, 1);
                var rounds = Fight(role, new List<Mon> { boss }, 0, 0, 240, out bool win);
                var res = new ResTianGuanBattle { List = rounds, Succeed = win, CostMills = (rounds.Count - 1) * 250L };
                if (win)
                {
                    role.Common.TianGuanLevel++;
                    res.Items = world.ParseItems(cnf.Dropped);
                    // The client adds Items itself after the replay.
                    world.Give(role, res.Items);
                }
                conn.Send(MsgId.TianGuanBattle, res);
            });
        }

        void YaoTa(Conn conn, ReqYaoTaBattleEnter req)
        {
            Do(conn, MsgId.YaoTaBattleEnter, role =>
            {
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Yaota>(role.Common.YaoTaLevel + 1);
                if (cnf == null)
                {
                    conn.Error(MsgId.YaoTaBattleEnter, "已到达最大关卡");
                    return;
                }
                var enemies = new List<Mon>();
                for (int i = 0; i < Math.Max(1, cnf.MonQuantity); i++)
                {
                    enemies.Add(TowerMon(cnf.MonName, 0, cnf.MonHp, cnf.Attack1, cnf.Defense, cnf.MonRecovery, i));
                }
                var rounds = Fight(role, enemies, 0, 0, 240, out bool win);
                var res = new ResYaoTaBattleEnter { List = rounds, Succeed = win, CostMills = (rounds.Count - 1) * 250L };
                if (win)
                {
                    role.Common.YaoTaLevel++;
                    res.Items = world.ParseItems(cnf.DropItem);
                    world.Give(role, res.Items);
                }
                conn.Send(MsgId.YaoTaBattleEnter, res);
            });
        }

        void YaoTaReset(Conn conn, ReqYaoTaResetTower req)
        {
            Do(conn, MsgId.YaoTaResetTower, role =>
            {
                if (!role.Common.YaoTaCanReset)
                {
                    conn.Error(MsgId.YaoTaResetTower, "今日重置机会已用尽");
                    return;
                }
                role.Common.YaoTaCanReset = false;
                role.Common.YaoTaLevel = 0;
                conn.Send(MsgId.YaoTaResetTower, new ResYaoTaResetTower());
            });
        }

        static PlanTable.WlszScroll Scroll(int tp, int level)
        {
            return PlanTable.ConfigManager.GetConfigList<PlanTable.WlszScroll>().FirstOrDefault(c => c.type == tp && c.Level == level);
        }

        static int ScrollValue(int tp, int level)
        {
            var cnf = Scroll(tp, level);
            if (cnf == null) return 0;
            var a = new Attribute();
            a.Add((IEnumerable<string>)cnf.Attribute);
            return tp == 1 ? a.DmgDesc : a.DmgIncr;
        }

        void WoLong(Conn conn, ReqWoLongBattleEnter req)
        {
            Do(conn, MsgId.WoLongBattleEnter, role =>
            {
                var wl = role.Common.WLData;
                int stage = wl.WLStage + 1;
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.WlszRefresh>(stage);
                if (cnf == null)
                {
                    conn.Error(MsgId.WoLongBattleEnter, "已通过全部关卡");
                    return;
                }
                var enemies = new List<Mon>();
                foreach (var dot in cnf.MonDot)
                {
                    var p = dot.Split('#');
                    var mon = PlanTable.ConfigManager.GetConfigById<PlanTable.Monster>(int.Parse(p[0]));
                    // The Monster table has no fighting stats: a guard's grow with the stage, so that a
                    // role of the unlock level clears the first stages and later ones need the scrolls.
                    for (int i = 0; i < int.Parse(p[1]); i++)
                    {
                        enemies.Add(TowerMon(mon?.Name ?? "卧龙守将", mon?.Id ?? 0, 200 + stage * 60, 8 + stage * 2, stage, stage, enemies.Count));
                    }
                }
                var rounds = Fight(role, enemies, ScrollValue(2, wl.WLAttackLevel), ScrollValue(1, wl.WLDefenceLevel), 720, out bool win);
                var res = new ResWoLongBattleEnter { List = rounds, Succeed = win, CostMills = (rounds.Count - 1) * 250L };
                if (win)
                {
                    wl.WLStage++;
                    wl.WLAttackLevel = 0;
                    wl.WLDefenceLevel = 0;
                    res.Items = world.ParseItems(cnf.Dropped);
                    world.Give(role, res.Items);
                }
                conn.Send(MsgId.WoLongBattleEnter, res);
            });
        }

        void WoLongUp(Conn conn, ReqWoLongBattleUp req)
        {
            Do(conn, MsgId.WoLongBattleUp, role =>
            {
                var wl = role.Common.WLData;
                int level = req.Tp == 2 ? wl.WLAttackLevel : wl.WLDefenceLevel;
                var next = Scroll(req.Tp, level + 1);
                if (next == null)
                {
                    conn.Error(MsgId.WoLongBattleUp, "已达最高等级");
                    return;
                }
                var changes = world.Pay(role, Entries(next.Items));
                if (changes == null)
                {
                    conn.Error(MsgId.WoLongBattleUp, "材料不足");
                    return;
                }
                if (req.Tp == 2) wl.WLAttackLevel++; else wl.WLDefenceLevel++;
                world.Notify(role, changes);
                conn.Send(MsgId.WoLongBattleUp, new ResWoLongBattleUp());
            });
        }

        void WoLongFiveStage(Conn conn, ReqTakeWLFiveStageReward req)
        {
            Do(conn, MsgId.TakeWLFiveStageReward, role =>
            {
                var wl = role.Common.WLData;
                int stage = (wl.WLFiveStage + 1) * 5;
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.WlszRefresh>(stage);
                if (cnf == null || wl.WLStage < stage)
                {
                    conn.Error(MsgId.TakeWLFiveStageReward, "关卡未达到");
                    return;
                }
                wl.WLFiveStage++;
                world.Notify(role, world.Give(role, world.ParseItems(cnf.Dropped1)), true);
                conn.Send(MsgId.TakeWLFiveStageReward, new ResTakeWLFiveStageReward());
            });
        }

        #endregion
    }
}
