/*
 * Registers the frame progression table: fifty Frames records keyed by Id, built in one call and
 * stored in classDataMap under the key "Frames". The records form ten groups of five. Each group
 * shares one WingName, and its stage text runs from "1阶段" to "5阶段(MAX)". Exp rises with every Id,
 * and every attribute entry is a "key#value" string over keys 1 to 8. Code that looks up "Frames"
 * sees data only after Frames() has run.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
namespace PlanTable
{
	internal partial class ConfigData
	{
		/// <summary>
		/// Builds a new dictionary on each call. The only shared state it touches is classDataMap,
		/// which receives the finished dictionary in the last step.
		/// </summary>
		public static void Frames()
		{
			// Capacity 50 equals the number of entries added below, so the dictionary fills
			// without resizing. Dictionary.Add throws ArgumentException on a repeated key, so
			// every Id must stay unique. Each key also equals the Id set inside its record, and
			// lookups by key rely on that match.
			Dictionary<int, ConfigBase> d = new Dictionary<int, ConfigBase>(50);
			// attribute holds eight "key#value" strings in the fixed order 1, 2, 3, 5, 7, 4, 6, 8.
			// In every record, keys 1 and 2 carry the same value, as do keys 3, 5 and 7, and keys
			// 4, 6 and 8. For Id 1 these values are 20, 1 and 1.
			d.Add(1, new Frames{Id = 1, Exp = 10, Breach = false, WingNeed = "", WingName = "普通边框", stage = "1阶段", attribute = new List<string>{"1#20", "2#20", "3#1", "5#1", "7#1", "4#1", "6#1", "8#1"}, style = 0});
			d.Add(2, new Frames{Id = 2, Exp = 20, Breach = false, WingNeed = "", WingName = "普通边框", stage = "2阶段", attribute = new List<string>{"1#40", "2#40", "3#1", "5#1", "7#1", "4#2", "6#2", "8#2"}, style = 0});
			d.Add(3, new Frames{Id = 3, Exp = 30, Breach = false, WingNeed = "", WingName = "普通边框", stage = "3阶段", attribute = new List<string>{"1#60", "2#60", "3#2", "5#2", "7#2", "4#2", "6#2", "8#2"}, style = 0});
			d.Add(4, new Frames{Id = 4, Exp = 50, Breach = false, WingNeed = "", WingName = "普通边框", stage = "4阶段", attribute = new List<string>{"1#80", "2#80", "3#2", "5#2", "7#2", "4#3", "6#3", "8#3"}, style = 0});
			// The fifth record of each group is the only one with Breach = true and a non-empty
			// WingNeed. WingNeed uses the same "key#value" form, with key 513 every time. Its
			// count rises per group: 1, 2, 3, 5, 10, 15, 20, 30, 40, 50.
			d.Add(5, new Frames{Id = 5, Exp = 70, Breach = true, WingNeed = "513#1", WingName = "普通边框", stage = "5阶段(MAX)", attribute = new List<string>{"1#100", "2#100", "3#3", "5#3", "7#3", "4#3", "6#3", "8#3"}, style = 0});
			// A new group starts here with a new WingName, and stage returns to "1阶段". Its values
			// carry on from the previous group's last record: key 1 goes from 100 at Id 5 to 120
			// at Id 6, so no attribute value drops across a group boundary.
			d.Add(6, new Frames{Id = 6, Exp = 90, Breach = false, WingNeed = "", WingName = "进阶边框", stage = "1阶段", attribute = new List<string>{"1#120", "2#120", "3#3", "5#3", "7#3", "4#4", "6#4", "8#4"}, style = 0});
			d.Add(7, new Frames{Id = 7, Exp = 110, Breach = false, WingNeed = "", WingName = "进阶边框", stage = "2阶段", attribute = new List<string>{"1#140", "2#140", "3#4", "5#4", "7#4", "4#4", "6#4", "8#4"}, style = 0});
			d.Add(8, new Frames{Id = 8, Exp = 150, Breach = false, WingNeed = "", WingName = "进阶边框", stage = "3阶段", attribute = new List<string>{"1#160", "2#160", "3#4", "5#4", "7#4", "4#5", "6#5", "8#5"}, style = 0});
			d.Add(9, new Frames{Id = 9, Exp = 190, Breach = false, WingNeed = "", WingName = "进阶边框", stage = "4阶段", attribute = new List<string>{"1#180", "2#180", "3#5", "5#5", "7#5", "4#5", "6#5", "8#5"}, style = 0});
			// The shared values of keys 3, 5, 7 and of keys 4, 6, 8 rise by one in turn. At Id 9
			// both read 5. At Id 10, keys 4, 6 and 8 move to 6 while keys 3, 5 and 7 stay at 5. At
			// Id 11, keys 3, 5 and 7 catch up to 6.
			d.Add(10, new Frames{Id = 10, Exp = 230, Breach = true, WingNeed = "513#2", WingName = "进阶边框", stage = "5阶段(MAX)", attribute = new List<string>{"1#200", "2#200", "3#5", "5#5", "7#5", "4#6", "6#6", "8#6"}, style = 0});
			d.Add(11, new Frames{Id = 11, Exp = 300, Breach = false, WingNeed = "", WingName = "高级边框", stage = "1阶段", attribute = new List<string>{"1#220", "2#220", "3#6", "5#6", "7#6", "4#6", "6#6", "8#6"}, style = 0});
			d.Add(12, new Frames{Id = 12, Exp = 400, Breach = false, WingNeed = "", WingName = "高级边框", stage = "2阶段", attribute = new List<string>{"1#240", "2#240", "3#6", "5#6", "7#6", "4#7", "6#7", "8#7"}, style = 0});
			d.Add(13, new Frames{Id = 13, Exp = 500, Breach = false, WingNeed = "", WingName = "高级边框", stage = "3阶段", attribute = new List<string>{"1#260", "2#260", "3#7", "5#7", "7#7", "4#7", "6#7", "8#7"}, style = 0});
			d.Add(14, new Frames{Id = 14, Exp = 600, Breach = false, WingNeed = "", WingName = "高级边框", stage = "4阶段", attribute = new List<string>{"1#280", "2#280", "3#7", "5#7", "7#7", "4#8", "6#8", "8#8"}, style = 0});
			d.Add(15, new Frames{Id = 15, Exp = 700, Breach = true, WingNeed = "513#3", WingName = "高级边框", stage = "5阶段(MAX)", attribute = new List<string>{"1#300", "2#300", "3#8", "5#8", "7#8", "4#8", "6#8", "8#8"}, style = 0});
			// The Exp step between records widens from group to group. In the group ending at Id
			// 15 it is 100 per record (300 to 700). Here it is 300 per record from Id 16 to Id 19
			// (1000 to 1900), then 600 to reach 2500 at Id 20.
			d.Add(16, new Frames{Id = 16, Exp = 1000, Breach = false, WingNeed = "", WingName = "黄金边框", stage = "1阶段", attribute = new List<string>{"1#320", "2#320", "3#8", "5#8", "7#8", "4#9", "6#9", "8#9"}, style = 0});
			d.Add(17, new Frames{Id = 17, Exp = 1300, Breach = false, WingNeed = "", WingName = "黄金边框", stage = "2阶段", attribute = new List<string>{"1#340", "2#340", "3#9", "5#9", "7#9", "4#9", "6#9", "8#9"}, style = 0});
			d.Add(18, new Frames{Id = 18, Exp = 1600, Breach = false, WingNeed = "", WingName = "黄金边框", stage = "3阶段", attribute = new List<string>{"1#360", "2#360", "3#9", "5#9", "7#9", "4#10", "6#10", "8#10"}, style = 0});
			d.Add(19, new Frames{Id = 19, Exp = 1900, Breach = false, WingNeed = "", WingName = "黄金边框", stage = "4阶段", attribute = new List<string>{"1#380", "2#380", "3#10", "5#10", "7#10", "4#10", "6#10", "8#10"}, style = 0});
			d.Add(20, new Frames{Id = 20, Exp = 2500, Breach = true, WingNeed = "513#5", WingName = "黄金边框", stage = "5阶段(MAX)", attribute = new List<string>{"1#400", "2#400", "3#10", "5#10", "7#10", "4#11", "6#11", "8#11"}, style = 0});
			// style is 0 for Ids 1 to 20. From this group on it changes per group: 1 here, then 2
			// and 3 for the next two groups.
			d.Add(21, new Frames{Id = 21, Exp = 3000, Breach = false, WingNeed = "", WingName = "生机盎然", stage = "1阶段", attribute = new List<string>{"1#420", "2#420", "3#11", "5#11", "7#11", "4#11", "6#11", "8#11"}, style = 1});
			d.Add(22, new Frames{Id = 22, Exp = 3500, Breach = false, WingNeed = "", WingName = "生机盎然", stage = "2阶段", attribute = new List<string>{"1#440", "2#440", "3#11", "5#11", "7#11", "4#12", "6#12", "8#12"}, style = 1});
			d.Add(23, new Frames{Id = 23, Exp = 4000, Breach = false, WingNeed = "", WingName = "生机盎然", stage = "3阶段", attribute = new List<string>{"1#460", "2#460", "3#12", "5#12", "7#12", "4#12", "6#12", "8#12"}, style = 1});
			d.Add(24, new Frames{Id = 24, Exp = 4500, Breach = false, WingNeed = "", WingName = "生机盎然", stage = "4阶段", attribute = new List<string>{"1#480", "2#480", "3#12", "5#12", "7#12", "4#13", "6#13", "8#13"}, style = 1});
			d.Add(25, new Frames{Id = 25, Exp = 5000, Breach = true, WingNeed = "513#10", WingName = "生机盎然", stage = "5阶段(MAX)", attribute = new List<string>{"1#500", "2#500", "3#13", "5#13", "7#13", "4#13", "6#13", "8#13"}, style = 1});
			d.Add(26, new Frames{Id = 26, Exp = 6000, Breach = false, WingNeed = "", WingName = "蓝泽润和", stage = "1阶段", attribute = new List<string>{"1#520", "2#520", "3#13", "5#13", "7#13", "4#14", "6#14", "8#14"}, style = 2});
			d.Add(27, new Frames{Id = 27, Exp = 7000, Breach = false, WingNeed = "", WingName = "蓝泽润和", stage = "2阶段", attribute = new List<string>{"1#540", "2#540", "3#14", "5#14", "7#14", "4#14", "6#14", "8#14"}, style = 2});
			d.Add(28, new Frames{Id = 28, Exp = 8000, Breach = false, WingNeed = "", WingName = "蓝泽润和", stage = "3阶段", attribute = new List<string>{"1#560", "2#560", "3#14", "5#14", "7#14", "4#15", "6#15", "8#15"}, style = 2});
			d.Add(29, new Frames{Id = 29, Exp = 9000, Breach = false, WingNeed = "", WingName = "蓝泽润和", stage = "4阶段", attribute = new List<string>{"1#580", "2#580", "3#15", "5#15", "7#15", "4#15", "6#15", "8#15"}, style = 2});
			d.Add(30, new Frames{Id = 30, Exp = 10000, Breach = true, WingNeed = "513#15", WingName = "蓝泽润和", stage = "5阶段(MAX)", attribute = new List<string>{"1#600", "2#600", "3#15", "5#15", "7#15", "4#16", "6#16", "8#16"}, style = 2});
			d.Add(31, new Frames{Id = 31, Exp = 12000, Breach = false, WingNeed = "", WingName = "精英玩家", stage = "1阶段", attribute = new List<string>{"1#620", "2#620", "3#16", "5#16", "7#16", "4#16", "6#16", "8#16"}, style = 3});
			d.Add(32, new Frames{Id = 32, Exp = 14000, Breach = false, WingNeed = "", WingName = "精英玩家", stage = "2阶段", attribute = new List<string>{"1#640", "2#640", "3#16", "5#16", "7#16", "4#17", "6#17", "8#17"}, style = 3});
			d.Add(33, new Frames{Id = 33, Exp = 16000, Breach = false, WingNeed = "", WingName = "精英玩家", stage = "3阶段", attribute = new List<string>{"1#660", "2#660", "3#17", "5#17", "7#17", "4#17", "6#17", "8#17"}, style = 3});
			d.Add(34, new Frames{Id = 34, Exp = 18000, Breach = false, WingNeed = "", WingName = "精英玩家", stage = "4阶段", attribute = new List<string>{"1#680", "2#680", "3#17", "5#17", "7#17", "4#18", "6#18", "8#18"}, style = 3});
			d.Add(35, new Frames{Id = 35, Exp = 20000, Breach = true, WingNeed = "513#20", WingName = "精英玩家", stage = "5阶段(MAX)", attribute = new List<string>{"1#700", "2#700", "3#18", "5#18", "7#18", "4#18", "6#18", "8#18"}, style = 3});
			// From Id 36, keys 1 and 2 grow by 40 per record instead of 20. They read 700 at Id
			// 35, 740 here, and reach 1100 at Id 45.
			d.Add(36, new Frames{Id = 36, Exp = 25000, Breach = false, WingNeed = "", WingName = "璀璨黄金", stage = "1阶段", attribute = new List<string>{"1#740", "2#740", "3#18", "5#18", "7#18", "4#19", "6#19", "8#19"}, style = 4});
			d.Add(37, new Frames{Id = 37, Exp = 30000, Breach = false, WingNeed = "", WingName = "璀璨黄金", stage = "2阶段", attribute = new List<string>{"1#780", "2#780", "3#19", "5#19", "7#19", "4#19", "6#19", "8#19"}, style = 4});
			d.Add(38, new Frames{Id = 38, Exp = 35000, Breach = false, WingNeed = "", WingName = "璀璨黄金", stage = "3阶段", attribute = new List<string>{"1#820", "2#820", "3#19", "5#19", "7#19", "4#20", "6#20", "8#20"}, style = 4});
			d.Add(39, new Frames{Id = 39, Exp = 40000, Breach = false, WingNeed = "", WingName = "璀璨黄金", stage = "4阶段", attribute = new List<string>{"1#860", "2#860", "3#20", "5#20", "7#20", "4#20", "6#20", "8#20"}, style = 4});
			d.Add(40, new Frames{Id = 40, Exp = 50000, Breach = true, WingNeed = "513#30", WingName = "璀璨黄金", stage = "5阶段(MAX)", attribute = new List<string>{"1#900", "2#900", "3#20", "5#20", "7#20", "4#21", "6#21", "8#21"}, style = 4});
			d.Add(41, new Frames{Id = 41, Exp = 60000, Breach = false, WingNeed = "", WingName = "嗜血狂暴", stage = "1阶段", attribute = new List<string>{"1#940", "2#940", "3#21", "5#21", "7#21", "4#21", "6#21", "8#21"}, style = 7});
			d.Add(42, new Frames{Id = 42, Exp = 70000, Breach = false, WingNeed = "", WingName = "嗜血狂暴", stage = "2阶段", attribute = new List<string>{"1#980", "2#980", "3#21", "5#21", "7#21", "4#22", "6#22", "8#22"}, style = 5});
			d.Add(43, new Frames{Id = 43, Exp = 80000, Breach = false, WingNeed = "", WingName = "嗜血狂暴", stage = "3阶段", attribute = new List<string>{"1#1020", "2#1020", "3#22", "5#22", "7#22", "4#22", "6#22", "8#22"}, style = 5});
			d.Add(44, new Frames{Id = 44, Exp = 100000, Breach = false, WingNeed = "", WingName = "嗜血狂暴", stage = "4阶段", attribute = new List<string>{"1#1060", "2#1060", "3#22", "5#22", "7#22", "4#23", "6#23", "8#23"}, style = 5});
			d.Add(45, new Frames{Id = 45, Exp = 120000, Breach = true, WingNeed = "513#40", WingName = "嗜血狂暴", stage = "5阶段(MAX)", attribute = new List<string>{"1#1100", "2#1100", "3#23", "5#23", "7#23", "4#23", "6#23", "8#23"}, style = 5});
			// From Id 46, the step for keys 1 and 2 becomes 100. The value goes from 1100 at Id 45
			// to 1200 here and ends at 1600 at Id 50.
			d.Add(46, new Frames{Id = 46, Exp = 140000, Breach = false, WingNeed = "", WingName = "紫魔邪典", stage = "1阶段", attribute = new List<string>{"1#1200", "2#1200", "3#23", "5#23", "7#23", "4#24", "6#24", "8#24"}, style = 6});
			d.Add(47, new Frames{Id = 47, Exp = 160000, Breach = false, WingNeed = "", WingName = "紫魔邪典", stage = "2阶段", attribute = new List<string>{"1#1300", "2#1300", "3#24", "5#24", "7#24", "4#24", "6#24", "8#24"}, style = 6});
			d.Add(48, new Frames{Id = 48, Exp = 180000, Breach = false, WingNeed = "", WingName = "紫魔邪典", stage = "3阶段", attribute = new List<string>{"1#1400", "2#1400", "3#24", "5#24", "7#24", "4#25", "6#25", "8#25"}, style = 6});
			d.Add(49, new Frames{Id = 49, Exp = 200000, Breach = false, WingNeed = "", WingName = "紫魔邪典", stage = "4阶段", attribute = new List<string>{"1#1500", "2#1500", "3#25", "5#25", "7#25", "4#25", "6#25", "8#25"}, style = 6});
			// Id 50 ends the table. It has by far the largest Exp, 9999999 against 200000 at Id
			// 49, and the highest WingNeed count of any group.
			d.Add(50, new Frames{Id = 50, Exp = 9999999, Breach = true, WingNeed = "513#50", WingName = "紫魔邪典", stage = "5阶段(MAX)", attribute = new List<string>{"1#1600", "2#1600", "3#25", "5#25", "7#25", "4#26", "6#26", "8#26"}, style = 6});
			// The table is published only after all fifty records are in. Other code must use the
			// key string "Frames" to find it.
			classDataMap.Add("Frames", d);
		}
	}
}
