/*
 * Builds the SystemUnlock lookup table in memory and registers it with the shared classDataMap
 * under the key "SystemUnlock". SystemUnlock() fills one Dictionary<int, ConfigBase> with literal
 * SystemUnlock rows, each keyed by the same number it stores in Id. It then hands the whole
 * dictionary over in a single final Add. Nothing is read or computed: every value, including the
 * OpenCross number and the UnlockIcon text, is written inline, so changing a row means editing its
 * literal here.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        /// <summary>
        /// Keeps no state of its own. Each call builds a fresh dictionary and adds it again under
        /// "SystemUnlock", so whether a second call succeeds depends on how classDataMap handles a
        /// repeated key.
        /// </summary>
        public static void SystemUnlock()
        {
            // Capacity 35 equals the number of rows added below (Ids 1 to 34 plus 999), so the
            // dictionary fills without regrowing. Adding more rows still works but triggers a
            // resize.
            Dictionary<int, ConfigBase> dic = new Dictionary<int, ConfigBase>(35);

            // Each key passed to Add is repeated in Id, and UnlockIcon is that same number as text
            // (Id 1 gives "1"), so keep all three in step when adding or renumbering a row.
            // Dictionary.Add throws ArgumentException on a repeated key, so two rows with the same
            // number end the method before the table is registered.
            dic.Add(1, new SystemUnlock(){Id = 1, Name = "元神", Content = "开启元神系统", Descriptive = "培养元神，提升元神等级与属性", UnlockIcon = "1", OpenCross = 15});
            dic.Add(2, new SystemUnlock(){Id = 2, Name = "灵石镶嵌", Content = "开启灵石镶嵌", Descriptive = "在主城灵石匠处镶嵌灵石", UnlockIcon = "2", OpenCross = 20});
            dic.Add(3, new SystemUnlock(){Id = 3, Name = "势力", Content = "开启势力系统", Descriptive = "加入势力，争夺地盘", UnlockIcon = "3", OpenCross = 30});
            dic.Add(4, new SystemUnlock(){Id = 4, Name = "装备强化", Content = "开启装备栏位强化", Descriptive = "在主城铁匠处强化装备栏位", UnlockIcon = "4", OpenCross = 10});
            dic.Add(5, new SystemUnlock(){Id = 5, Name = "装备精炼", Content = "开启装备精炼", Descriptive = "在主城精炼师处精炼装备属性", UnlockIcon = "5", OpenCross = 25});
            // OpenCross values are not ordered by Id and several rows share one. They range from 1
            // (rows 6, 9 and 13) up to 45 (rows 19 and 34), and 30 appears on rows 3, 18, 21, 25,
            // 27 and 28.
            dic.Add(6, new SystemUnlock(){Id = 6, Name = "聊天", Content = "开启世界聊天", Descriptive = "与其他玩家交流", UnlockIcon = "6", OpenCross = 1});
            dic.Add(7, new SystemUnlock(){Id = 7, Name = "装备回收", Content = "开启装备回收", Descriptive = "回收多余装备获得金币和材料", UnlockIcon = "7", OpenCross = 5});
            dic.Add(8, new SystemUnlock(){Id = 8, Name = "公共区域", Content = "开启公共区域", Descriptive = "进入公共区域与其他玩家一同打怪", UnlockIcon = "8", OpenCross = 7});
            dic.Add(9, new SystemUnlock(){Id = 9, Name = "自动喝药", Content = "开启自动喝药", Descriptive = "在设置中设置药品自动使用", UnlockIcon = "9", OpenCross = 1});
            dic.Add(10, new SystemUnlock(){Id = 10, Name = "自动回收", Content = "开启自动回收", Descriptive = "在设置中设置自动回收装备", UnlockIcon = "10", OpenCross = 10});
            dic.Add(11, new SystemUnlock(){Id = 11, Name = "怪物攻城", Content = "开启怪物攻城", Descriptive = "抵御怪物进攻主城", UnlockIcon = "11", OpenCross = 40});
            dic.Add(12, new SystemUnlock(){Id = 12, Name = "成长计划", Content = "开启成长计划", Descriptive = "理财计划与成长战令", UnlockIcon = "12", OpenCross = 10});
            dic.Add(13, new SystemUnlock(){Id = 13, Name = "签到奖励", Content = "开启签到奖励", Descriptive = "每日签到、开服七天、兑换码", UnlockIcon = "13", OpenCross = 1});
            dic.Add(14, new SystemUnlock(){Id = 14, Name = "日常任务", Content = "开启日常任务", Descriptive = "完成日常和周常任务领取奖励", UnlockIcon = "14", OpenCross = 5});
            dic.Add(15, new SystemUnlock(){Id = 15, Name = "装备图鉴", Content = "开启装备图鉴", Descriptive = "收集装备获得属性加成", UnlockIcon = "15", OpenCross = 20});
            dic.Add(16, new SystemUnlock(){Id = 16, Name = "区域探索", Content = "开启区域探索", Descriptive = "击杀怪物探索区域获得属性加成", UnlockIcon = "16", OpenCross = 5});
            dic.Add(17, new SystemUnlock(){Id = 17, Name = "天关", Content = "开启天关挑战", Descriptive = "挑战天关BOSS获得奖励", UnlockIcon = "17", OpenCross = 15});
            dic.Add(18, new SystemUnlock(){Id = 18, Name = "神秘宝箱", Content = "开启神秘宝箱", Descriptive = "开启神秘宝箱获得稀有道具", UnlockIcon = "18", OpenCross = 30});
            dic.Add(19, new SystemUnlock(){Id = 19, Name = "未知城镇", Content = "开启未知城镇", Descriptive = "探索未知的城镇", UnlockIcon = "19", OpenCross = 45});
            dic.Add(20, new SystemUnlock(){Id = 20, Name = "挖矿伐木", Content = "开启挖矿伐木", Descriptive = "采集矿石与木材", UnlockIcon = "20", OpenCross = 35});
            dic.Add(21, new SystemUnlock(){Id = 21, Name = "PK系统", Content = "开启PK系统", Descriptive = "在危险区域与其他玩家战斗", UnlockIcon = "21", OpenCross = 30});
            dic.Add(22, new SystemUnlock(){Id = 22, Name = "卧龙山庄", Content = "开启卧龙山庄", Descriptive = "挑战卧龙山庄关卡获得奖励", UnlockIcon = "22", OpenCross = 25});
            dic.Add(23, new SystemUnlock(){Id = 23, Name = "金猪赐福", Content = "开启金猪赐福", Descriptive = "领取金猪赐福奖励", UnlockIcon = "23", OpenCross = 35});
            dic.Add(24, new SystemUnlock(){Id = 24, Name = "交易行", Content = "开启交易行", Descriptive = "在交易行出售和购买道具", UnlockIcon = "24", OpenCross = 20});
            dic.Add(25, new SystemUnlock(){Id = 25, Name = "悬赏", Content = "开启悬赏", Descriptive = "完成悬赏获得奖励", UnlockIcon = "25", OpenCross = 30});
            dic.Add(26, new SystemUnlock(){Id = 26, Name = "九层妖塔", Content = "开启九层妖塔", Descriptive = "挑战九层妖塔获得灵石", UnlockIcon = "26", OpenCross = 20});
            dic.Add(27, new SystemUnlock(){Id = 27, Name = "贡献商店", Content = "开启贡献商店", Descriptive = "使用贡献兑换道具", UnlockIcon = "27", OpenCross = 30});
            dic.Add(28, new SystemUnlock(){Id = 28, Name = "势力排行", Content = "开启势力排行", Descriptive = "查看势力排行", UnlockIcon = "28", OpenCross = 30});
            dic.Add(29, new SystemUnlock(){Id = 29, Name = "势力副本", Content = "开启势力副本", Descriptive = "与势力成员一同挑战副本", UnlockIcon = "29", OpenCross = 35});
            dic.Add(30, new SystemUnlock(){Id = 30, Name = "地盘争夺", Content = "开启地盘争夺", Descriptive = "与其他势力争夺地盘", UnlockIcon = "30", OpenCross = 40});
            dic.Add(31, new SystemUnlock(){Id = 31, Name = "势力科技", Content = "开启势力科技", Descriptive = "提升势力科技获得属性加成", UnlockIcon = "31", OpenCross = 40});
            dic.Add(32, new SystemUnlock(){Id = 32, Name = "材料工匠", Content = "开启材料工匠", Descriptive = "向势力贡献材料", UnlockIcon = "32", OpenCross = 40});
            dic.Add(33, new SystemUnlock(){Id = 33, Name = "开黑部队", Content = "开启开黑部队", Descriptive = "与好友组队挑战", UnlockIcon = "33", OpenCross = 40});
            dic.Add(34, new SystemUnlock(){Id = 34, Name = "装备升阶", Content = "开启装备升阶", Descriptive = "提升装备品阶", UnlockIcon = "34", OpenCross = 45});
            // Id 999 leaves a gap after 34, so the keys are not a dense 1..N range; a lookup by
            // key finds this row, but counting Ids up from 1 would not reach it.
            dic.Add(999, new SystemUnlock(){Id = 999, Name = "成就", Content = "开启成就系统", Descriptive = "完成成就获得属性奖励", UnlockIcon = "999", OpenCross = 10});

            // Registration happens only after every row is added, so classDataMap never receives a
            // partly filled table, and an exception from any dic.Add above leaves "SystemUnlock"
            // unregistered.
            classDataMap.Add("SystemUnlock", dic);
        }
    }
}
