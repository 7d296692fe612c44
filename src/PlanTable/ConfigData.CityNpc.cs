/*
 * Builds the CityNpc table and registers it in classDataMap under "CityNpc". The table has 42
 * rows: six CityType values from 17 to 22, each with the same seven NPCs. Within each city,
 * Function runs from 1 to 7 in the same order, and the names and Coordinate strings repeat
 * unchanged from city to city. Ids are consecutive, so Id = (CityType − 17) × 7 + Function.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        public static void CityNpc()
        {
            // A capacity of 42 matches the 6 × 7 rows added below, so the dictionary never has to
            // grow during the load.
            Dictionary<int, ConfigBase> dic = new Dictionary<int, ConfigBase>(42);

            // Id rule for the first and last rows: CityType 17 with Function 1 gives 0 × 7 + 1 =
            // 1, and CityType 22 with Function 7 gives 5 × 7 + 7 = 42.
            dic.Add(1, new CityNpc(){Id = 1, CityType = 17, NpcName = "仓库管理员", Function = 1, Coordinate = "0#1"});
            dic.Add(2, new CityNpc(){Id = 2, CityType = 17, NpcName = "杂货商", Function = 2, Coordinate = "0#3"});
            dic.Add(3, new CityNpc(){Id = 3, CityType = 17, NpcName = "精炼师", Function = 3, Coordinate = "0#5"});
            dic.Add(4, new CityNpc(){Id = 4, CityType = 17, NpcName = "铁匠", Function = 4, Coordinate = "0#7"});
            // From Function 5 on, the number before # in Coordinate changes from 0 to 5 and the
            // number after it restarts at 1. Functions 1 to 4 use 0#1, 0#3, 0#5 and 0#7, and
            // Functions 5 to 7 use 5#1, 5#3 and 5#5.
            dic.Add(5, new CityNpc(){Id = 5, CityType = 17, NpcName = "鉴定师", Function = 5, Coordinate = "5#1"});
            dic.Add(6, new CityNpc(){Id = 6, CityType = 17, NpcName = "灵石匠", Function = 6, Coordinate = "5#3"});
            dic.Add(7, new CityNpc(){Id = 7, CityType = 17, NpcName = "时装师", Function = 7, Coordinate = "5#5"});
            // The block for CityType 18 starts here and repeats the previous seven rows, changing
            // only Id and CityType; changing one NPC's layout means editing all six blocks.
            dic.Add(8, new CityNpc(){Id = 8, CityType = 18, NpcName = "仓库管理员", Function = 1, Coordinate = "0#1"});
            dic.Add(9, new CityNpc(){Id = 9, CityType = 18, NpcName = "杂货商", Function = 2, Coordinate = "0#3"});
            dic.Add(10, new CityNpc(){Id = 10, CityType = 18, NpcName = "精炼师", Function = 3, Coordinate = "0#5"});
            dic.Add(11, new CityNpc(){Id = 11, CityType = 18, NpcName = "铁匠", Function = 4, Coordinate = "0#7"});
            dic.Add(12, new CityNpc(){Id = 12, CityType = 18, NpcName = "鉴定师", Function = 5, Coordinate = "5#1"});
            dic.Add(13, new CityNpc(){Id = 13, CityType = 18, NpcName = "灵石匠", Function = 6, Coordinate = "5#3"});
            dic.Add(14, new CityNpc(){Id = 14, CityType = 18, NpcName = "时装师", Function = 7, Coordinate = "5#5"});
            dic.Add(15, new CityNpc(){Id = 15, CityType = 19, NpcName = "仓库管理员", Function = 1, Coordinate = "0#1"});
            dic.Add(16, new CityNpc(){Id = 16, CityType = 19, NpcName = "杂货商", Function = 2, Coordinate = "0#3"});
            dic.Add(17, new CityNpc(){Id = 17, CityType = 19, NpcName = "精炼师", Function = 3, Coordinate = "0#5"});
            dic.Add(18, new CityNpc(){Id = 18, CityType = 19, NpcName = "铁匠", Function = 4, Coordinate = "0#7"});
            dic.Add(19, new CityNpc(){Id = 19, CityType = 19, NpcName = "鉴定师", Function = 5, Coordinate = "5#1"});
            dic.Add(20, new CityNpc(){Id = 20, CityType = 19, NpcName = "灵石匠", Function = 6, Coordinate = "5#3"});
            // Dictionary.Add throws on a repeated key, so an Id added twice stops the whole load
            // instead of overwriting the earlier row.
            dic.Add(21, new CityNpc(){Id = 21, CityType = 19, NpcName = "时装师", Function = 7, Coordinate = "5#5"});
            dic.Add(22, new CityNpc(){Id = 22, CityType = 20, NpcName = "仓库管理员", Function = 1, Coordinate = "0#1"});
            dic.Add(23, new CityNpc(){Id = 23, CityType = 20, NpcName = "杂货商", Function = 2, Coordinate = "0#3"});
            dic.Add(24, new CityNpc(){Id = 24, CityType = 20, NpcName = "精炼师", Function = 3, Coordinate = "0#5"});
            dic.Add(25, new CityNpc(){Id = 25, CityType = 20, NpcName = "铁匠", Function = 4, Coordinate = "0#7"});
            dic.Add(26, new CityNpc(){Id = 26, CityType = 20, NpcName = "鉴定师", Function = 5, Coordinate = "5#1"});
            dic.Add(27, new CityNpc(){Id = 27, CityType = 20, NpcName = "灵石匠", Function = 6, Coordinate = "5#3"});
            dic.Add(28, new CityNpc(){Id = 28, CityType = 20, NpcName = "时装师", Function = 7, Coordinate = "5#5"});
            // For CityType 21 the Id rule gives (21 − 17) × 7 + 1 = 29 for its first row.
            dic.Add(29, new CityNpc(){Id = 29, CityType = 21, NpcName = "仓库管理员", Function = 1, Coordinate = "0#1"});
            dic.Add(30, new CityNpc(){Id = 30, CityType = 21, NpcName = "杂货商", Function = 2, Coordinate = "0#3"});
            dic.Add(31, new CityNpc(){Id = 31, CityType = 21, NpcName = "精炼师", Function = 3, Coordinate = "0#5"});
            dic.Add(32, new CityNpc(){Id = 32, CityType = 21, NpcName = "铁匠", Function = 4, Coordinate = "0#7"});
            dic.Add(33, new CityNpc(){Id = 33, CityType = 21, NpcName = "鉴定师", Function = 5, Coordinate = "5#1"});
            dic.Add(34, new CityNpc(){Id = 34, CityType = 21, NpcName = "灵石匠", Function = 6, Coordinate = "5#3"});
            dic.Add(35, new CityNpc(){Id = 35, CityType = 21, NpcName = "时装师", Function = 7, Coordinate = "5#5"});
            dic.Add(36, new CityNpc(){Id = 36, CityType = 22, NpcName = "仓库管理员", Function = 1, Coordinate = "0#1"});
            dic.Add(37, new CityNpc(){Id = 37, CityType = 22, NpcName = "杂货商", Function = 2, Coordinate = "0#3"});
            dic.Add(38, new CityNpc(){Id = 38, CityType = 22, NpcName = "精炼师", Function = 3, Coordinate = "0#5"});
            dic.Add(39, new CityNpc(){Id = 39, CityType = 22, NpcName = "铁匠", Function = 4, Coordinate = "0#7"});
            dic.Add(40, new CityNpc(){Id = 40, CityType = 22, NpcName = "鉴定师", Function = 5, Coordinate = "5#1"});
            dic.Add(41, new CityNpc(){Id = 41, CityType = 22, NpcName = "灵石匠", Function = 6, Coordinate = "5#3"});
            dic.Add(42, new CityNpc(){Id = 42, CityType = 22, NpcName = "时装师", Function = 7, Coordinate = "5#5"});

            // classDataMap.Add throws if "CityNpc" is already present, so this method can run only
            // once per classDataMap instance.
            classDataMap.Add("CityNpc", dic);
        }
    }
}
