// Stands in for the game's logic server, part 2: shop, skills, growth plans (LiCai, ZhanLing),
// sign-in and seven-day rewards, ads, CD keys, ranks, daily tasks, recycling, monster and equipment
// collections, achievements, bag/storage unlock, red envelopes, rename, captcha, the trade market,
// forces and the main-line task. Answers are computed from the role's state and the config tables.
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using Attribute = LogicSer.Attribute;
using Item = LogicSer.Item;

namespace GameServer
{
    public partial class Logic
    {
        void RegisterPlay()
        {
            Net.On<ReqShopData>(MsgId.ShopData, (c, r) => Do(c, MsgId.ShopData, role => c.Send(MsgId.ShopData, new ResShopData { Daily = role.ShopDaily, Forever = role.ShopForever })));
            Net.On<ReqBuyShopItem>(MsgId.BuyShopItem, BuyShopItem);
            Net.On<ReqOpenSkillPanel>(MsgId.OpenSkillPanel, (c, r) => Do(c, MsgId.OpenSkillPanel, role => c.Send(MsgId.OpenSkillPanel, new ResOpenSkillPanel { Info = role.Info.SkillList })));
            Net.On<ReqLevelUpSkill>(MsgId.LevelUpSkill, LevelUpSkill);
            Net.On<ReqSetSkillOnPos>(MsgId.SetSkillOnPos, SetSkillOnPos);
            Net.On<ReqBuyGameLiCai>(MsgId.BuyGameLiCai, BuyLiCai);
            Net.On<ReqTakeGameLiCaiReward>(MsgId.TakeGameLiCaiReward, TakeLiCai);
            Net.On<ReqBuyRongYaoZhanLing>(MsgId.BuyRongYaoZhanLing, BuyZhanLing);
            Net.On<ReqTakeZhanLingReward>(MsgId.TakeZhanLingReward, TakeZhanLing);
            Net.On<ReqSignDay>(MsgId.SignDay, SignDay);
            Net.On<ReqSevenDayRewardTake>(MsgId.SevenDayRewardTake, SevenDay);
            Net.On<ReqWatchAd>(MsgId.WatchAd, WatchAd);
            Net.On<ReqCdKeyReward>(MsgId.CdKeyReward, CdKey);
            Net.On<ReqRanKList>(MsgId.RanKList, RankList);
            Net.On<ReqDailyTaskList>(MsgId.DailyTaskList, DailyTaskList);
            Net.On<ReqTakeDailyTaskReward>(MsgId.TakeDailyTaskReward, TakeDailyTask);
            Net.On<ReqAutoGameOption>(MsgId.AutoGameOption, (c, r) => Do(c, MsgId.AutoGameOption, role =>
            {
                role.Info.RecycleLevels = r.RecycleLevels;
                c.Send(MsgId.AutoGameOption, new ResAutoGameOption());
            }));
            Net.On<ReqGameRecycleReset>(MsgId.GameRecycleReset, RecycleReset);
            Net.On<ReqGameRecycleAdInCreaseTime>(MsgId.GameRecycleAdInCreaseTime, RecycleAd);
            Net.On<ReqGameCommonData>(MsgId.GameCommonData, (c, r) => Do(c, MsgId.GameCommonData, role => c.Send(MsgId.GameCommonData, role.Common)));
            Net.On<ReqTujianData>(MsgId.TujianData, TujianData);
            Net.On<ReqTujianRewardTake>(MsgId.TujianRewardTake, TujianRewardTake);
            Net.On<ReqAchievementData>(MsgId.AchievementData, (c, r) => Do(c, MsgId.AchievementData, role => c.Send(MsgId.AchievementData, AchievementData(role))));
            Net.On<ReqTakeAchievementReward>(MsgId.TakeAchievementReward, TakeAchievement);
            Net.On<ReqUnlockPackageStorageCount>(MsgId.UnlockPackageStorageCount, UnlockSlots);
            Net.On<ReqTakeRedProfit>(MsgId.TakeRedProfit, TakeRedProfit);
            Net.On<ReqAlterName>(MsgId.AlterName, AlterName);
            Net.On<ReqInputCheckLineString>(MsgId.InputCheckLineString, CheckCaptcha);
            Net.On<ReqCompleteMainLineTask>(MsgId.CompleteMainLineTask, CompleteMainTask);

            Net.On<ReqShowShopItemList>(MsgId.ShowShopItemList, ShowMarket);
            Net.On<ReqShopPutItemToSell>(MsgId.ShopPutItemToSell, PutToSell);
            Net.On<ReqShopBuyItemFromShop>(MsgId.ShopBuyItemFromShop, BuyFromMarket);
            Net.On<ReqShopGetBackItemInSell>(MsgId.ShopGetBackItemInSell, GetBackFromMarket);
            Net.On<ReqShowSelfSellItem>(MsgId.ShowSelfSellItem, (c, r) => Do(c, MsgId.ShowSelfSellItem, role =>
                c.Send(MsgId.ShowSelfSellItem, new ResShowSelfSellItem { List = world.Market.Where(b => world.MarketSeller.GetValueOrDefault(b.Id) == role).ToList() })));
            Net.On<ReqShopShowSelfHistory>(MsgId.ShopShowSelfHistory, (c, r) => Do(c, MsgId.ShopShowSelfHistory, role =>
                c.Send(MsgId.ShopShowSelfHistory, new ResShopShowSelfHistory { List = role.SoldHistory })));

            Net.On<ReqForceMapData>(MsgId.ForceMapData, ForceMapData);
            Net.On<ReqForceEnterOne>(MsgId.ForceEnterOne, ForceEnterOne);
            Net.On<ReqForceSelfForceData>(MsgId.ForceSelfForceData, (c, r) => Do(c, MsgId.ForceSelfForceData, role =>
                c.Send(MsgId.ForceSelfForceData, new ResForceSelfForceData { ForceJobBeanList = ForceJobs(role.Info.ForceId) })));
            Net.On<ReqForceTakeOnJob>(MsgId.ForceTakeOnJob, ForceTakeOnJob);
        }

