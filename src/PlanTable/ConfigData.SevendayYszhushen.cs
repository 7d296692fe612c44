/*
 * Builds fixed configuration tables for two record types and registers each one in the shared
 * classDataMap under the type's name, so a lookup goes first by name and then by Id. Each method
 * creates a new dictionary, fills it with literal records whose Id matches their key, and then
 * adds that dictionary to the map.
 */
namespace PlanTable
{
    partial class ConfigData
    {
        public static void Sevenday()
        {
            // The capacity of 7 matches the seven records added below. Each Reward entry is two
            // numbers joined by '#', for example "519#10".
            System.Collections.Generic.Dictionary<int, ConfigBase> dic = new System.Collections.Generic.Dictionary<int, ConfigBase>(7);
            dic.Add(1,new Sevenday(){Id = 1, Reward = new System.Collections.Generic.List<string>(){"473#2","519#10","546#20","491#10"}});
            dic.Add(2,new Sevenday(){Id = 2, Reward = new System.Collections.Generic.List<string>(){"431#1","512#10","499#20","509#30"}});
            dic.Add(3,new Sevenday(){Id = 3, Reward = new System.Collections.Generic.List<string>(){"174#1","486#20","546#30","474#2"}});
            dic.Add(4,new Sevenday(){Id = 4, Reward = new System.Collections.Generic.List<string>(){"477#1","550#5","499#30","509#50"}});
            dic.Add(5,new Sevenday(){Id = 5, Reward = new System.Collections.Generic.List<string>(){"500#10","477#2","546#50","512#20"}});
            dic.Add(6,new Sevenday(){Id = 6, Reward = new System.Collections.Generic.List<string>(){"515#10","477#3","547#30","509#100"}});
            dic.Add(7,new Sevenday(){Id = 7, Reward = new System.Collections.Generic.List<string>(){"513#2","551#2","547#70","512#30"}});
            // The table is registered only after all seven records are added, so the map receives
            // a complete table.
            classDataMap.Add("Sevenday", dic);
        }
        public static void Yszhushen()
        {
            System.Collections.Generic.Dictionary<int, ConfigBase> dic = new System.Collections.Generic.Dictionary<int, ConfigBase>(4);
            // Dictionary.Add throws on a repeated key, so each Id added here must be unique.
            dic.Add(1,new Yszhushen(){Id = 1, NeedItem = 514});
            dic.Add(2,new Yszhushen(){Id = 2, NeedItem = 515});
            dic.Add(3,new Yszhushen(){Id = 3, NeedItem = 516});
            dic.Add(4,new Yszhushen(){Id = 4, NeedItem = 517});
            // Callers find this table by the exact string "Yszhushen", the same way the Sevenday
            // table is keyed.
            classDataMap.Add("Yszhushen", dic);
        }
    }
}
