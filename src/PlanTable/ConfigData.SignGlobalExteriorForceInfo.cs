/*
 * Builds fixed configuration tables in code rather than loading them from a file. Each of the four
 * static methods fills a Dictionary<int, ConfigBase> whose keys match each entry's Id, then
 * registers it in the shared classDataMap under the type's name ("Sign", "Global", "Exterior",
 * "ForceInfo"). Callers look up a table by that string key and an entry by its Id. Several fields
 * are strings of '#'-separated parts that the code here stores without parsing.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        public static void Sign()
        {
            // The capacity of 28 matches the 28 entries added below, so the dictionary never has
            // to grow while it is filled. If rows are added, raise the number to keep that true.
            Dictionary<int, ConfigBase> l_Dictionary = new Dictionary<int, ConfigBase>(28);

            // Keys run 1 to 28 and each equals the entry's Id. Dictionary.Add throws on a repeated
            // key, so ids must stay unique. Reward values may repeat, as ids 15 and 25 both hold
            // "518#3".
            l_Dictionary.Add(1,new Sign(){Id = 1,Reward = "472#5"});
            l_Dictionary.Add(2,new Sign(){Id = 2,Reward = "491#5"});
            l_Dictionary.Add(3,new Sign(){Id = 3,Reward = "999#20000"});
            l_Dictionary.Add(4,new Sign(){Id = 4,Reward = "492#5"});
            l_Dictionary.Add(5,new Sign(){Id = 5,Reward = "499#5"});
            l_Dictionary.Add(6,new Sign(){Id = 6,Reward = "509#5"});
            l_Dictionary.Add(7,new Sign(){Id = 7,Reward = "519#5"});
            l_Dictionary.Add(8,new Sign(){Id = 8,Reward = "512#5"});
            l_Dictionary.Add(9,new Sign(){Id = 9,Reward = "513#5"});
            l_Dictionary.Add(10,new Sign(){Id = 10,Reward = "514#5"});
            l_Dictionary.Add(11,new Sign(){Id = 11,Reward = "500#3"});
            l_Dictionary.Add(12,new Sign(){Id = 12,Reward = "509#7"});
            l_Dictionary.Add(13,new Sign(){Id = 13,Reward = "491#7"});
            l_Dictionary.Add(14,new Sign(){Id = 14,Reward = "515#3"});
            l_Dictionary.Add(15,new Sign(){Id = 15,Reward = "518#3"});
            l_Dictionary.Add(16,new Sign(){Id = 16,Reward = "999#50000"});
            l_Dictionary.Add(17,new Sign(){Id = 17,Reward = "499#10"});
            l_Dictionary.Add(18,new Sign(){Id = 18,Reward = "509#10"});
            l_Dictionary.Add(19,new Sign(){Id = 19,Reward = "519#7"});
            l_Dictionary.Add(20,new Sign(){Id = 20,Reward = "512#7"});
            l_Dictionary.Add(21,new Sign(){Id = 21,Reward = "500#10"});
            l_Dictionary.Add(22,new Sign(){Id = 22,Reward = "513#7"});
            l_Dictionary.Add(23,new Sign(){Id = 23,Reward = "514#7"});
            l_Dictionary.Add(24,new Sign(){Id = 24,Reward = "520#1"});
            l_Dictionary.Add(25,new Sign(){Id = 25,Reward = "518#3"});
            l_Dictionary.Add(26,new Sign(){Id = 26,Reward = "509#15"});
            l_Dictionary.Add(27,new Sign(){Id = 27,Reward = "501#1"});
            l_Dictionary.Add(28,new Sign(){Id = 28,Reward = "480#1"});

            // The table is stored only after every row has been added, so classDataMap never holds
            // a partly filled Sign table.
            classDataMap.Add("Sign", l_Dictionary);

        }

        public static void Global()
        {
            // Global is a single-row table, reached by Id 1.
            Dictionary<int, ConfigBase> l_Dictionary = new Dictionary<int, ConfigBase>(1);

            // The item fields (FrameItem, WingItem1, Resurrection, EquipSlotMaterial) are plain
            // ints. The Need fields are '#'-separated strings: LotterGoodNeed has four parts and
            // LotterNeed has two.
            l_Dictionary.Add(1,new Global(){Id = 1,RefineNeed = "511#1",AppraisalNeed = "519#1",FrameItem = 492,WingItem1 = 512,Resurrection = 545,EquipSlotMaterial = 431,LotterGoodNeed = "200000#1950000#200#1880",LotterNeed = "429#434"});

            classDataMap.Add("Global", l_Dictionary);

        }

        public static void Exterior()
        {
            // The capacity of 12 matches the twelve rows below.
            Dictionary<int, ConfigBase> l_Dictionary = new Dictionary<int, ConfigBase>(12);

            // Rows 1–6 use Type1 = 1 and their third attribute string starts with 15. Rows 7–12
            // use Type1 = 3 and start with 16. Within each group, the first two attributes rise by
            // 50 from 100 to 350, and the third rises by 1 from 4 to 9.
            l_Dictionary.Add(1,new Exterior(){Id = 1,Type1 = 1,Name = "生机盎然",Attribute1 = new List<string>(){"1#100","2#100","15#4"},Effects = "5边框"});
            l_Dictionary.Add(2,new Exterior(){Id = 2,Type1 = 1,Name = "蓝泽润和",Attribute1 = new List<string>(){"1#150","2#150","15#5"},Effects = "6边框"});
            l_Dictionary.Add(3,new Exterior(){Id = 3,Type1 = 1,Name = "精英玩家",Attribute1 = new List<string>(){"1#200","2#200","15#6"},Effects = "2边框"});
            l_Dictionary.Add(4,new Exterior(){Id = 4,Type1 = 1,Name = "璀璨黄金",Attribute1 = new List<string>(){"1#250","2#250","15#7"},Effects = "1边框"});
            l_Dictionary.Add(5,new Exterior(){Id = 5,Type1 = 1,Name = "嗜血狂暴",Attribute1 = new List<string>(){"1#300","2#300","15#8"},Effects = "3边框"});
            l_Dictionary.Add(6,new Exterior(){Id = 6,Type1 = 1,Name = "紫魔邪典",Attribute1 = new List<string>(){"1#350","2#350","15#9"},Effects = "4边框"});
            // Effects is free text, and its digit does not follow the Id order. For example, Id 7
            // holds "2翅膀" and Id 11 holds "1翅膀".
            l_Dictionary.Add(7,new Exterior(){Id = 7,Type1 = 3,Name = "极光闪灵",Attribute1 = new List<string>(){"1#100","2#100","16#4"},Effects = "2翅膀"});
            l_Dictionary.Add(8,new Exterior(){Id = 8,Type1 = 3,Name = "炽蝶粉翼",Attribute1 = new List<string>(){"1#150","2#150","16#5"},Effects = "4翅膀"});
            l_Dictionary.Add(9,new Exterior(){Id = 9,Type1 = 3,Name = "毒王魔翼",Attribute1 = new List<string>(){"1#200","2#200","16#6"},Effects = "5翅膀"});
            l_Dictionary.Add(10,new Exterior(){Id = 10,Type1 = 3,Name = "至尊魔翼",Attribute1 = new List<string>(){"1#250","2#250","16#7"},Effects = "3翅膀"});
            l_Dictionary.Add(11,new Exterior(){Id = 11,Type1 = 3,Name = "冰火双灵",Attribute1 = new List<string>(){"1#300","2#300","16#8"},Effects = "1翅膀"});
            l_Dictionary.Add(12,new Exterior(){Id = 12,Type1 = 3,Name = "深空幻想",Attribute1 = new List<string>(){"1#350","2#350","16#9"},Effects = "6翅膀"});

            classDataMap.Add("Exterior", l_Dictionary);

        }

        public static void ForceInfo()
        {
            // The capacity of 10 matches the ten rows below.
            Dictionary<int, ConfigBase> l_Dictionary = new Dictionary<int, ConfigBase>(10);

            // XY holds two signed integers joined by '#', such as "-9#-200". Icon is stored as a
            // string even though every value is numeric.
            l_Dictionary.Add(1,new ForceInfo(){Id = 1,Name = "银杏村",XY = "-9#-200",Icon = "65",Member = 3000,NeedLevel = 10,Desc = "新手所在的区域,专属地图为安全区域。"});
            // Across rows 1–8, NeedLevel rises in steps of 5 or 10 (10, 20, 25, … 50) while Member
            // falls from 3000 to 100.
            l_Dictionary.Add(2,new ForceInfo(){Id = 2,Name = "比奇省",XY = "24#-36",Icon = "64",Member = 2000,NeedLevel = 20,Desc = "传奇大陆的中心地带，拥有最多的专属地图选择，也是众多勇士抢夺的热点区域。"});
            l_Dictionary.Add(3,new ForceInfo(){Id = 3,Name = "毒蛇山谷",XY = "156#136",Icon = "62",Member = 1500,NeedLevel = 25,Desc = "毒蛇山谷怪物掉落不高，但是经验非常高，开个经验buff，升级非常快。"});
            l_Dictionary.Add(4,new ForceInfo(){Id = 4,Name = "白日门",XY = "-91#80",Icon = "61",Member = 1000,NeedLevel = 30,Desc = "白日门是经过赤月峡谷的必经之地，怪物强力，掉落稀有装备，但是经验偏低。"});
            l_Dictionary.Add(5,new ForceInfo(){Id = 5,Name = "封魔谷",XY = "-282#-103",Icon = "63",Member = 800,NeedLevel = 35,Desc = "封魔谷的矿区，是掉落技能书的好地方，尸王殿也是抢夺的热门区域。"});
            l_Dictionary.Add(6,new ForceInfo(){Id = 6,Name = "盟重土城",XY = "-23#359",Icon = "59",Member = 600,NeedLevel = 40,Desc = "盟重土城拥有更高的稀有物品掉率概率，极品出现的概率也更高，美中不足是很难掉落高等级装备。"});
            l_Dictionary.Add(7,new ForceInfo(){Id = 7,Name = "苍月岛",XY = "-219#372",Icon = "58",Member = 400,NeedLevel = 45,Desc = "一个孤立的小岛，很难与外界联系(无法被外界抢夺地盘)，也很难参与乱世纷争，区域偶尔有稀有怪物出现。"});
            l_Dictionary.Add(8,new ForceInfo(){Id = 8,Name = "沙巴克",XY = "165#369",Icon = "60",Member = 100,NeedLevel = 50,Desc = "兵家必争之地，这里虽然物资匮乏，但是拥有天然的精粹及低级的极品装备（可分解精粹），能够大幅度提升武士的战斗力"});
            // Rows 8–10 share NeedLevel 50 and Member 100, so those two fields alone do not tell
            // these rows apart; only Id does.
            l_Dictionary.Add(9,new ForceInfo(){Id = 9,Name = "幻境",XY = "-164#-345",Icon = "66",Member = 100,NeedLevel = 50,Desc = "幻境拥有传奇大陆最强力的怪物，与此带来的收益是更高的经验获取（但是极品装备却很少）"});
            l_Dictionary.Add(10,new ForceInfo(){Id = 10,Name = "魔龙城寨",XY = "233#-212",Icon = "67",Member = 100,NeedLevel = 50,Desc = "魔龙城拥有很多稀有怪物，可以掉落极其珍贵的宝物，有概率掉落稀有的极品装备。"});

            // This call registers the table under "ForceInfo", the same name as the method and the
            // entry type.
            classDataMap.Add("ForceInfo", l_Dictionary);

        }
    }
}