        static List<string> Entries(string s)
        {
            return string.IsNullOrEmpty(s) ? new List<string>() : new List<string> { s };
        }

        void BuyShopItem(Conn conn, ReqBuyShopItem req)
        {
            Do(conn, MsgId.BuyShopItem, role =>
            {
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.GroceryStore>(req.CnfId);
                if (cnf == null || req.Count <= 0)
                {
                    conn.Error(MsgId.BuyShopItem, "商品不存在");
                    return;
                }
                var g = cnf.GoodsInfo.Split('#');
                int goods = int.Parse(g[0]), goodsCnt = int.Parse(g[1]), priceId = int.Parse(g[2]), price = int.Parse(g[3]);
                int real = req.Count;
                if (cnf.Max > 0) real = Math.Min(real, cnf.Max - role.ShopDaily.GetValueOrDefault(cnf.Id));
                if (cnf.Maxforever > 0) real = Math.Min(real, cnf.Maxforever - role.ShopForever.GetValueOrDefault(cnf.Id));
                if (real <= 0)
                {
                    conn.Error(MsgId.BuyShopItem, "商品已无法购买");
                    return;
                }
                var changes = world.Pay(role, new[] { priceId + "#" + (long)price * real });
                if (changes == null)
                {
                    conn.Error(MsgId.BuyShopItem, World.ShortName(priceId) + "不足");
                    return;
                }
                role.ShopDaily[cnf.Id] = role.ShopDaily.GetValueOrDefault(cnf.Id) + real;
                role.ShopForever[cnf.Id] = role.ShopForever.GetValueOrDefault(cnf.Id) + real;
                changes.AddRange(world.Give(role, world.ParseItems(new[] { goods + "#" + (long)goodsCnt * real })));
                world.Notify(role, changes);
                conn.Send(MsgId.BuyShopItem, new ResBuyShopItem { RealCnt = real });
                world.PushMainTask(role);
            });
        }

        void LevelUpSkill(Conn conn, ReqLevelUpSkill req)
        {
            Do(conn, MsgId.LevelUpSkill, role =>
            {
                var skill = role.Info.SkillList.FirstOrDefault(s => s.SkillId == req.SkillId);
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Magic>(req.SkillId);
                if (skill == null || cnf == null || cnf.Upgrade == 0)
                {
                    conn.Error(MsgId.LevelUpSkill, "技能无法继续升级");
                    return;
                }
                var changes = world.Pay(role, cnf.Needitem);
                if (changes == null)
                {
                    conn.Error(MsgId.LevelUpSkill, "升级所需道具不足");
                    return;
                }
                skill.SkillId = cnf.Upgrade;
                world.Notify(role, changes);
                conn.Send(MsgId.LevelUpSkill, new ResLevelUpSkill { Succeed = true });
            });
        }

        void SetSkillOnPos(Conn conn, ReqSetSkillOnPos req)
        {
            Do(conn, MsgId.SetSkillOnPos, role =>
            {
                var skill = role.Info.SkillList.FirstOrDefault(s => s.SkillId == req.SkillId);
                if (skill != null) skill.IsOn = req.On;
                conn.Send(MsgId.SetSkillOnPos, new ResSetSkillOnPos { Succeed = skill != null });
            });
        }

