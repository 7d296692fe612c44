/*
 * Builds a lookup table of 99 EquipSlotStrength rows, keyed by Id 1 through 99, and registers it
 * in the shared classDataMap under the type's name. Each row holds four values: a NeedGold amount,
 * an Item string of the form "509#count", a RewardAttribute list of eight "key#value" strings with
 * keys 1 to 8 in order, and an Attribute integer. The rows are added in ascending Id order into a
 * local dictionary, and that dictionary is handed to classDataMap only after the last row, so this
 * method never publishes a half-filled table. From one Id to the next, NeedGold and the Item count
 * strictly increase, and no RewardAttribute value or Attribute ever goes down.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        /// <summary>
        /// Takes no input and returns nothing. Its one lasting effect is the final add into
        /// classDataMap, so the rows can only be looked up by the name "EquipSlotStrength" after
        /// this has run. Everything before that line only builds local objects.
        /// </summary>
        public static void EquipSlotStrength()
        {
            // The capacity of 99 matches the number of rows added below, so the dictionary should
            // not need to resize while it is filled. The value type is ConfigBase, so the map can
            // hold any config row type, and EquipSlotStrength has to be assignable to ConfigBase
            // for these adds to compile.
            var dic = new Dictionary<int, ConfigBase>(99);
            // Each dictionary key matches the Id set inside its row, so a lookup by key and the
            // row's own Id agree. Dictionary.Add throws ArgumentException on a repeated key, so a
            // copied block with an unchanged key fails when loaded instead of overwriting a row.
            // In every row, keys 1 and 2 of RewardAttribute repeat the count after '#' in Item,
            // here 3.
            dic.Add(1, new EquipSlotStrength()
            {
                Id = 1, 
                NeedGold = 10000, 
                Item = "509#3",
                RewardAttribute = new List<string>() {"1#3","2#3","3#0","4#1","5#0","6#1","7#0","8#1"}, 
                Attribute = 0, 
            });
            // Keys 3, 5 and 7 always share one value and keys 4, 6 and 8 share another. On even
            // Ids both groups are equal, so with Id 2 all six are 1, which is 2 / 2. NeedGold
            // doubles from 10000 to 20000.
            dic.Add(2, new EquipSlotStrength()
            {
                Id = 2, 
                NeedGold = 20000, 
                Item = "509#5",
                RewardAttribute = new List<string>() {"1#5","2#5","3#1","4#1","5#1","6#1","7#1","8#1"}, 
                Attribute = 0, 
            });
            // On odd Ids, keys 4, 6 and 8 carry one more than keys 3, 5 and 7. Through Id 81 the
            // lower value is Id / 2 with integer division: for Id 3 that gives 3 / 2 = 1, so keys
            // 4, 6 and 8 get 2. The Item count rises by 3, from 5 to 8.
            dic.Add(3, new EquipSlotStrength()
            {
                Id = 3, 
                NeedGold = 30000, 
                Item = "509#8",
                RewardAttribute = new List<string>() {"1#8","2#8","3#1","4#2","5#1","6#2","7#1","8#2"}, 
                Attribute = 0, 
            });
            // The NeedGold step widens from 10000 to 20000 here, 30000 to 50000. The Item count
            // steps by 4, to 12. Both even-Id groups equal 4 / 2 = 2.
            dic.Add(4, new EquipSlotStrength()
            {
                Id = 4, 
                NeedGold = 50000, 
                Item = "509#12",
                RewardAttribute = new List<string>() {"1#12","2#12","3#2","4#2","5#2","6#2","7#2","8#2"}, 
                Attribute = 0, 
            });
            // Id 5: NeedGold 70000, another 20000 step. The Item count is 15. The odd-Id split
            // gives 5 / 2 = 2 for keys 3, 5 and 7 and 3 for keys 4, 6 and 8.
            dic.Add(5, new EquipSlotStrength()
            {
                Id = 5, 
                NeedGold = 70000, 
                Item = "509#15",
                RewardAttribute = new List<string>() {"1#15","2#15","3#2","4#3","5#2","6#3","7#2","8#3"}, 
                Attribute = 0, 
            });
            // NeedGold reaches 100000 with a 30000 step. From this row the Item count rises by a
            // fixed 5 per Id until Id 22. Traced: 20 + 5 × (22 − 6) = 100, which matches the
            // "509#100" on Id 22.
            dic.Add(6, new EquipSlotStrength()
            {
                Id = 6, 
                NeedGold = 100000, 
                Item = "509#20",
                RewardAttribute = new List<string>() {"1#20","2#20","3#3","4#3","5#3","6#3","7#3","8#3"}, 
                Attribute = 0, 
            });
            // NeedGold keeps 30000 steps for Ids 7 and 8 (130000, 160000). It then rises by 40000
            // to 200000 at Id 9 and by 50000 to 250000 at Id 10. Keys 3, 5 and 7 get 3; keys 4, 6
            // and 8 get 4.
            dic.Add(7, new EquipSlotStrength()
            {
                Id = 7, 
                NeedGold = 130000, 
                Item = "509#25",
                RewardAttribute = new List<string>() {"1#25","2#25","3#3","4#4","5#3","6#4","7#3","8#4"}, 
                Attribute = 0, 
            });
            // Id 8 is even, so all six values for keys 3 to 8 are 8 / 2 = 4. The Item count is 30,
            // still on the 5-per-row step.
            dic.Add(8, new EquipSlotStrength()
            {
                Id = 8, 
                NeedGold = 160000, 
                Item = "509#30",
                RewardAttribute = new List<string>() {"1#30","2#30","3#4","4#4","5#4","6#4","7#4","8#4"}, 
                Attribute = 0, 
            });
            // Id 9: the odd-Id split gives 4 for keys 3, 5 and 7 and 5 for keys 4, 6 and 8.
            // NeedGold is 200000 after a 40000 step.
            dic.Add(9, new EquipSlotStrength()
            {
                Id = 9, 
                NeedGold = 200000, 
                Item = "509#35",
                RewardAttribute = new List<string>() {"1#35","2#35","3#4","4#5","5#4","6#5","7#4","8#5"}, 
                Attribute = 0, 
            });
            // Id 10 is the last of ten rows, Ids 1 to 10, with Attribute 0. Attribute stays flat
            // across bands of rows and only changes at certain Ids. NeedGold here is 250000.
            dic.Add(10, new EquipSlotStrength()
            {
                Id = 10, 
                NeedGold = 250000, 
                Item = "509#40",
                RewardAttribute = new List<string>() {"1#40","2#40","3#5","4#5","5#5","6#5","7#5","8#5"}, 
                Attribute = 0, 
            });
            // Attribute becomes 1 here and stays 1 through Id 17, seven rows. NeedGold rises by
            // 50000 per row from 250000 to 400000 at Id 13. After that it steps by 100000 through
            // Id 17.
            dic.Add(11, new EquipSlotStrength()
            {
                Id = 11, 
                NeedGold = 300000, 
                Item = "509#45",
                RewardAttribute = new List<string>() {"1#45","2#45","3#5","4#6","5#5","6#6","7#5","8#6"}, 
                Attribute = 1, 
            });
            dic.Add(12, new EquipSlotStrength()
            {
                Id = 12, 
                NeedGold = 350000, 
                Item = "509#50",
                RewardAttribute = new List<string>() {"1#50","2#50","3#6","4#6","5#6","6#6","7#6","8#6"}, 
                Attribute = 1, 
            });
            // Id 13 is the last 50000 step, at 400000. The next row jumps to 500000. The Item
            // count is 55 and the odd-Id split is 6 and 7.
            dic.Add(13, new EquipSlotStrength()
            {
                Id = 13, 
                NeedGold = 400000, 
                Item = "509#55",
                RewardAttribute = new List<string>() {"1#55","2#55","3#6","4#7","5#6","6#7","7#6","8#7"}, 
                Attribute = 1, 
            });
            // From Id 14 to Id 17 NeedGold rises by 100000 per row: 500000, 600000, 700000,
            // 800000. All six values for keys 3 to 8 are 14 / 2 = 7.
            dic.Add(14, new EquipSlotStrength()
            {
                Id = 14, 
                NeedGold = 500000, 
                Item = "509#60",
                RewardAttribute = new List<string>() {"1#60","2#60","3#7","4#7","5#7","6#7","7#7","8#7"}, 
                Attribute = 1, 
            });
            dic.Add(15, new EquipSlotStrength()
            {
                Id = 15, 
                NeedGold = 600000, 
                Item = "509#65",
                RewardAttribute = new List<string>() {"1#65","2#65","3#7","4#8","5#7","6#8","7#7","8#8"}, 
                Attribute = 1, 
            });
            dic.Add(16, new EquipSlotStrength()
            {
                Id = 16, 
                NeedGold = 700000, 
                Item = "509#70",
                RewardAttribute = new List<string>() {"1#70","2#70","3#8","4#8","5#8","6#8","7#8","8#8"}, 
                Attribute = 1, 
            });
            // Id 17 is the last row with Attribute 1. It has NeedGold 800000, Item count 75 and an
            // odd-Id split of 8 and 9.
            dic.Add(17, new EquipSlotStrength()
            {
                Id = 17, 
                NeedGold = 800000, 
                Item = "509#75",
                RewardAttribute = new List<string>() {"1#75","2#75","3#8","4#9","5#8","6#9","7#8","8#9"}, 
                Attribute = 1, 
            });
            // Attribute 2 covers Ids 18 to 22, five rows. NeedGold reaches 1000000 and then steps
            // by 200000 through 1600000 at Id 21.
            dic.Add(18, new EquipSlotStrength()
            {
                Id = 18, 
                NeedGold = 1000000, 
                Item = "509#80",
                RewardAttribute = new List<string>() {"1#80","2#80","3#9","4#9","5#9","6#9","7#9","8#9"}, 
                Attribute = 2, 
            });
            dic.Add(19, new EquipSlotStrength()
            {
                Id = 19, 
                NeedGold = 1200000, 
                Item = "509#85",
                RewardAttribute = new List<string>() {"1#85","2#85","3#9","4#10","5#9","6#10","7#9","8#10"}, 
                Attribute = 2, 
            });
            dic.Add(20, new EquipSlotStrength()
            {
                Id = 20, 
                NeedGold = 1400000, 
                Item = "509#90",
                RewardAttribute = new List<string>() {"1#90","2#90","3#10","4#10","5#10","6#10","7#10","8#10"}, 
                Attribute = 2, 
            });
            dic.Add(21, new EquipSlotStrength()
            {
                Id = 21, 
                NeedGold = 1600000, 
                Item = "509#95",
                RewardAttribute = new List<string>() {"1#95","2#95","3#10","4#11","5#10","6#11","7#10","8#11"}, 
                Attribute = 2, 
            });
            // NeedGold jumps by 400000 to 2000000. The Item count reaches 100, which ends the
            // 5-per-row band. All six values for keys 3 to 8 are 22 / 2 = 11.
            dic.Add(22, new EquipSlotStrength()
            {
                Id = 22, 
                NeedGold = 2000000, 
                Item = "509#100",
                RewardAttribute = new List<string>() {"1#100","2#100","3#11","4#11","5#11","6#11","7#11","8#11"}, 
                Attribute = 2, 
            });
            // Attribute 3 covers Ids 23 to 26, four rows. From here the Item count rises by 10 per
            // Id until 200 at Id 32: 110 + 10 × 9 = 200. NeedGold keeps a 400000 step to 2400000
            // and 2800000.
            dic.Add(23, new EquipSlotStrength()
            {
                Id = 23, 
                NeedGold = 2400000, 
                Item = "509#110",
                RewardAttribute = new List<string>() {"1#110","2#110","3#11","4#12","5#11","6#12","7#11","8#12"}, 
                Attribute = 3, 
            });
            dic.Add(24, new EquipSlotStrength()
            {
                Id = 24, 
                NeedGold = 2800000, 
                Item = "509#120",
                RewardAttribute = new List<string>() {"1#120","2#120","3#12","4#12","5#12","6#12","7#12","8#12"}, 
                Attribute = 3, 
            });
            // NeedGold rises by 700000 here, from 2800000 to 3500000. That is the largest single
            // step in the table before the fixed 500000 steps begin.
            dic.Add(25, new EquipSlotStrength()
            {
                Id = 25, 
                NeedGold = 3500000, 
                Item = "509#130",
                RewardAttribute = new List<string>() {"1#130","2#130","3#12","4#13","5#12","6#13","7#12","8#13"}, 
                Attribute = 3, 
            });
            // From this row to the last, NeedGold follows 4000000 + (Id − 26) × 500000. For
            // example, Id 38 gives 4000000 + 12 × 500000 = 10000000, and Id 99 gives 40500000.
            dic.Add(26, new EquipSlotStrength()
            {
                Id = 26, 
                NeedGold = 4000000, 
                Item = "509#140",
                RewardAttribute = new List<string>() {"1#140","2#140","3#13","4#13","5#13","6#13","7#13","8#13"}, 
                Attribute = 3, 
            });
            // Attribute 4 covers Ids 27 to 31, five rows. Item count 150, NeedGold 4500000, odd-Id
            // split 13 and 14.
            dic.Add(27, new EquipSlotStrength()
            {
                Id = 27, 
                NeedGold = 4500000, 
                Item = "509#150",
                RewardAttribute = new List<string>() {"1#150","2#150","3#13","4#14","5#13","6#14","7#13","8#14"}, 
                Attribute = 4, 
            });
            dic.Add(28, new EquipSlotStrength()
            {
                Id = 28, 
                NeedGold = 5000000, 
                Item = "509#160",
                RewardAttribute = new List<string>() {"1#160","2#160","3#14","4#14","5#14","6#14","7#14","8#14"}, 
                Attribute = 4, 
            });
            dic.Add(29, new EquipSlotStrength()
            {
                Id = 29, 
                NeedGold = 5500000, 
                Item = "509#170",
                RewardAttribute = new List<string>() {"1#170","2#170","3#14","4#15","5#14","6#15","7#14","8#15"}, 
                Attribute = 4, 
            });
            dic.Add(30, new EquipSlotStrength()
            {
                Id = 30, 
                NeedGold = 6000000, 
                Item = "509#180",
                RewardAttribute = new List<string>() {"1#180","2#180","3#15","4#15","5#15","6#15","7#15","8#15"}, 
                Attribute = 4, 
            });
            dic.Add(31, new EquipSlotStrength()
            {
                Id = 31, 
                NeedGold = 6500000, 
                Item = "509#190",
                RewardAttribute = new List<string>() {"1#190","2#190","3#15","4#16","5#15","6#16","7#15","8#16"}, 
                Attribute = 4, 
            });
            // Attribute 5 covers Ids 32 to 34. The Item count reaches 200, which closes the
            // 10-per-row band. All six values for keys 3 to 8 are 32 / 2 = 16.
            dic.Add(32, new EquipSlotStrength()
            {
                Id = 32, 
                NeedGold = 7000000, 
                Item = "509#200",
                RewardAttribute = new List<string>() {"1#200","2#200","3#16","4#16","5#16","6#16","7#16","8#16"}, 
                Attribute = 5, 
            });
            // The Item count now rises by 20 per Id until Id 42: 220 + 9 × 20 = 400. NeedGold is
            // 7500000 under the 500000-per-row rule.
            dic.Add(33, new EquipSlotStrength()
            {
                Id = 33, 
                NeedGold = 7500000, 
                Item = "509#220",
                RewardAttribute = new List<string>() {"1#220","2#220","3#16","4#17","5#16","6#17","7#16","8#17"}, 
                Attribute = 5, 
            });
            dic.Add(34, new EquipSlotStrength()
            {
                Id = 34, 
                NeedGold = 8000000, 
                Item = "509#240",
                RewardAttribute = new List<string>() {"1#240","2#240","3#17","4#17","5#17","6#17","7#17","8#17"}, 
                Attribute = 5, 
            });
            // Attribute 6 covers Ids 35 and 36. Then 7 covers Ids 37 and 38, and 8 covers Ids 39
            // and 40. So the Attribute bands shrink to two rows each before Attribute starts
            // rising every row.
            dic.Add(35, new EquipSlotStrength()
            {
                Id = 35, 
                NeedGold = 8500000, 
                Item = "509#260",
                RewardAttribute = new List<string>() {"1#260","2#260","3#17","4#18","5#17","6#18","7#17","8#18"}, 
                Attribute = 6, 
            });
            dic.Add(36, new EquipSlotStrength()
            {
                Id = 36, 
                NeedGold = 9000000, 
                Item = "509#280",
                RewardAttribute = new List<string>() {"1#280","2#280","3#18","4#18","5#18","6#18","7#18","8#18"}, 
                Attribute = 6, 
            });
            dic.Add(37, new EquipSlotStrength()
            {
                Id = 37, 
                NeedGold = 9500000, 
                Item = "509#300",
                RewardAttribute = new List<string>() {"1#300","2#300","3#18","4#19","5#18","6#19","7#18","8#19"}, 
                Attribute = 7, 
            });
            // NeedGold reaches 10000000 at Id 38, matching 4000000 + 12 × 500000. All six values
            // for keys 3 to 8 are 38 / 2 = 19.
            dic.Add(38, new EquipSlotStrength()
            {
                Id = 38, 
                NeedGold = 10000000, 
                Item = "509#320",
                RewardAttribute = new List<string>() {"1#320","2#320","3#19","4#19","5#19","6#19","7#19","8#19"}, 
                Attribute = 7, 
            });
            dic.Add(39, new EquipSlotStrength()
            {
                Id = 39, 
                NeedGold = 10500000, 
                Item = "509#340",
                RewardAttribute = new List<string>() {"1#340","2#340","3#19","4#20","5#19","6#20","7#19","8#20"}, 
                Attribute = 8, 
            });
            dic.Add(40, new EquipSlotStrength()
            {
                Id = 40, 
                NeedGold = 11000000, 
                Item = "509#360",
                RewardAttribute = new List<string>() {"1#360","2#360","3#20","4#20","5#20","6#20","7#20","8#20"}, 
                Attribute = 8, 
            });
            // Attribute 9 appears only on this row. From Id 42 on, Attribute equals Id − 32 for
            // every row, ending at 67 on Id 99.
            dic.Add(41, new EquipSlotStrength()
            {
                Id = 41, 
                NeedGold = 11500000, 
                Item = "509#380",
                RewardAttribute = new List<string>() {"1#380","2#380","3#20","4#21","5#20","6#21","7#20","8#21"}, 
                Attribute = 9, 
            });
            // Attribute 10 = 42 − 32, the first row of the one-per-row rise. The Item count
            // reaches 400, the end of the 20-per-row band. NeedGold is 12000000.
            dic.Add(42, new EquipSlotStrength()
            {
                Id = 42, 
                NeedGold = 12000000, 
                Item = "509#400",
                RewardAttribute = new List<string>() {"1#400","2#400","3#21","4#21","5#21","6#21","7#21","8#21"}, 
                Attribute = 10, 
            });
            // The Item count now rises by 40 per Id until Id 57: 400 + 15 × 40 = 1000. Attribute
            // 11 = 43 − 32. The odd-Id split is 21 and 22.
            dic.Add(43, new EquipSlotStrength()
            {
                Id = 43, 
                NeedGold = 12500000, 
                Item = "509#440",
                RewardAttribute = new List<string>() {"1#440","2#440","3#21","4#22","5#21","6#22","7#21","8#22"}, 
                Attribute = 11, 
            });
            dic.Add(44, new EquipSlotStrength()
            {
                Id = 44, 
                NeedGold = 13000000, 
                Item = "509#480",
                RewardAttribute = new List<string>() {"1#480","2#480","3#22","4#22","5#22","6#22","7#22","8#22"}, 
                Attribute = 12, 
            });
            dic.Add(45, new EquipSlotStrength()
            {
                Id = 45, 
                NeedGold = 13500000, 
                Item = "509#520",
                RewardAttribute = new List<string>() {"1#520","2#520","3#22","4#23","5#22","6#23","7#22","8#23"}, 
                Attribute = 13, 
            });
            dic.Add(46, new EquipSlotStrength()
            {
                Id = 46, 
                NeedGold = 14000000, 
                Item = "509#560",
                RewardAttribute = new List<string>() {"1#560","2#560","3#23","4#23","5#23","6#23","7#23","8#23"}, 
                Attribute = 14, 
            });
            dic.Add(47, new EquipSlotStrength()
            {
                Id = 47, 
                NeedGold = 14500000, 
                Item = "509#600",
                RewardAttribute = new List<string>() {"1#600","2#600","3#23","4#24","5#23","6#24","7#23","8#24"}, 
                Attribute = 15, 
            });
            dic.Add(48, new EquipSlotStrength()
            {
                Id = 48, 
                NeedGold = 15000000, 
                Item = "509#640",
                RewardAttribute = new List<string>() {"1#640","2#640","3#24","4#24","5#24","6#24","7#24","8#24"}, 
                Attribute = 16, 
            });
            dic.Add(49, new EquipSlotStrength()
            {
                Id = 49, 
                NeedGold = 15500000, 
                Item = "509#680",
                RewardAttribute = new List<string>() {"1#680","2#680","3#24","4#25","5#24","6#25","7#24","8#25"}, 
                Attribute = 17, 
            });
            // Id 50: Attribute 18 = 50 − 32. NeedGold is 4000000 + 24 × 500000 = 16000000. All six
            // values for keys 3 to 8 are 25.
            dic.Add(50, new EquipSlotStrength()
            {
                Id = 50, 
                NeedGold = 16000000, 
                Item = "509#720",
                RewardAttribute = new List<string>() {"1#720","2#720","3#25","4#25","5#25","6#25","7#25","8#25"}, 
                Attribute = 18, 
            });
            dic.Add(51, new EquipSlotStrength()
            {
                Id = 51, 
                NeedGold = 16500000, 
                Item = "509#760",
                RewardAttribute = new List<string>() {"1#760","2#760","3#25","4#26","5#25","6#26","7#25","8#26"}, 
                Attribute = 19, 
            });
            dic.Add(52, new EquipSlotStrength()
            {
                Id = 52, 
                NeedGold = 17000000, 
                Item = "509#800",
                RewardAttribute = new List<string>() {"1#800","2#800","3#26","4#26","5#26","6#26","7#26","8#26"}, 
                Attribute = 20, 
            });
            dic.Add(53, new EquipSlotStrength()
            {
                Id = 53, 
                NeedGold = 17500000, 
                Item = "509#840",
                RewardAttribute = new List<string>() {"1#840","2#840","3#26","4#27","5#26","6#27","7#26","8#27"}, 
                Attribute = 21, 
            });
            dic.Add(54, new EquipSlotStrength()
            {
                Id = 54, 
                NeedGold = 18000000, 
                Item = "509#880",
                RewardAttribute = new List<string>() {"1#880","2#880","3#27","4#27","5#27","6#27","7#27","8#27"}, 
                Attribute = 22, 
            });
            dic.Add(55, new EquipSlotStrength()
            {
                Id = 55, 
                NeedGold = 18500000, 
                Item = "509#920",
                RewardAttribute = new List<string>() {"1#920","2#920","3#27","4#28","5#27","6#28","7#27","8#28"}, 
                Attribute = 23, 
            });
            dic.Add(56, new EquipSlotStrength()
            {
                Id = 56, 
                NeedGold = 19000000, 
                Item = "509#960",
                RewardAttribute = new List<string>() {"1#960","2#960","3#28","4#28","5#28","6#28","7#28","8#28"}, 
                Attribute = 24, 
            });
            // The Item count reaches 1000, the last 40-per-row step. Attribute 25 = 57 − 32. The
            // odd-Id split is 28 and 29.
            dic.Add(57, new EquipSlotStrength()
            {
                Id = 57, 
                NeedGold = 19500000, 
                Item = "509#1000",
                RewardAttribute = new List<string>() {"1#1000","2#1000","3#28","4#29","5#28","6#29","7#28","8#29"}, 
                Attribute = 25, 
            });
            // The Item count now rises by 100 per Id until Id 77: 1000 + 20 × 100 = 3000. NeedGold
            // is 20000000.
            dic.Add(58, new EquipSlotStrength()
            {
                Id = 58, 
                NeedGold = 20000000, 
                Item = "509#1100",
                RewardAttribute = new List<string>() {"1#1100","2#1100","3#29","4#29","5#29","6#29","7#29","8#29"}, 
                Attribute = 26, 
            });
            dic.Add(59, new EquipSlotStrength()
            {
                Id = 59, 
                NeedGold = 20500000, 
                Item = "509#1200",
                RewardAttribute = new List<string>() {"1#1200","2#1200","3#29","4#30","5#29","6#30","7#29","8#30"}, 
                Attribute = 27, 
            });
            dic.Add(60, new EquipSlotStrength()
            {
                Id = 60, 
                NeedGold = 21000000, 
                Item = "509#1300",
                RewardAttribute = new List<string>() {"1#1300","2#1300","3#30","4#30","5#30","6#30","7#30","8#30"}, 
                Attribute = 28, 
            });
            dic.Add(61, new EquipSlotStrength()
            {
                Id = 61, 
                NeedGold = 21500000, 
                Item = "509#1400",
                RewardAttribute = new List<string>() {"1#1400","2#1400","3#30","4#31","5#30","6#31","7#30","8#31"}, 
                Attribute = 29, 
            });
            dic.Add(62, new EquipSlotStrength()
            {
                Id = 62, 
                NeedGold = 22000000, 
                Item = "509#1500",
                RewardAttribute = new List<string>() {"1#1500","2#1500","3#31","4#31","5#31","6#31","7#31","8#31"}, 
                Attribute = 30, 
            });
            dic.Add(63, new EquipSlotStrength()
            {
                Id = 63, 
                NeedGold = 22500000, 
                Item = "509#1600",
                RewardAttribute = new List<string>() {"1#1600","2#1600","3#31","4#32","5#31","6#32","7#31","8#32"}, 
                Attribute = 31, 
            });
            dic.Add(64, new EquipSlotStrength()
            {
                Id = 64, 
                NeedGold = 23000000, 
                Item = "509#1700",
                RewardAttribute = new List<string>() {"1#1700","2#1700","3#32","4#32","5#32","6#32","7#32","8#32"}, 
                Attribute = 32, 
            });
            dic.Add(65, new EquipSlotStrength()
            {
                Id = 65, 
                NeedGold = 23500000, 
                Item = "509#1800",
                RewardAttribute = new List<string>() {"1#1800","2#1800","3#32","4#33","5#32","6#33","7#32","8#33"}, 
                Attribute = 33, 
            });
            dic.Add(66, new EquipSlotStrength()
            {
                Id = 66, 
                NeedGold = 24000000, 
                Item = "509#1900",
                RewardAttribute = new List<string>() {"1#1900","2#1900","3#33","4#33","5#33","6#33","7#33","8#33"}, 
                Attribute = 34, 
            });
            dic.Add(67, new EquipSlotStrength()
            {
                Id = 67, 
                NeedGold = 24500000, 
                Item = "509#2000",
                RewardAttribute = new List<string>() {"1#2000","2#2000","3#33","4#34","5#33","6#34","7#33","8#34"}, 
                Attribute = 35, 
            });
            dic.Add(68, new EquipSlotStrength()
            {
                Id = 68, 
                NeedGold = 25000000, 
                Item = "509#2100",
                RewardAttribute = new List<string>() {"1#2100","2#2100","3#34","4#34","5#34","6#34","7#34","8#34"}, 
                Attribute = 36, 
            });
            dic.Add(69, new EquipSlotStrength()
            {
                Id = 69, 
                NeedGold = 25500000, 
                Item = "509#2200",
                RewardAttribute = new List<string>() {"1#2200","2#2200","3#34","4#35","5#34","6#35","7#34","8#35"}, 
                Attribute = 37, 
            });
            // Id 70: Attribute 38 = 70 − 32. The Item count is 2300. All six values for keys 3 to
            // 8 are 35.
            dic.Add(70, new EquipSlotStrength()
            {
                Id = 70, 
                NeedGold = 26000000, 
                Item = "509#2300",
                RewardAttribute = new List<string>() {"1#2300","2#2300","3#35","4#35","5#35","6#35","7#35","8#35"}, 
                Attribute = 38, 
            });
            dic.Add(71, new EquipSlotStrength()
            {
                Id = 71, 
                NeedGold = 26500000, 
                Item = "509#2400",
                RewardAttribute = new List<string>() {"1#2400","2#2400","3#35","4#36","5#35","6#36","7#35","8#36"}, 
                Attribute = 39, 
            });
            dic.Add(72, new EquipSlotStrength()
            {
                Id = 72, 
                NeedGold = 27000000, 
                Item = "509#2500",
                RewardAttribute = new List<string>() {"1#2500","2#2500","3#36","4#36","5#36","6#36","7#36","8#36"}, 
                Attribute = 40, 
            });
            dic.Add(73, new EquipSlotStrength()
            {
                Id = 73, 
                NeedGold = 27500000, 
                Item = "509#2600",
                RewardAttribute = new List<string>() {"1#2600","2#2600","3#36","4#37","5#36","6#37","7#36","8#37"}, 
                Attribute = 41, 
            });
            dic.Add(74, new EquipSlotStrength()
            {
                Id = 74, 
                NeedGold = 28000000, 
                Item = "509#2700",
                RewardAttribute = new List<string>() {"1#2700","2#2700","3#37","4#37","5#37","6#37","7#37","8#37"}, 
                Attribute = 42, 
            });
            dic.Add(75, new EquipSlotStrength()
            {
                Id = 75, 
                NeedGold = 28500000, 
                Item = "509#2800",
                RewardAttribute = new List<string>() {"1#2800","2#2800","3#37","4#38","5#37","6#38","7#37","8#38"}, 
                Attribute = 43, 
            });
            dic.Add(76, new EquipSlotStrength()
            {
                Id = 76, 
                NeedGold = 29000000, 
                Item = "509#2900",
                RewardAttribute = new List<string>() {"1#2900","2#2900","3#38","4#38","5#38","6#38","7#38","8#38"}, 
                Attribute = 44, 
            });
            // The Item count reaches 3000, the last 100-per-row step. NeedGold is 29500000 and
            // Attribute is 45.
            dic.Add(77, new EquipSlotStrength()
            {
                Id = 77, 
                NeedGold = 29500000, 
                Item = "509#3000",
                RewardAttribute = new List<string>() {"1#3000","2#3000","3#38","4#39","5#38","6#39","7#38","8#39"}, 
                Attribute = 45, 
            });
            // The Item count now rises by 500 per Id through the last row: 3500 + 21 × 500 = 14000
            // at Id 99. NeedGold is 30000000.
            dic.Add(78, new EquipSlotStrength()
            {
                Id = 78, 
                NeedGold = 30000000, 
                Item = "509#3500",
                RewardAttribute = new List<string>() {"1#3500","2#3500","3#39","4#39","5#39","6#39","7#39","8#39"}, 
                Attribute = 46, 
            });
            dic.Add(79, new EquipSlotStrength()
            {
                Id = 79, 
                NeedGold = 30500000, 
                Item = "509#4000",
                RewardAttribute = new List<string>() {"1#4000","2#4000","3#39","4#40","5#39","6#40","7#39","8#40"}, 
                Attribute = 47, 
            });
            dic.Add(80, new EquipSlotStrength()
            {
                Id = 80, 
                NeedGold = 31000000, 
                Item = "509#4500",
                RewardAttribute = new List<string>() {"1#4500","2#4500","3#40","4#40","5#40","6#40","7#40","8#40"}, 
                Attribute = 48, 
            });
            // Id 81 is the last row where the lower value for keys 3 to 8 equals Id / 2. It gives
            // 40 for keys 3, 5 and 7 and 41 for keys 4, 6 and 8.
            dic.Add(81, new EquipSlotStrength()
            {
                Id = 81, 
                NeedGold = 31500000, 
                Item = "509#5000",
                RewardAttribute = new List<string>() {"1#5000","2#5000","3#40","4#41","5#40","6#41","7#40","8#41"}, 
                Attribute = 49, 
            });
            // At Id 82, keys 3 to 8 all become 50 instead of following Id / 2. The even/odd
            // pairing still holds. From here, the even-Id value rises by 10 at Ids 84, 86 and 88,
            // to 60, 70 and 80.
            dic.Add(82, new EquipSlotStrength()
            {
                Id = 82, 
                NeedGold = 32000000, 
                Item = "509#5500",
                RewardAttribute = new List<string>() {"1#5500","2#5500","3#50","4#50","5#50","6#50","7#50","8#50"}, 
                Attribute = 50, 
            });
            dic.Add(83, new EquipSlotStrength()
            {
                Id = 83, 
                NeedGold = 32500000, 
                Item = "509#6000",
                RewardAttribute = new List<string>() {"1#6000","2#6000","3#50","4#51","5#50","6#51","7#50","8#51"}, 
                Attribute = 51, 
            });
            // Id 84: all six values are 60, ten above the 50 on Ids 82 and 83. Attribute 52 = 84 −
            // 32.
            dic.Add(84, new EquipSlotStrength()
            {
                Id = 84, 
                NeedGold = 33000000, 
                Item = "509#6500",
                RewardAttribute = new List<string>() {"1#6500","2#6500","3#60","4#60","5#60","6#60","7#60","8#60"}, 
                Attribute = 52, 
            });
            dic.Add(85, new EquipSlotStrength()
            {
                Id = 85, 
                NeedGold = 33500000, 
                Item = "509#7000",
                RewardAttribute = new List<string>() {"1#7000","2#7000","3#60","4#61","5#60","6#61","7#60","8#61"}, 
                Attribute = 53, 
            });
            dic.Add(86, new EquipSlotStrength()
            {
                Id = 86, 
                NeedGold = 34000000, 
                Item = "509#7500",
                RewardAttribute = new List<string>() {"1#7500","2#7500","3#70","4#70","5#70","6#70","7#70","8#70"}, 
                Attribute = 54, 
            });
            dic.Add(87, new EquipSlotStrength()
            {
                Id = 87, 
                NeedGold = 34500000, 
                Item = "509#8000",
                RewardAttribute = new List<string>() {"1#8000","2#8000","3#70","4#71","5#70","6#71","7#70","8#71"}, 
                Attribute = 55, 
            });
            // Id 88: all six values are 80. NeedGold is 35000000 and the Item count is 8500.
            dic.Add(88, new EquipSlotStrength()
            {
                Id = 88, 
                NeedGold = 35000000, 
                Item = "509#8500",
                RewardAttribute = new List<string>() {"1#8500","2#8500","3#80","4#80","5#80","6#80","7#80","8#80"}, 
                Attribute = 56, 
            });
            dic.Add(89, new EquipSlotStrength()
            {
                Id = 89, 
                NeedGold = 35500000, 
                Item = "509#9000",
                RewardAttribute = new List<string>() {"1#9000","2#9000","3#80","4#81","5#80","6#81","7#80","8#81"}, 
                Attribute = 57, 
            });
            // Id 90 breaks the 10-step: the even-Id value rises by only 1, from 80 to 81. Ids 90
            // and 91 share the 81 base.
            dic.Add(90, new EquipSlotStrength()
            {
                Id = 90, 
                NeedGold = 36000000, 
                Item = "509#9500",
                RewardAttribute = new List<string>() {"1#9500","2#9500","3#81","4#81","5#81","6#81","7#81","8#81"}, 
                Attribute = 58, 
            });
            dic.Add(91, new EquipSlotStrength()
            {
                Id = 91, 
                NeedGold = 36500000, 
                Item = "509#10000",
                RewardAttribute = new List<string>() {"1#10000","2#10000","3#81","4#82","5#81","6#82","7#81","8#82"}, 
                Attribute = 59, 
            });
            // From Id 92 the even-Id value again rises by 10 per even Id: 91, 101, 111 and 121 at
            // Ids 92, 94, 96 and 98. Each odd Id repeats that base for keys 3, 5 and 7 and adds 1
            // for keys 4, 6 and 8.
            dic.Add(92, new EquipSlotStrength()
            {
                Id = 92, 
                NeedGold = 37000000, 
                Item = "509#10500",
                RewardAttribute = new List<string>() {"1#10500","2#10500","3#91","4#91","5#91","6#91","7#91","8#91"}, 
                Attribute = 60, 
            });
            dic.Add(93, new EquipSlotStrength()
            {
                Id = 93, 
                NeedGold = 37500000, 
                Item = "509#11000",
                RewardAttribute = new List<string>() {"1#11000","2#11000","3#91","4#92","5#91","6#92","7#91","8#92"}, 
                Attribute = 61, 
            });
            dic.Add(94, new EquipSlotStrength()
            {
                Id = 94, 
                NeedGold = 38000000, 
                Item = "509#11500",
                RewardAttribute = new List<string>() {"1#11500","2#11500","3#101","4#101","5#101","6#101","7#101","8#101"}, 
                Attribute = 62, 
            });
            dic.Add(95, new EquipSlotStrength()
            {
                Id = 95, 
                NeedGold = 38500000, 
                Item = "509#12000",
                RewardAttribute = new List<string>() {"1#12000","2#12000","3#101","4#102","5#101","6#102","7#101","8#102"}, 
                Attribute = 63, 
            });
            // Id 96: all six values are 111. Attribute 64 = 96 − 32. NeedGold is 39000000.
            dic.Add(96, new EquipSlotStrength()
            {
                Id = 96, 
                NeedGold = 39000000, 
                Item = "509#12500",
                RewardAttribute = new List<string>() {"1#12500","2#12500","3#111","4#111","5#111","6#111","7#111","8#111"}, 
                Attribute = 64, 
            });
            dic.Add(97, new EquipSlotStrength()
            {
                Id = 97, 
                NeedGold = 39500000, 
                Item = "509#13000",
                RewardAttribute = new List<string>() {"1#13000","2#13000","3#111","4#112","5#111","6#112","7#111","8#112"}, 
                Attribute = 65, 
            });
            dic.Add(98, new EquipSlotStrength()
            {
                Id = 98, 
                NeedGold = 40000000, 
                Item = "509#13500",
                RewardAttribute = new List<string>() {"1#13500","2#13500","3#121","4#121","5#121","6#121","7#121","8#121"}, 
                Attribute = 66, 
            });
            // Id 99 is the highest row: NeedGold 40500000, Item count 14000, split 121 and 122,
            // Attribute 67. No row exists above Id 99, so a lookup for Id 100 or higher finds
            // nothing in this dictionary.
            dic.Add(99, new EquipSlotStrength()
            {
                Id = 99, 
                NeedGold = 40500000, 
                Item = "509#14000",
                RewardAttribute = new List<string>() {"1#14000","2#14000","3#121","4#122","5#121","6#122","7#121","8#122"}, 
                Attribute = 67, 
            });
            // nameof gives the string "EquipSlotStrength" at compile time, so the key changes
            // along with the type name if the type is renamed. Dictionary is a reference type, so
            // classDataMap keeps this same dictionary and these same row objects, not copies.
            classDataMap.Add(nameof(EquipSlotStrength), dic);
        }
    }
}
