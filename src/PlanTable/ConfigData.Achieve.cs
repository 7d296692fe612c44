/*
 * Builds the in-memory achievement table. One static method fills a dictionary keyed by
 * achievement id with 55 Achieve records, then stores it in the shared classDataMap under the name
 * "Achieve". The records form twelve groups of tiers, and within each group every tier has a
 * higher Count target than the one before. Every value is a literal and nothing is read or
 * validated at run time. The table exists only after Achieve() has run, so anything that looks it
 * up by that name needs this call to have happened first.
 */
using System;
using System.Collections.Generic;

//Don't modify this script.
namespace PlanTable
{
    partial class ConfigData
    {
        /// <summary>
        /// Takes no input and returns nothing; its only effect is the entry added to classDataMap
        /// at the end. Both the row adds and the final registration use Add, so a repeated id among
        /// the rows makes Dictionary throw ArgumentException before the table is ever registered.
        /// </summary>
        public static void Achieve()
        {
            // Capacity 55 equals the number of rows added below, so the dictionary never has to
            // grow while it is filled; rows added past 55 still work, only with a resize. Each key
            // is the same number as its record's Id, so a lookup by key and a record's own Id
            // always agree.
            var tbl = new Dictionary<int, ConfigBase>(55);
            // Type is a group number, a '#', then a parameter. In groups 2 to 12 the parameter
            // equals Count (row 2 has "2#40" with Count 40), but this single group-1 row pairs
            // "1#1,2" with Count 10000. Code that needs a target therefore cannot assume the text
            // after '#' equals Count. RewardAttribute entries use the same two-number '#' form.
            tbl.Add(1,new Achieve(){Id = 1, Group = 1, Type = "1#1,2", NeedLevel = 10, Count = 10000L, AchieveName = "新手村扛把子", CompleteDesc = "杀特2万只鸡", RewardAttribute=new List<string>(){"18#5"}, AchieveIcon=""});
            // Group 2 starts five tiers that share NeedLevel 39 and one reward entry. Only the
            // Count target rises, from 40 to 60 in steps of 5, and the last tier's name carries
            // the MAX suffix, a pattern most groups below repeat.
            tbl.Add(2,new Achieve(){Id = 2, Group = 2, Type = "2#40", NeedLevel = 39, Count = 40L, AchieveName = "单身狗的逆袭【1】", CompleteDesc = "不加工会升指定等级", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(3,new Achieve(){Id = 3, Group = 2, Type = "2#45", NeedLevel = 39, Count = 45L, AchieveName = "单身狗的逆袭【2】", CompleteDesc = "不加工会升指定等级", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(4,new Achieve(){Id = 4, Group = 2, Type = "2#50", NeedLevel = 39, Count = 50L, AchieveName = "单身狗的逆袭【3】", CompleteDesc = "不加工会升指定等级", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(5,new Achieve(){Id = 5, Group = 2, Type = "2#55", NeedLevel = 39, Count = 55L, AchieveName = "单身狗的逆袭【4】", CompleteDesc = "不加工会升指定等级", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(6,new Achieve(){Id = 6, Group = 2, Type = "2#60", NeedLevel = 39, Count = 60L, AchieveName = "单身狗的逆袭【MAX】", CompleteDesc = "不加工会升指定等级", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            // Group 3 has five tiers at NeedLevel 20 with targets 10, 24, 72, 240 and 500; the
            // gaps are uneven, so the next target cannot be computed from a fixed step.
            tbl.Add(7,new Achieve(){Id = 7, Group = 3, Type = "3#10", NeedLevel = 20, Count = 10L, AchieveName = "那我走？？【1】", CompleteDesc = "累计离线小时", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(8,new Achieve(){Id = 8, Group = 3, Type = "3#24", NeedLevel = 20, Count = 24L, AchieveName = "那我走？？【2】", CompleteDesc = "累计离线小时", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(9,new Achieve(){Id = 9, Group = 3, Type = "3#72", NeedLevel = 20, Count = 72L, AchieveName = "那我走？？【3】", CompleteDesc = "累计离线小时", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(10,new Achieve(){Id = 10, Group = 3, Type = "3#240", NeedLevel = 20, Count = 240L, AchieveName = "那我走？？【4】", CompleteDesc = "累计离线小时", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(11,new Achieve(){Id = 11, Group = 3, Type = "3#500", NeedLevel = 20, Count = 500L, AchieveName = "那我走？？【MAX】", CompleteDesc = "累计离线小时", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            // Group 4 has only three tiers, the only group besides group 1 with fewer than five.
            // Its NeedLevel of 1 makes it open from the start, and every tier gives the 17#2
            // reward entry.
            tbl.Add(12,new Achieve(){Id = 12, Group = 4, Type = "4#5000", NeedLevel = 1, Count = 5000L, AchieveName = "向钞能力低头【1】", CompleteDesc = "40级前拥有元宝数量", RewardAttribute=new List<string>(){"17#2"}, AchieveIcon=""});
            tbl.Add(13,new Achieve(){Id = 13, Group = 4, Type = "4#10000", NeedLevel = 1, Count = 10000L, AchieveName = "向钞能力低头【2】", CompleteDesc = "40级前拥有元宝数量", RewardAttribute=new List<string>(){"17#2"}, AchieveIcon=""});
            tbl.Add(14,new Achieve(){Id = 14, Group = 4, Type = "4#50000", NeedLevel = 1, Count = 50000L, AchieveName = "向钞能力低头【MAX】", CompleteDesc = "40级前拥有元宝数量", RewardAttribute=new List<string>(){"17#2"}, AchieveIcon=""});
            // Group 5 reuses three of group 3's targets (24, 72, 240), then continues with 480 and
            // 1200 at the same NeedLevel 20.
            tbl.Add(15,new Achieve(){Id = 15, Group = 5, Type = "5#24", NeedLevel = 20, Count = 24L, AchieveName = "肝出来的皇帝【1】", CompleteDesc = "累计在线时长", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(16,new Achieve(){Id = 16, Group = 5, Type = "5#72", NeedLevel = 20, Count = 72L, AchieveName = "肝出来的皇帝【2】", CompleteDesc = "累计在线时长", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(17,new Achieve(){Id = 17, Group = 5, Type = "5#240", NeedLevel = 20, Count = 240L, AchieveName = "肝出来的皇帝【3】", CompleteDesc = "累计在线时长", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(18,new Achieve(){Id = 18, Group = 5, Type = "5#480", NeedLevel = 20, Count = 480L, AchieveName = "肝出来的皇帝【4】", CompleteDesc = "累计在线时长", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(19,new Achieve(){Id = 19, Group = 5, Type = "5#1200", NeedLevel = 20, Count = 1200L, AchieveName = "肝出来的皇帝【MAX】", CompleteDesc = "累计在线时长", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            // Group 6 has five tiers at NeedLevel 30 with targets 10, 50, 100, 200 and 500, each
            // giving the same 18#1 reward entry.
            tbl.Add(20,new Achieve(){Id = 20, Group = 6, Type = "6#10", NeedLevel = 30, Count = 10L, AchieveName = "兢兢业业【1】", CompleteDesc = "完成任务数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(21,new Achieve(){Id = 21, Group = 6, Type = "6#50", NeedLevel = 30, Count = 50L, AchieveName = "兢兢业业【2】", CompleteDesc = "完成任务数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(22,new Achieve(){Id = 22, Group = 6, Type = "6#100", NeedLevel = 30, Count = 100L, AchieveName = "兢兢业业【3】", CompleteDesc = "完成任务数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(23,new Achieve(){Id = 23, Group = 6, Type = "6#200", NeedLevel = 30, Count = 200L, AchieveName = "兢兢业业【4】", CompleteDesc = "完成任务数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(24,new Achieve(){Id = 24, Group = 6, Type = "6#500", NeedLevel = 30, Count = 500L, AchieveName = "兢兢业业【MAX】", CompleteDesc = "完成任务数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            // Group 7 is the only group with six tiers and the only one whose reward changes
            // between tiers. Counts 1 and 2 give 17#1, Counts 3 and 5 give 17#2, and Counts 7 and
            // 10 give 17#3.
            tbl.Add(25,new Achieve(){Id = 25, Group = 7, Type = "7#1", NeedLevel = 40, Count = 1L, AchieveName = "最佳装杯奖【1】", CompleteDesc = "拥有时装数量", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(26,new Achieve(){Id = 26, Group = 7, Type = "7#2", NeedLevel = 40, Count = 2L, AchieveName = "最佳装杯奖【2】", CompleteDesc = "拥有时装数量", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(27,new Achieve(){Id = 27, Group = 7, Type = "7#3", NeedLevel = 40, Count = 3L, AchieveName = "最佳装杯奖【3】", CompleteDesc = "拥有时装数量", RewardAttribute=new List<string>(){"17#2"}, AchieveIcon=""});
            tbl.Add(28,new Achieve(){Id = 28, Group = 7, Type = "7#5", NeedLevel = 40, Count = 5L, AchieveName = "最佳装杯奖【4】", CompleteDesc = "拥有时装数量", RewardAttribute=new List<string>(){"17#2"}, AchieveIcon=""});
            tbl.Add(29,new Achieve(){Id = 29, Group = 7, Type = "7#7", NeedLevel = 40, Count = 7L, AchieveName = "最佳装杯奖【5】", CompleteDesc = "拥有时装数量", RewardAttribute=new List<string>(){"17#3"}, AchieveIcon=""});
            tbl.Add(30,new Achieve(){Id = 30, Group = 7, Type = "7#10", NeedLevel = 40, Count = 10L, AchieveName = "最佳装杯奖【MAX】", CompleteDesc = "拥有时装数量", RewardAttribute=new List<string>(){"17#3"}, AchieveIcon=""});
            // Group 8 keeps NeedLevel 10 and a single reward. Unlike the other groups, its tier
            // names differ in their stem and not only in the bracketed suffix, so its tiers cannot
            // be matched by a shared name prefix.
            tbl.Add(31,new Achieve(){Id = 31, Group = 8, Type = "8#1", NeedLevel = 10, Count = 1L, AchieveName = "强迫症【1】", CompleteDesc = "获取套装图鉴数量", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(32,new Achieve(){Id = 32, Group = 8, Type = "8#2", NeedLevel = 10, Count = 2L, AchieveName = "强迫癌【2】", CompleteDesc = "获取套装图鉴数量", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(33,new Achieve(){Id = 33, Group = 8, Type = "8#3", NeedLevel = 10, Count = 3L, AchieveName = "重症强迫癌【3】", CompleteDesc = "获取套装图鉴数量", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(34,new Achieve(){Id = 34, Group = 8, Type = "8#5", NeedLevel = 10, Count = 5L, AchieveName = "强迫癌扩散【4】", CompleteDesc = "获取套装图鉴数量", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            tbl.Add(35,new Achieve(){Id = 35, Group = 8, Type = "8#10", NeedLevel = 10, Count = 10L, AchieveName = "强迫癌晚期【MAX】", CompleteDesc = "获取套装图鉴数量", RewardAttribute=new List<string>(){"17#1"}, AchieveIcon=""});
            // Group 9 sits at NeedLevel 25; its targets double from 10 to 80, then end at 150
            // rather than 160.
            tbl.Add(36,new Achieve(){Id = 36, Group = 9, Type = "9#10", NeedLevel = 25, Count = 10L, AchieveName = "弄我，求你！【1】", CompleteDesc = "面板每秒回血数值", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(37,new Achieve(){Id = 37, Group = 9, Type = "9#20", NeedLevel = 25, Count = 20L, AchieveName = "弄我，求你！【2】", CompleteDesc = "面板每秒回血数值", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(38,new Achieve(){Id = 38, Group = 9, Type = "9#40", NeedLevel = 25, Count = 40L, AchieveName = "弄我，求你！【3】", CompleteDesc = "面板每秒回血数值", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(39,new Achieve(){Id = 39, Group = 9, Type = "9#80", NeedLevel = 25, Count = 80L, AchieveName = "弄我，求你！【4】", CompleteDesc = "面板每秒回血数值", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(40,new Achieve(){Id = 40, Group = 9, Type = "9#150", NeedLevel = 25, Count = 150L, AchieveName = "弄我，求你！【MAX】", CompleteDesc = "面板每秒回血数值", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            // Group 10 is, with group 4, one of the two groups open at NeedLevel 1. All five tiers
            // give 18#2, with targets from 10 up to 1000.
            tbl.Add(41,new Achieve(){Id = 41, Group = 10, Type = "10#10", NeedLevel = 1, Count = 10L, AchieveName = "给您拜早年【1】", CompleteDesc = "全服发红包数量", RewardAttribute=new List<string>(){"18#2"}, AchieveIcon=""});
            tbl.Add(42,new Achieve(){Id = 42, Group = 10, Type = "10#50", NeedLevel = 1, Count = 50L, AchieveName = "给您拜早年【2】", CompleteDesc = "全服发红包数量", RewardAttribute=new List<string>(){"18#2"}, AchieveIcon=""});
            tbl.Add(43,new Achieve(){Id = 43, Group = 10, Type = "10#100", NeedLevel = 1, Count = 100L, AchieveName = "给您拜早年【3】", CompleteDesc = "全服发红包数量", RewardAttribute=new List<string>(){"18#2"}, AchieveIcon=""});
            tbl.Add(44,new Achieve(){Id = 44, Group = 10, Type = "10#500", NeedLevel = 1, Count = 500L, AchieveName = "给您拜早年【4】", CompleteDesc = "全服发红包数量", RewardAttribute=new List<string>(){"18#2"}, AchieveIcon=""});
            tbl.Add(45,new Achieve(){Id = 45, Group = 10, Type = "10#1000", NeedLevel = 1, Count = 1000L, AchieveName = "给您拜早年【MAX】", CompleteDesc = "全服发红包数量", RewardAttribute=new List<string>(){"18#2"}, AchieveIcon=""});
            // Groups 11 and 12 share NeedLevel 40, targets 1, 5, 20, 100 and 500, and reward 18#1.
            // They differ only in Group, Type prefix and text.
            tbl.Add(46,new Achieve(){Id = 46, Group = 11, Type = "11#1", NeedLevel = 40, Count = 1L, AchieveName = "法外狂徒张三【1】", CompleteDesc = "击败玩家数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(47,new Achieve(){Id = 47, Group = 11, Type = "11#5", NeedLevel = 40, Count = 5L, AchieveName = "法外狂徒张三【2】", CompleteDesc = "击败玩家数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(48,new Achieve(){Id = 48, Group = 11, Type = "11#20", NeedLevel = 40, Count = 20L, AchieveName = "法外狂徒张三【3】", CompleteDesc = "击败玩家数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(49,new Achieve(){Id = 49, Group = 11, Type = "11#100", NeedLevel = 40, Count = 100L, AchieveName = "法外狂徒张三【4】", CompleteDesc = "击败玩家数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(50,new Achieve(){Id = 50, Group = 11, Type = "11#500", NeedLevel = 40, Count = 500L, AchieveName = "法外狂徒张三【MAX】", CompleteDesc = "击败玩家数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            // Group 12 closes the id range at 55, which matches the capacity set when the
            // dictionary was created.
            tbl.Add(51,new Achieve(){Id = 51, Group = 12, Type = "12#1", NeedLevel = 40, Count = 1L, AchieveName = "失败他娘【1】", CompleteDesc = "被玩家击败数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(52,new Achieve(){Id = 52, Group = 12, Type = "12#5", NeedLevel = 40, Count = 5L, AchieveName = "失败他娘【2】", CompleteDesc = "被玩家击败数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(53,new Achieve(){Id = 53, Group = 12, Type = "12#20", NeedLevel = 40, Count = 20L, AchieveName = "失败他娘【3】", CompleteDesc = "被玩家击败数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(54,new Achieve(){Id = 54, Group = 12, Type = "12#100", NeedLevel = 40, Count = 100L, AchieveName = "失败他娘【4】", CompleteDesc = "被玩家击败数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            tbl.Add(55,new Achieve(){Id = 55, Group = 12, Type = "12#500", NeedLevel = 40, Count = 500L, AchieveName = "失败他娘【MAX】", CompleteDesc = "被玩家击败数量", RewardAttribute=new List<string>(){"18#1"}, AchieveIcon=""});
            // The table is registered only after all 55 rows are in, so the name never points to a
            // half-filled dictionary. Values are typed as ConfigBase, so reaching Achieve members
            // such as Count from a looked-up entry needs a cast.
            classDataMap.Add("Achieve", tbl);
        }
    }
}