        void BuyLiCai(Conn conn, ReqBuyGameLiCai req)
        {
            Do(conn, MsgId.BuyGameLiCai, role =>
            {
                if (role.Info.LiCai)
                {
                    conn.Error(MsgId.BuyGameLiCai, "已经购买过理财计划");
                    return;
                }
                var changes = world.Pay(role, new[] { ServerData.gameGoldId + "#50000" });
                if (changes == null)
                {
                    conn.Error(MsgId.BuyGameLiCai, "元宝不足");
                    return;
                }
                role.Info.LiCai = true;
                world.Notify(role, changes);
                conn.Send(MsgId.BuyGameLiCai, new ResBuyGameLiCai());
            });
        }

        void TakeLiCai(Conn conn, ReqTakeGameLiCaiReward req)
        {
            Do(conn, MsgId.TakeGameLiCaiReward, role =>
            {
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Wealth>(req.CnfId);
                if (cnf == null || !role.Info.LiCai)
                {
                    conn.Error(MsgId.TakeGameLiCaiReward, "未购买理财计划");
                    return;
                }
                if (role.Info.Level < cnf.Needlevel)
                {
                    conn.Error(MsgId.TakeGameLiCaiReward, "不达标");
                    return;
                }
                if (role.Info.LiCaiRewardTake.Contains(cnf.Id))
                {
                    conn.Error(MsgId.TakeGameLiCaiReward, "已领取");
                    return;
                }
                role.Info.LiCaiRewardTake.Add(cnf.Id);
                world.Notify(role, world.Give(role, world.ParseItems(cnf.Reward)), true);
                conn.Send(MsgId.TakeGameLiCaiReward, new ResTakeGameLiCaiReward());
            });
        }

        void BuyZhanLing(Conn conn, ReqBuyRongYaoZhanLing req)
        {
            Do(conn, MsgId.BuyRongYaoZhanLing, role =>
            {
                if (role.Info.Zhanling.BuyZhanLing)
                {
                    conn.Error(MsgId.BuyRongYaoZhanLing, "已经购买过荣耀战令");
                    return;
                }
                var changes = world.Pay(role, new[] { ServerData.gameGoldId + "#9980" });
                if (changes == null)
                {
                    conn.Error(MsgId.BuyRongYaoZhanLing, "元宝不足");
                    return;
                }
                role.Info.Zhanling.BuyZhanLing = true;
                world.Notify(role, changes);
                conn.Send(MsgId.BuyRongYaoZhanLing, new ResBuyRongYaoZhanLing());
            });
        }

        void TakeZhanLing(Conn conn, ReqTakeZhanLingReward req)
        {
            Do(conn, MsgId.TakeZhanLingReward, role =>
            {
                var z = role.Info.Zhanling;
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Warorder>(req.Level);
                if (cnf == null || z.ZhanlingLevel < req.Level)
                {
                    conn.Error(MsgId.TakeZhanLingReward, "战令等级不足");
                    return;
                }
                var taken = req.Super ? z.ZhanlingSuperTake : z.ZhanlingNormalTake;
                if (taken.Contains(req.Level))
                {
                    conn.Error(MsgId.TakeZhanLingReward, "已领取");
                    return;
                }
                if (req.Super && !z.BuyZhanLing)
                {
                    conn.Error(MsgId.TakeZhanLingReward, "请先购买荣耀战令");
                    return;
                }
                taken.Add(req.Level);
                var rewards = req.Super ? cnf.Reward2 : Entries(cnf.Reward1);
                world.Notify(role, world.Give(role, world.ParseItems(rewards)), true);
                conn.Send(MsgId.TakeZhanLingReward, new ResTakeZhanLingReward());
            });
        }

        void SignDay(Conn conn, ReqSignDay req)
        {
            Do(conn, MsgId.SignDay, role =>
            {
                if (role.LastSign.Date == DateTime.Now.Date)
                {
                    conn.Error(MsgId.SignDay, "今日已签到");
                    return;
                }
                var next = role.Info.SignDay + 1;
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Sign>(next);
                if (cnf == null)
                {
                    next = 1;
                    cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Sign>(next);
                }
                role.LastSign = DateTime.Now;
                role.Info.SignDay = next;
                var list = world.ParseItems(Entries(cnf.Reward));
                // The client adds the list itself (ReadItemChange) when the window closes.
                world.Give(role, list);
                conn.Send(MsgId.SignDay, new ResSignDay { SignDay = next, List = list });
            });
        }

