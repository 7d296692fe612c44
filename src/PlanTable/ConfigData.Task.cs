/*
 * Builds the static task table. It creates 48 Task records inline, stores them in a dictionary
 * keyed by Id, and registers the finished dictionary in classDataMap under the key "Task". The
 * entries form twelve groups of four, one group for each pairing of TaskType and TaskRequire.
 * Within each group Sign runs from 1 to 4 and RequireCount rises with it. TaskType 1 covers ids 1
 * to 24 and TaskType 2 covers ids 25 to 48, whose descriptions speak of progress within the
 * current week. Nothing is read from outside, so changing the table means editing these
 * initializers.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;

namespace PlanTable
{
    internal partial class ConfigData
    {
        #region Task
        /// <summary>
        /// Fills and registers the table in one pass. It takes no input and returns nothing, so the
        /// result depends only on the literals below. The new map is handed to classDataMap only
        /// after the last entry is added, so a lookup through classDataMap never sees it partly
        /// filled, even if an Add throws partway through.
        /// </summary>
        public static void Task()
        {
            // The capacity of 48 equals the number of entries added below, so the dictionary is
            // sized once and does not grow while it fills. Adding a 49th entry still works but
            // causes one resize. Values are typed as ConfigBase, so code that reads them must cast
            // back to Task to reach the task fields.
            Dictionary<int, ConfigBase> Task_map = new Dictionary<int, ConfigBase>(48);
            // Each key passed to Add repeats the record's Id, so the two must be changed together.
            // Reusing a key makes Dictionary.Add throw ArgumentException, which ends the method
            // before classDataMap is updated. Entries 1 to 4 use TaskRequire 1, whose descriptions
            // count monsters killed: 1000, 2000, 5000 and 10000 for Sign 1 to 4.
            Task_map.Add(1, new Task
            {
                Id = 1,
                TaskType = 1,
                Point = 1,
                Sign = 1,
                TaskRequire = 1,
                RequireCount = 1000,
                RewardItem = new List<string> { "491#1" },
                TaskName = "猎杀时刻【1】",
                TaskDes = "比奇省发布悬赏令，只需击杀1000只任意怪物，即可领取奖励",
                Icon = "",
            });
            // RequireCount and the figure inside TaskDes are separate literals. Raising this
            // entry's RequireCount from 2000 would leave the text still promising 2000 kills
            // unless the text is edited as well.
            Task_map.Add(2, new Task
            {
                Id = 2,
                TaskType = 1,
                Point = 1,
                Sign = 2,
                TaskRequire = 1,
                RequireCount = 2000,
                RewardItem = new List<string> { "491#2" },
                TaskName = "猎杀时刻【2】",
                TaskDes = "比奇省发布悬赏令，只需击杀2000只任意怪物，即可领取奖励",
                Icon = "",
            });
            Task_map.Add(3, new Task
            {
                Id = 3,
                TaskType = 1,
                Point = 1,
                Sign = 3,
                TaskRequire = 1,
                RequireCount = 5000,
                RewardItem = new List<string> { "491#3" },
                TaskName = "猎杀时刻【3】",
                TaskDes = "比奇省发布悬赏令，只需击杀5000只任意怪物，即可领取奖励",
                Icon = "",
            });
            // Sign 4 closes a group of four. In the TaskType 1 groups for TaskRequire 1 to 4,
            // Point stays at 1 for Sign 1 to 3 and rises to 2 only at Sign 4.
            Task_map.Add(4, new Task
            {
                Id = 4,
                TaskType = 1,
                Point = 2,
                Sign = 4,
                TaskRequire = 1,
                RequireCount = 10000,
                RewardItem = new List<string> { "491#4" },
                TaskName = "猎杀时刻【4】",
                TaskDes = "比奇省发布悬赏令，只需击杀10000只任意怪物，即可领取奖励",
                Icon = "",
            });
            // By their text, TaskRequire 2 entries count minutes online: 30, 60, 120 and 240, each
            // double the one before. RewardItem holds one string per reward, written as two
            // numbers joined by '#'. The strings are stored here as text and are not split.
            Task_map.Add(5, new Task
            {
                Id = 5,
                TaskType = 1,
                Point = 1,
                Sign = 1,
                TaskRequire = 2,
                RequireCount = 30,
                RewardItem = new List<string> { "499#1" },
                TaskName = "稍等片刻【1】",
                TaskDes = "皇城发布密令，只需持续在线30分钟，即可领取奖励",
                Icon = "",
            });
            Task_map.Add(6, new Task
            {
                Id = 6,
                TaskType = 1,
                Point = 1,
                Sign = 2,
                TaskRequire = 2,
                RequireCount = 60,
                RewardItem = new List<string> { "499#2" },
                TaskName = "稍等片刻【2】",
                TaskDes = "皇城发布密令，只需持续在线60分钟，即可领取奖励",
                Icon = "",
            });
            Task_map.Add(7, new Task
            {
                Id = 7,
                TaskType = 1,
                Point = 1,
                Sign = 3,
                TaskRequire = 2,
                RequireCount = 120,
                RewardItem = new List<string> { "499#3" },
                TaskName = "稍等片刻【3】",
                TaskDes = "皇城发布密令，只需持续在线120分钟，即可领取奖励",
                Icon = "",
            });
            Task_map.Add(8, new Task
            {
                Id = 8,
                TaskType = 1,
                Point = 2,
                Sign = 4,
                TaskRequire = 2,
                RequireCount = 240,
                RewardItem = new List<string> { "499#4" },
                TaskName = "稍等片刻【4】",
                TaskDes = "皇城发布密令，只需持续在线240分钟，即可领取奖励",
                Icon = "",
            });
            // TaskRequire 3 entries describe gold earned. Their TaskDes writes the target in
            // Chinese numerals, so 十万 here matches RequireCount 100000. The text must be rewritten
            // by hand whenever the count changes.
            Task_map.Add(9, new Task
            {
                Id = 9,
                TaskType = 1,
                Point = 1,
                Sign = 1,
                TaskRequire = 3,
                RequireCount = 100000,
                RewardItem = new List<string> { "509#2" },
                TaskName = "打工人【1】",
                TaskDes = "为了探寻沙巴克藏宝阁的秘密，你需要积累资金，获取十万金币后可领取奖励",
                Icon = "",
            });
            Task_map.Add(10, new Task
            {
                Id = 10,
                TaskType = 1,
                Point = 1,
                Sign = 2,
                TaskRequire = 3,
                RequireCount = 500000,
                RewardItem = new List<string> { "509#5" },
                TaskName = "打工人【2】",
                TaskDes = "为了探寻沙巴克藏宝阁的秘密，你需要积累资金，获取五十万金币后可领取奖励",
                Icon = "",
            });
            Task_map.Add(11, new Task
            {
                Id = 11,
                TaskType = 1,
                Point = 1,
                Sign = 3,
                TaskRequire = 3,
                RequireCount = 1000000,
                RewardItem = new List<string> { "509#7" },
                TaskName = "打工人【3】",
                TaskDes = "为了探寻沙巴克藏宝阁的秘密，你需要积累资金，获取一百万金币后可领取奖励",
                Icon = "",
            });
            Task_map.Add(12, new Task
            {
                Id = 12,
                TaskType = 1,
                Point = 2,
                Sign = 4,
                TaskRequire = 3,
                RequireCount = 5000000,
                RewardItem = new List<string> { "509#10" },
                TaskName = "打工人【4】",
                TaskDes = "为了探寻沙巴克藏宝阁的秘密，你需要积累资金，获取五百万金币后可领取奖励",
                Icon = "",
            });
            // TaskRequire 4 entries describe experience gained. Their descriptions, like those of
            // the TaskRequire 5 group that follows, also mention battle pass points. Ids 13 to 20
            // are the only entries in the table that do so.
            Task_map.Add(13, new Task
            {
                Id = 13,
                TaskType = 1,
                Point = 1,
                Sign = 1,
                TaskRequire = 4,
                RequireCount = 5000000,
                RewardItem = new List<string> { "514#1" },
                TaskName = "努力奋斗【1】",
                TaskDes = "快速成长起来吧，获取五百万经验后，可领取奖励（任务获取战令积分，还可以解锁战令奖励）",
                Icon = "",
            });
            Task_map.Add(14, new Task
            {
                Id = 14,
                TaskType = 1,
                Point = 1,
                Sign = 2,
                TaskRequire = 4,
                RequireCount = 10000000,
                RewardItem = new List<string> { "514#2" },
                TaskName = "努力奋斗【2】",
                TaskDes = "快速成长起来吧，获取一千万经验后，可领取奖励（任务获取战令积分，还可以解锁战令奖励）",
                Icon = "",
            });
            Task_map.Add(15, new Task
            {
                Id = 15,
                TaskType = 1,
                Point = 1,
                Sign = 3,
                TaskRequire = 4,
                RequireCount = 20000000,
                RewardItem = new List<string> { "514#3" },
                TaskName = "努力奋斗【3】",
                TaskDes = "快速成长起来吧，获取两千万经验后，可领取奖励（任务获取战令积分，还可以解锁战令奖励）",
                Icon = "",
            });
            Task_map.Add(16, new Task
            {
                Id = 16,
                TaskType = 1,
                Point = 2,
                Sign = 4,
                TaskRequire = 4,
                RequireCount = 50000000,
                RewardItem = new List<string> { "514#4" },
                TaskName = "努力奋斗【4】",
                TaskDes = "快速成长起来吧，获取五千万经验后，可领取奖励（任务获取战令积分，还可以解锁战令奖励）",
                Icon = "",
            });
            // TaskRequire 5 entries describe players killed, with small targets of 1, 5, 10 and
            // 25. Unlike the earlier TaskType 1 groups, Point here steps 1, 2, 3, 4 in line with
            // Sign.
            Task_map.Add(17, new Task
            {
                Id = 17,
                TaskType = 1,
                Point = 1,
                Sign = 1,
                TaskRequire = 5,
                RequireCount = 1,
                RewardItem = new List<string> { "519#2" },
                TaskName = "战无不胜【1】",
                TaskDes = "你的强大令人意外，击杀1名玩家后，可领取奖励（任务获取战令积分，还可以解锁战令奖励）",
                Icon = "",
            });
            Task_map.Add(18, new Task
            {
                Id = 18,
                TaskType = 1,
                Point = 2,
                Sign = 2,
                TaskRequire = 5,
                RequireCount = 5,
                RewardItem = new List<string> { "519#3" },
                TaskName = "战无不胜【2】",
                TaskDes = "你的强大令人意外，击杀5名玩家后，可领取奖励（任务获取战令积分，还可以解锁战令奖励）",
                Icon = "",
            });
            Task_map.Add(19, new Task
            {
                Id = 19,
                TaskType = 1,
                Point = 3,
                Sign = 3,
                TaskRequire = 5,
                RequireCount = 10,
                RewardItem = new List<string> { "519#4" },
                TaskName = "战无不胜【3】",
                TaskDes = "你的强大令人意外，击杀10名玩家后，可领取奖励（任务获取战令积分，还可以解锁战令奖励）",
                Icon = "",
            });
            Task_map.Add(20, new Task
            {
                Id = 20,
                TaskType = 1,
                Point = 4,
                Sign = 4,
                TaskRequire = 5,
                RequireCount = 25,
                RewardItem = new List<string> { "519#5" },
                TaskName = "战无不胜【4】",
                TaskDes = "你的强大令人意外，击杀25名玩家后，可领取奖励（任务获取战令积分，还可以解锁战令奖励）",
                Icon = "",
            });
            // TaskRequire 6 entries reward being killed by players, counting 1, 5, 10 and 15
            // deaths. Point again follows Sign from 1 to 4. This is the last TaskType 1 group,
            // ending at Id 24.
            Task_map.Add(21, new Task
            {
                Id = 21,
                TaskType = 1,
                Point = 1,
                Sign = 1,
                TaskRequire = 6,
                RequireCount = 1,
                RewardItem = new List<string> { "512#1" },
                TaskName = "愈战愈勇【1】",
                TaskDes = "不要气馁勇士，你被击杀1次后，我们同样会给你奖励领取。",
                Icon = "",
            });
            Task_map.Add(22, new Task
            {
                Id = 22,
                TaskType = 1,
                Point = 2,
                Sign = 2,
                TaskRequire = 6,
                RequireCount = 5,
                RewardItem = new List<string> { "512#2" },
                TaskName = "愈战愈勇【2】",
                TaskDes = "不要气馁勇士，你被击杀5次后，我们同样会给你奖励领取。",
                Icon = "",
            });
            Task_map.Add(23, new Task
            {
                Id = 23,
                TaskType = 1,
                Point = 3,
                Sign = 3,
                TaskRequire = 6,
                RequireCount = 10,
                RewardItem = new List<string> { "512#3" },
                TaskName = "愈战愈勇【3】",
                TaskDes = "不要气馁勇士，你被击杀10次后，我们同样会给你奖励领取。",
                Icon = "",
            });
            Task_map.Add(24, new Task
            {
                Id = 24,
                TaskType = 1,
                Point = 4,
                Sign = 4,
                TaskRequire = 6,
                RequireCount = 15,
                RewardItem = new List<string> { "512#4" },
                TaskName = "愈战愈勇【4】",
                TaskDes = "不要气馁勇士，你被击杀15次后，我们同样会给你奖励领取。",
                Icon = "",
            });
            // TaskType 2 starts here at Id 25. It repeats the same six TaskRequire groups in the
            // same order, with larger targets phrased as weekly goals. For TaskRequire 1 to 4,
            // Point now steps 1, 2, 3, 4 with Sign. The RewardItem strings in this group reuse the
            // first number of the matching TaskType 1 group, 491, with second numbers 2, 4, 6 and
            // 8 instead of 1 to 4.
            Task_map.Add(25, new Task
            {
                Id = 25,
                TaskType = 2,
                Point = 1,
                Sign = 1,
                TaskRequire = 1,
                RequireCount = 5000,
                RewardItem = new List<string> { "491#2" },
                TaskName = "勇者【1】",
                TaskDes = "怪物越来越多，你在本周需要击杀五千只怪物，我们会给你丰厚的奖励。",
                Icon = "",
            });
            Task_map.Add(26, new Task
            {
                Id = 26,
                TaskType = 2,
                Point = 2,
                Sign = 2,
                TaskRequire = 1,
                RequireCount = 10000,
                RewardItem = new List<string> { "491#4" },
                TaskName = "勇者【2】",
                TaskDes = "怪物越来越多，你在本周需要击杀一万只怪物，我们会给你丰厚的奖励。",
                Icon = "",
            });
            Task_map.Add(27, new Task
            {
                Id = 27,
                TaskType = 2,
                Point = 3,
                Sign = 3,
                TaskRequire = 1,
                RequireCount = 20000,
                RewardItem = new List<string> { "491#6" },
                TaskName = "勇者【3】",
                TaskDes = "怪物越来越多，你在本周需要击杀两万只怪物，我们会给你丰厚的奖励。",
                Icon = "",
            });
            Task_map.Add(28, new Task
            {
                Id = 28,
                TaskType = 2,
                Point = 4,
                Sign = 4,
                TaskRequire = 1,
                RequireCount = 50000,
                RewardItem = new List<string> { "491#8" },
                TaskName = "勇者【4】",
                TaskDes = "怪物越来越多，你在本周需要击杀五万只怪物，我们会给你丰厚的奖励。",
                Icon = "",
            });
            // The online-minute targets of 1500, 3000, 4500 and 6000 rise by a fixed 1500 rather
            // than doubling. The Sign 4 entry of this group changes the first number of its
            // RewardItem from 550 to 551.
            Task_map.Add(29, new Task
            {
                Id = 29,
                TaskType = 2,
                Point = 1,
                Sign = 1,
                TaskRequire = 2,
                RequireCount = 1500,
                RewardItem = new List<string> { "550#1" },
                TaskName = "坚毅【1】",
                TaskDes = "你的付出终将获得回报，在线1500分钟后，可以获取奖励。",
                Icon = "",
            });
            Task_map.Add(30, new Task
            {
                Id = 30,
                TaskType = 2,
                Point = 2,
                Sign = 2,
                TaskRequire = 2,
                RequireCount = 3000,
                RewardItem = new List<string> { "550#2" },
                TaskName = "坚毅【2】",
                TaskDes = "你的付出终将获得回报，在线3000分钟后，可以获取奖励。",
                Icon = "",
            });
            Task_map.Add(31, new Task
            {
                Id = 31,
                TaskType = 2,
                Point = 3,
                Sign = 3,
                TaskRequire = 2,
                RequireCount = 4500,
                RewardItem = new List<string> { "550#3" },
                TaskName = "坚毅【3】",
                TaskDes = "你的付出终将获得回报，在线4500分钟后，可以获取奖励。",
                Icon = "",
            });
            Task_map.Add(32, new Task
            {
                Id = 32,
                TaskType = 2,
                Point = 4,
                Sign = 4,
                TaskRequire = 2,
                RequireCount = 6000,
                RewardItem = new List<string> { "551#1" },
                TaskName = "坚毅【4】",
                TaskDes = "你的付出终将获得回报，在线6000分钟后，可以获取奖励。",
                Icon = "",
            });
            // The weekly gold targets start above where the TaskType 1 gold group stopped. The
            // highest TaskType 1 target, 5000000, is half of this Sign 1 target of 10000000.
            Task_map.Add(33, new Task
            {
                Id = 33,
                TaskType = 2,
                Point = 1,
                Sign = 1,
                TaskRequire = 3,
                RequireCount = 10000000,
                RewardItem = new List<string> { "509#5" },
                TaskName = "富足【1】",
                TaskDes = "你的财富日益强大，当你本周获取一千万金币后，即可领取奖励。",
                Icon = "",
            });
            Task_map.Add(34, new Task
            {
                Id = 34,
                TaskType = 2,
                Point = 2,
                Sign = 2,
                TaskRequire = 3,
                RequireCount = 20000000,
                RewardItem = new List<string> { "509#10" },
                TaskName = "富足【2】",
                TaskDes = "你的财富日益强大，当你本周获取两千万金币后，即可领取奖励。",
                Icon = "",
            });
            Task_map.Add(35, new Task
            {
                Id = 35,
                TaskType = 2,
                Point = 3,
                Sign = 3,
                TaskRequire = 3,
                RequireCount = 50000000,
                RewardItem = new List<string> { "509#15" },
                TaskName = "富足【3】",
                TaskDes = "你的财富日益强大，当你本周获取五千万金币后，即可领取奖励。",
                Icon = "",
            });
            Task_map.Add(36, new Task
            {
                Id = 36,
                TaskType = 2,
                Point = 4,
                Sign = 4,
                TaskRequire = 3,
                RequireCount = 100000000,
                RewardItem = new List<string> { "509#20" },
                TaskName = "富足【4】",
                TaskDes = "你的财富日益强大，当你本周获取一亿金币后，即可领取奖励。",
                Icon = "",
            });
            // Experience targets here reach 1000000000 at Sign 4, the largest RequireCount in the
            // table. Any larger value placed in this group should be checked against the range of
            // RequireCount's type.
            Task_map.Add(37, new Task
            {
                Id = 37,
                TaskType = 2,
                Point = 1,
                Sign = 1,
                TaskRequire = 4,
                RequireCount = 100000000,
                RewardItem = new List<string> { "515#1" },
                TaskName = "老兵【1】",
                TaskDes = "经验对于老兵来说很重要，本周你需要获取一亿经验，领取丰厚奖励",
                Icon = "",
            });
            Task_map.Add(38, new Task
            {
                Id = 38,
                TaskType = 2,
                Point = 2,
                Sign = 2,
                TaskRequire = 4,
                RequireCount = 200000000,
                RewardItem = new List<string> { "515#2" },
                TaskName = "老兵【2】",
                TaskDes = "经验对于老兵来说很重要，本周你需要获取两亿经验，领取丰厚奖励",
                Icon = "",
            });
            Task_map.Add(39, new Task
            {
                Id = 39,
                TaskType = 2,
                Point = 3,
                Sign = 3,
                TaskRequire = 4,
                RequireCount = 500000000,
                RewardItem = new List<string> { "515#3" },
                TaskName = "老兵【3】",
                TaskDes = "经验对于老兵来说很重要，本周你需要获取五亿经验，领取丰厚奖励",
                Icon = "",
            });
            Task_map.Add(40, new Task
            {
                Id = 40,
                TaskType = 2,
                Point = 4,
                Sign = 4,
                TaskRequire = 4,
                RequireCount = 1000000000,
                RewardItem = new List<string> { "516#1" },
                TaskName = "老兵【4】",
                TaskDes = "经验对于老兵来说很重要，本周你需要获取十亿经验，领取丰厚奖励",
                Icon = "",
            });
            // In the weekly player-kill and killed-by-player groups, Point jumps to 5, 10, 20 and
            // 40, far above the 1 to 4 used everywhere else. These eight entries hold 150 of the
            // 190 Point total for TaskType 2: four groups at 1+2+3+4 = 10 give 40, and two groups
            // at 5+10+20+40 = 75 give 150.
            Task_map.Add(41, new Task
            {
                Id = 41,
                TaskType = 2,
                Point = 5,
                Sign = 1,
                TaskRequire = 5,
                RequireCount = 5,
                RewardItem = new List<string> { "519#3" },
                TaskName = "强者【1】",
                TaskDes = "正如你所见，克敌机先才是态度，当你本周击杀5名玩家后，可领取奖励",
                Icon = "",
            });
            Task_map.Add(42, new Task
            {
                Id = 42,
                TaskType = 2,
                Point = 10,
                Sign = 2,
                TaskRequire = 5,
                RequireCount = 25,
                RewardItem = new List<string> { "519#5" },
                TaskName = "强者【2】",
                TaskDes = "正如你所见，克敌机先才是态度，当你本周击杀25名玩家后，可领取奖励",
                Icon = "",
            });
            Task_map.Add(43, new Task
            {
                Id = 43,
                TaskType = 2,
                Point = 20,
                Sign = 3,
                TaskRequire = 5,
                RequireCount = 50,
                RewardItem = new List<string> { "519#7" },
                TaskName = "强者【3】",
                TaskDes = "正如你所见，克敌机先才是态度，当你本周击杀50名玩家后，可领取奖励",
                Icon = "",
            });
            Task_map.Add(44, new Task
            {
                Id = 44,
                TaskType = 2,
                Point = 40,
                Sign = 4,
                TaskRequire = 5,
                RequireCount = 125,
                RewardItem = new List<string> { "519#10" },
                TaskName = "强者【4】",
                TaskDes = "正如你所见，克敌机先才是态度，当你本周击杀125名玩家后，可领取奖励",
                Icon = "",
            });
            // Descriptions in this group speak of being defeated by players 5, 25, 50 and 75
            // times. The step from Sign 3 to Sign 4 adds 25 rather than doubling.
            Task_map.Add(45, new Task
            {
                Id = 45,
                TaskType = 2,
                Point = 5,
                Sign = 1,
                TaskRequire = 6,
                RequireCount = 5,
                RewardItem = new List<string> { "492#1" },
                TaskName = "不屈【1】",
                TaskDes = "只有不断强大，才能凌驾于人，当你被玩家击败5次后，我会给你一定的补偿",
                Icon = "",
            });
            Task_map.Add(46, new Task
            {
                Id = 46,
                TaskType = 2,
                Point = 10,
                Sign = 2,
                TaskRequire = 6,
                RequireCount = 25,
                RewardItem = new List<string> { "492#2" },
                TaskName = "不屈【2】",
                TaskDes = "只有不断强大，才能凌驾于人，当你被玩家击败25次后，我会给你一定的补偿",
                Icon = "",
            });
            Task_map.Add(47, new Task
            {
                Id = 47,
                TaskType = 2,
                Point = 20,
                Sign = 3,
                TaskRequire = 6,
                RequireCount = 50,
                RewardItem = new List<string> { "492#3" },
                TaskName = "不屈【3】",
                TaskDes = "只有不断强大，才能凌驾于人，当你被玩家击败50次后，我会给你一定的补偿",
                Icon = "",
            });
            // Id 48 is the last entry and fills the 48 slots reserved above. The second number of
            // its RewardItem jumps from 3 to 5 rather than continuing 1, 2, 3.
            Task_map.Add(48, new Task
            {
                Id = 48,
                TaskType = 2,
                Point = 40,
                Sign = 4,
                TaskRequire = 6,
                RequireCount = 75,
                RewardItem = new List<string> { "492#5" },
                TaskName = "不屈【4】",
                TaskDes = "只有不断强大，才能凌驾于人，当你被玩家击败75次后，我会给你一定的补偿",
                Icon = "",
            });
            // Registering under the string "Task" is the only way this table leaves the method,
            // because the local Task_map is not kept anywhere else. The key text must match the
            // lookup that reads it back, since a typo here would only show up when that lookup
            // fails.
            classDataMap.Add("Task", Task_map);
        }
        #endregion
    }
}