        void SevenDay(Conn conn, ReqSevenDayRewardTake req)
        {
            Do(conn, MsgId.SevenDayRewardTake, role =>
            {
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Sevenday>(req.Day);
                if (cnf == null || role.Info.SevenDayTaked.Contains(req.Day))
                {
                    conn.Error(MsgId.SevenDayRewardTake, "已领取");
                    return;
                }
                var days = (DateTime.Now.Date - role.Created.Date).Days + 1;
                if (req.Day > days)
                {
                    conn.Error(MsgId.SevenDayRewardTake, $"第{req.Day}天才能领取");
                    return;
                }
                role.Info.SevenDayTaked.Add(req.Day);
                world.Notify(role, world.Give(role, world.ParseItems(cnf.Reward)), true);
                conn.Send(MsgId.SevenDayRewardTake, new ResSevenDayRewardTake());
            });
        }

        void WatchAd(Conn conn, ReqWatchAd req)
        {
            Do(conn, MsgId.WatchAd, role =>
            {
                if (role.Info.VideoTimes.ExpRateVideoTimes <= 0)
                {
                    conn.Error(MsgId.WatchAd, "次数不足");
                    return;
                }
                role.Info.VideoTimes.ExpRateVideoTimes--;
                var now = World.Now();
                if (role.ExpRateEnd < now || role.Info.ExpRate != 200) role.ExpRateEnd = now;
                role.ExpRateEnd += 3600;
                role.Info.ExpRate = 200;
                conn.Send(MsgId.WatchAd, new ResWatchAd());
            });
        }

        void CdKey(Conn conn, ReqCdKeyReward req)
        {
            Do(conn, MsgId.CdKeyReward, role =>
            {
                var key = (req.Key ?? "").Trim();
                if (!world.Seed.CdKeys.TryGetValue(key, out var rewards))
                {
                    conn.Error(MsgId.CdKeyReward, "无效激活码");
                    return;
                }
                if (!role.UsedCdKeys.Add(key))
                {
                    conn.Error(MsgId.CdKeyReward, "该激活码已使用");
                    return;
                }
                var list = world.ParseItems(rewards);
                // The client adds the list itself.
                world.Give(role, list);
                conn.Send(MsgId.CdKeyReward, new ResCdKeyReward { List = list });
            });
        }

        void RankList(Conn conn, ReqRanKList req)
        {
            Do(conn, MsgId.RanKList, role =>
            {
                Func<Role, long> val = r => req.RankType == 1 ? r.Info.RoleAttribute.BattleCnt()
                    : req.RankType == 2 ? r.Kills : r.Info.Level * 100L;
                var beans = world.Roles.OrderByDescending(val).Take(50)
                    .Select(r => new RankBean { RoleId = r.Info.UUID, Name = r.Info.Name, Val = val(r) }).ToList();
                conn.Send(MsgId.RanKList, new ResRanKList
                {
                    RankList = beans,
                    Self = new RankBean { RoleId = role.Info.UUID, Name = role.Info.Name, Val = val(role) },
                });
            });
        }

        static long WeekLeft()
        {
            var now = DateTime.Now;
            int days = ((int)DayOfWeek.Monday - (int)now.DayOfWeek + 7) % 7;
            if (days == 0) days = 7;
            return (long)(now.Date.AddDays(days) - now).TotalSeconds;
        }

        void DailyTaskList(Conn conn, ReqDailyTaskList req)
        {
            Do(conn, MsgId.DailyTaskList, role =>
            {
                var now = World.Now();
                if (role.OnlineSince > 0)
                {
                    var mins = (now - role.OnlineSince) / 60;
                    if (mins > 0)
                    {
                        world.AddCnt(role, 2, mins);
                        role.OnlineSince += mins * 60;
                    }
                }
                foreach (var d in role.Daily.Values) d.Cnt = role.DailyCnt.GetValueOrDefault(PlanTable.ConfigManager.GetConfigById<PlanTable.Task>(d.CnfId).TaskRequire);
                foreach (var d in role.Weekly.Values) d.Cnt = role.WeeklyCnt.GetValueOrDefault(PlanTable.ConfigManager.GetConfigById<PlanTable.Task>(d.CnfId).TaskRequire);
                conn.Send(MsgId.DailyTaskList, new ResDailyTaskList
                {
                    DailyTasks = role.Daily.Values.OrderBy(d => d.CnfId).ToList(),
                    WeeklyTasks = role.Weekly.Values.OrderBy(d => d.CnfId).ToList(),
                    WeekLeft = (int)WeekLeft(),
                });
            });
        }

        void TakeDailyTask(Conn conn, ReqTakeDailyTaskReward req)
        {
            Do(conn, MsgId.TakeDailyTaskReward, role =>
            {
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Task>(req.CnfId);
                var tasks = cnf != null && cnf.TaskType == 2 ? role.Weekly : role.Daily;
                var counts = cnf != null && cnf.TaskType == 2 ? role.WeeklyCnt : role.DailyCnt;
                if (cnf == null || !tasks.TryGetValue(cnf.Id, out var data) || data.Take)
                {
                    conn.Error(MsgId.TakeDailyTaskReward, "已领取");
                    return;
                }
                if (counts.GetValueOrDefault(cnf.TaskRequire) < cnf.RequireCount)
                {
                    conn.Error(MsgId.TakeDailyTaskReward, "任务未完成");
                    return;
                }
                data.Take = true;
                var z = role.Info.Zhanling;
                z.Exp += 1;
                var war = PlanTable.ConfigManager.GetConfigById<PlanTable.Warorder>(z.ZhanlingLevel + 1);
                if (war != null && z.Exp >= war.WarExp)
                {
                    z.Exp -= war.WarExp;
                    z.ZhanlingLevel += 1;
                }
                world.Notify(role, world.Give(role, world.ParseItems(cnf.RewardItem)));
                conn.Send(MsgId.TakeDailyTaskReward, new ResTakeDailyTaskReward());
            });
        }

        void RecycleReset(Conn conn, ReqGameRecycleReset req)
        {
            Do(conn, MsgId.GameRecycleReset, role =>
            {
                var pack = role.Info.Package;
                var old = pack.RecycleRate;
                pack.RecycleRate = 50 + world.Rng.Next(0, 16) * 10;
                pack.LastRecycleChangeTimeSec = World.Now();
                conn.Send(MsgId.GameRecycleReset, new ResGameRecycleReset { RateNow = pack.RecycleRate });
                // A changed rate is pushed as the console's `recycle` does: the page redraws its tiers.
                if (pack.RecycleRate != old) conn.Send(MsgId.RecycleRateChangeNotify, new RecycleRateChangeNotify { Rate = pack.RecycleRate });
            });
        }

        void RecycleAd(Conn conn, ReqGameRecycleAdInCreaseTime req)
        {
            Do(conn, MsgId.GameRecycleAdInCreaseTime, role =>
            {
                if (role.Info.VideoTimes.RecycleRateVideoTimes <= 0)
                {
                    conn.Error(MsgId.GameRecycleAdInCreaseTime, "次数不足");
                    return;
                }
                role.Info.VideoTimes.RecycleRateVideoTimes--;
                role.Info.Package.LastRecycleChangeTimeSec += 3600;
                conn.Send(MsgId.GameRecycleAdInCreaseTime, new ResGameRecycleAdInCreaseTime());
            });
        }

        void TujianData(Conn conn, ReqTujianData req)
        {
            Do(conn, MsgId.TujianData, role => conn.Send(MsgId.TujianData, new ResTujianData
            {
                KillMap = role.TujianKill,
                TakeList = role.TujianTake,
                TotalAttribute = world.TujianTotal(role),
            }));
        }

        void TujianRewardTake(Conn conn, ReqTujianRewardTake req)
        {
            Do(conn, MsgId.TujianRewardTake, role =>
            {
                var group = PlanTable.ConfigManager.GetConfigList<PlanTable.TujianShow>().Where(t => t.ShowName == req.MonName).OrderBy(t => t.Id).ToList();
                // TakeList keeps the AtlasIntegral of the last tier taken; the next tier is the first above it (as TujianSlot reads it).
                int taken = role.TujianTake.GetValueOrDefault(req.MonName);
                var next = group.FirstOrDefault(t => taken < t.AtlasIntegral);
                if (next == null)
                {
                    conn.Error(MsgId.TujianRewardTake, "已全部领取");
                    return;
                }
                if (role.TujianKill.GetValueOrDefault(req.MonName) < next.AtlasIntegral)
                {
                    conn.Error(MsgId.TujianRewardTake, "探索度不足");
                    return;
                }
                role.TujianTake[req.MonName] = next.AtlasIntegral;
                conn.Send(MsgId.TujianRewardTake, new ResTujianRewardTake { TotalAttribute = world.TujianTotal(role) });
                world.FlashAttribute(role);
            });
        }

        /// <summary>Achieve.Type counters this world keeps: 1 kills, 2 level, 4 元宝 held, 11 players killed, 12 deaths; others 0.</summary>
        long AchieveCount(Role role, int type)
        {
            switch (type)
            {
                case 1: return role.Kills;
                case 2: return role.Info.Level;
                case 4: return world.CountOf(role, ServerData.gameGoldId);
                case 11: return role.PkKills;
                case 12: return role.Deaths;
                default: return 0;
            }
        }

        ResAchievementData AchievementData(Role role)
        {
            var data = new Achievement { List = new List<AchievementVal>(), TakedList = role.AchieveTaken };
            foreach (var type in PlanTable.ConfigManager.GetConfigList<PlanTable.Achieve>().Select(a => a.Type).Distinct())
            {
                var p = type.Split('#');
                int t = int.Parse(p[0]);
                data.List.Add(new AchievementVal { Type = t, Val = p.Length > 1 ? p[1] : "", Count = AchieveCount(role, t) });
            }
            return new ResAchievementData { Data = data, TotalAttribute = AchieveTotal(role) };
        }

        Attribute AchieveTotal(Role role)
        {
            var a = new Attribute();
            foreach (var id in role.AchieveTaken)
            {
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Achieve>(id);
                if (cnf != null) a.Add((IEnumerable<string>)cnf.RewardAttribute);
            }
            return a;
        }

        void TakeAchievement(Conn conn, ReqTakeAchievementReward req)
        {
            Do(conn, MsgId.TakeAchievementReward, role =>
            {
                var cnf = PlanTable.ConfigManager.GetConfigList<PlanTable.Achieve>()
                    .Where(a => a.Group == req.GId && !role.AchieveTaken.Contains(a.Id)).OrderBy(a => a.Id).FirstOrDefault();
                if (cnf == null || AchieveCount(role, int.Parse(cnf.Type.Split('#')[0])) < cnf.Count)
                {
                    conn.Error(MsgId.TakeAchievementReward, "未完成");
                    return;
                }
                role.AchieveTaken.Add(cnf.Id);
                conn.Send(MsgId.TakeAchievementReward, new ResTakeAchievementReward { TotalAttribute = AchieveTotal(role) });
            });
        }

        void UnlockSlots(Conn conn, ReqUnlockPackageStorageCount req)
        {
            Do(conn, MsgId.UnlockPackageStorageCount, role =>
            {
                var pack = role.Info.Package;
                bool bag = req.Tp == 1;
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.PackageSlotUnlock>((bag ? pack.PackUnlockTimes : pack.StorageUnlockTimes) + 1);
                if (cnf == null)
                {
                    conn.Error(MsgId.UnlockPackageStorageCount, "已达上限");
                    return;
                }
                var changes = new List<Item>();
                if (req.UnlockSlotType == UnlockSlotType.Ad)
                {
                    if (!cnf.Advert || role.Info.VideoTimes.PackageVideoTimes <= 0)
                    {
                        conn.Error(MsgId.UnlockPackageStorageCount, "次数不足");
                        return;
                    }
                    role.Info.VideoTimes.PackageVideoTimes--;
                }
                else
                {
                    changes = world.Pay(role, Entries(req.UnlockSlotType == UnlockSlotType.Gold ? cnf.Cost1 : cnf.Cost2));
                    if (changes == null)
                    {
                        conn.Error(MsgId.UnlockPackageStorageCount, req.UnlockSlotType == UnlockSlotType.Gold ? "金币不足" : "元宝不足");
                        return;
                    }
                }
                if (bag) { pack.PackageSize = cnf.Backpacks; pack.PackUnlockTimes++; }
                else { pack.StorageSize = cnf.Backpacks; pack.StorageUnlockTimes++; }
                world.Notify(role, changes);
                conn.Send(MsgId.UnlockPackageStorageCount, new ResUnlockPackageStorageCount { CurCount = cnf.Backpacks });
            });
        }

        void TakeRedProfit(Conn conn, ReqTakeRedProfit req)
        {
            Do(conn, MsgId.TakeRedProfit, role =>
            {
                if (!world.HongBaos.TryGetValue(req.Uid, out var hb))
                {
                    conn.Error(MsgId.TakeRedProfit, "红包不存在");
                    return;
                }
                if (hb.Taken.Contains(role.Info.UUID))
                {
                    conn.Error(MsgId.TakeRedProfit, "已经领取过该红包");
                    return;
                }
                if (hb.Taken.Count >= hb.Count || hb.DiamondsLeft <= 0)
                {
                    conn.Error(MsgId.TakeRedProfit, "红包已被领完");
                    return;
                }
                int left = hb.Count - hb.Taken.Count;
                int share = left == 1 ? hb.DiamondsLeft : Math.Max(1, world.Rng.Next(1, 2 * hb.DiamondsLeft / left + 1));
                share = Math.Min(share, hb.DiamondsLeft - (left - 1));
                hb.DiamondsLeft -= share;
                hb.Taken.Add(role.Info.UUID);
                var list = new List<Item> { world.NewItem(ServerData.gameGoldId, share, 0) };
                var changes = world.Give(role, list);
                conn.Send(MsgId.TakeRedProfit, new ResTakeRedProfit { List = list });
                world.Notify(role, changes);
            });
        }

        void AlterName(Conn conn, ReqAlterName req)
        {
            Do(conn, MsgId.AlterName, role =>
            {
                var name = (req.Name ?? "").Trim();
                if (name == "" || name.Length > 5 || name.Contains("@"))
                {
                    conn.Error(MsgId.AlterName, "名字不合法");
                    return;
                }
                if (world.Roles.Any(r => r != role && r.Info.Name == name))
                {
                    conn.Error(MsgId.AlterName, "名字已被使用");
                    return;
                }
                var changes = world.Pay(role, new[] { ServerData.gameGoldId + "#1000" });
                if (changes == null)
                {
                    conn.Error(MsgId.AlterName, "元宝不够");
                    return;
                }
                role.Info.Name = name;
                world.Notify(role, changes);
                conn.Send(MsgId.AlterName, new ResAlterName());
            });
        }

        void CheckCaptcha(Conn conn, ReqInputCheckLineString req)
        {
            Do(conn, MsgId.InputCheckLineString, role =>
            {
                if (role.PendingCaptcha != null && role.PendingCaptcha != req.Line)
                {
                    conn.Error(MsgId.InputCheckLineString, "验证失败", 2);
                    return;
                }
                role.PendingCaptcha = null;
                conn.Send(MsgId.InputCheckLineString, new ResInputCheckLineString());
            });
        }

        void CompleteMainTask(Conn conn, ReqCompleteMainLineTask req)
        {
            Do(conn, MsgId.CompleteMainLineTask, role =>
            {
                world.UpdateMainTask(role);
                if (role.MainTaskIndex >= world.Seed.MainTasks.Count || role.Info.MainlineTask.Any(t => t.Count < t.Need))
                {
                    conn.Error(MsgId.CompleteMainLineTask, "任务未完成");
                    return;
                }
                var reward = world.Seed.MainTasks[role.MainTaskIndex].Reward;
                role.MainTaskIndex++;
                var changes = world.Give(role, world.ParseItems(reward));
                world.UpdateMainTask(role);
                world.Notify(role, changes, true);
                conn.Send(MsgId.CompleteMainLineTask, new ResCompleteMainLineTask { NewTask = role.Info.MainlineTask });
            });
        }

        #region market

        void ShowMarket(Conn conn, ReqShowShopItemList req)
        {
            Do(conn, MsgId.ShowShopItemList, role =>
            {
                var list = world.Market.Where(b => req.Tp == TradeType.All
                    || req.Tp == TradeType.Equip && World.IsEquip(b.Good)
                    || req.Tp == TradeType.Book && !World.IsEquip(b.Good)).ToList();
                conn.Send(MsgId.ShowShopItemList, new ResShowShopItemList { List = list });
            });
        }

        void PutToSell(Conn conn, ReqShopPutItemToSell req)
        {
            Do(conn, MsgId.ShopPutItemToSell, role =>
            {
                var it = world.FindUid(role, req.ItemUid);
                var cnf = it == null ? null : World.Cnf(it.ItemId);
                if (cnf == null || !cnf.Stock)
                {
                    conn.Error(MsgId.ShopPutItemToSell, "该物品不能上架");
                    return;
                }
                if (role.Info.Level < 35)
                {
                    conn.Error(MsgId.ShopPutItemToSell, "等级需要35级才可以上架道具");
                    return;
                }
                if (req.Count <= 0 || req.Count > it.Count)
                {
                    conn.Error(MsgId.ShopPutItemToSell, "数量不正确");
                    return;
                }
                if (req.NeedDiamond < cnf.StockMin)
                {
                    conn.Error(MsgId.ShopPutItemToSell, $"价格不能低于{cnf.StockMin}");
                    return;
                }
                var changes = world.TakeUid(role, it, req.Count);
                var good = World.IsEquip(it) ? it : world.NewItem(it.ItemId, req.Count, it.Star);
                var bean = new ShopSellBean { Id = world.NextId(), Good = good, Price = world.NewItem(ServerData.gameGoldId, req.NeedDiamond, 0) };
                world.Market.Add(bean);
                world.MarketSeller[bean.Id] = role;
                world.Notify(role, changes);
                conn.Send(MsgId.ShopPutItemToSell, new ResShopPutItemToSell());
            });
        }

        void BuyFromMarket(Conn conn, ReqShopBuyItemFromShop req)
        {
            Do(conn, MsgId.ShopBuyItemFromShop, role =>
            {
                var bean = world.Market.FirstOrDefault(b => b.Id == req.SellUid);
                if (bean == null)
                {
                    conn.Error(MsgId.ShopBuyItemFromShop, "该物品已被购买");
                    return;
                }
                var seller = world.MarketSeller.GetValueOrDefault(bean.Id);
                if (seller == role)
                {
                    conn.Error(MsgId.ShopBuyItemFromShop, "不能购买自己上架的物品");
                    return;
                }
                var changes = world.Pay(role, new[] { ServerData.gameGoldId + "#" + bean.Price.Count });
                if (changes == null)
                {
                    conn.Error(MsgId.ShopBuyItemFromShop, "元宝不足");
                    return;
                }
                world.Market.Remove(bean);
                world.MarketSeller.Remove(bean.Id);
                changes.AddRange(world.Give(role, new[] { bean.Good }));
                if (seller != null)
                {
                    seller.SoldHistory.Add(bean);
                    world.Notify(seller, world.Give(seller, new[] { world.NewItem(ServerData.gameGoldId, bean.Price.Count, 0) }));
                }
                world.Notify(role, changes);
                conn.Send(MsgId.ShopBuyItemFromShop, new ReqShopBuyItemFromShop { SellUid = bean.Id });
            });
        }

        void GetBackFromMarket(Conn conn, ReqShopGetBackItemInSell req)
        {
            Do(conn, MsgId.ShopGetBackItemInSell, role =>
            {
                var changes = new List<Item>();
                foreach (var bean in world.Market.Where(b => req.Uid.Contains(b.Id) && world.MarketSeller.GetValueOrDefault(b.Id) == role).ToList())
                {
                    world.Market.Remove(bean);
                    world.MarketSeller.Remove(bean.Id);
                    changes.AddRange(world.Give(role, new[] { bean.Good }));
                }
                if (changes.Count == 0)
                {
                    conn.Error(MsgId.ShopGetBackItemInSell, "该物品已售出");
                    return;
                }
                world.Notify(role, changes);
                conn.Send(MsgId.ShopGetBackItemInSell, new ResShopGetBackItemInSell());
            });
        }

        #endregion

        #region force

        List<ForceJobBean> ForceJobs(int forceId)
        {
            var list = new List<ForceJobBean>();
            if (!world.ForceJobs.TryGetValue(forceId, out var jobs)) return list;
            foreach (var pair in jobs.OrderBy(p => p.Key))
            {
                var holder = world.FindRole(pair.Value);
                if (holder == null) continue;
                list.Add(new ForceJobBean { JobType = pair.Key, RoleId = holder.Info.UUID, RoleName = holder.Info.Name, BattleCount = holder.Info.RoleAttribute.BattleCnt() });
            }
            return list;
        }

        void ForceMapData(Conn conn, ReqForceMapData req)
        {
            Do(conn, MsgId.ForceMapData, role =>
            {
                int people = world.Roles.Count(r => r.Info.ForceId == req.Id);
                conn.Send(MsgId.ForceMapData, new ResForceMapData { InfoList = new ForceMapInfo { Level = 1 + people / 10, PeopleCnt = people } });
            });
        }

        void ForceEnterOne(Conn conn, ReqForceEnterOne req)
        {
            Do(conn, MsgId.ForceEnterOne, role =>
            {
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.ForceInfo>(req.ForceId);
                if (cnf == null)
                {
                    conn.Error(MsgId.ForceEnterOne, "势力不存在");
                    return;
                }
                if (role.Info.ForceId != 0)
                {
                    conn.Error(MsgId.ForceEnterOne, "已经加入势力");
                    return;
                }
                if (role.Info.Level < cnf.NeedLevel)
                {
                    conn.Error(MsgId.ForceEnterOne, "等级不足");
                    return;
                }
                role.Info.ForceId = cnf.Id;
                conn.Send(MsgId.ForceEnterOne, new ResForceEnterOne { ForceJobBeanList = ForceJobs(cnf.Id) });
            });
        }

        void ForceTakeOnJob(Conn conn, ReqForceTakeOnJob req)
        {
            Do(conn, MsgId.ForceTakeOnJob, role =>
            {
                if (role.Info.ForceId == 0)
                {
                    conn.Error(MsgId.ForceTakeOnJob, "请先加入势力");
                    return;
                }
                if (!world.ForceJobs.TryGetValue(role.Info.ForceId, out var jobs))
                {
                    jobs = new Dictionary<int, long>();
                    world.ForceJobs[role.Info.ForceId] = jobs;
                }
                if (jobs.TryGetValue(req.Job, out var holderUid) && holderUid == role.Info.UUID)
                {
                    conn.Error(MsgId.ForceTakeOnJob, "无法挑战自己");
                    return;
                }
                var holder = world.FindRole(holderUid);
                if (holder != null && holder.Info.RoleAttribute.BattleCnt() > role.Info.RoleAttribute.BattleCnt())
                {
                    conn.Error(MsgId.ForceTakeOnJob, "挑战失败，战力不足");
                    return;
                }
                foreach (var k in jobs.Where(p => p.Value == role.Info.UUID).Select(p => p.Key).ToList()) jobs.Remove(k);
                jobs[req.Job] = role.Info.UUID;
                conn.Send(MsgId.ForceTakeOnJob, new ResForceTakeOnJob());
            });
        }

        #endregion
    }
}
