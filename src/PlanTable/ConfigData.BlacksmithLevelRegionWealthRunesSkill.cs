/*
 * Builds four static configuration tables and registers each in the shared classDataMap under a
 * string key equal to the method's own name. Each method creates a Dictionary keyed by integer id,
 * adds one object per row with every numeric field given as a string literal parsed by int.Parse
 * when the method runs, and then adds the finished dictionary to classDataMap. The methods touch
 * no state other than classDataMap, so none depends on another having run first. List-valued
 * fields hold strings made of two integers joined by '#', and they are stored as raw strings
 * without being split or checked here.
 */
using System;
using System.Collections.Generic;

namespace PlanTable
{
    internal partial class ConfigData
    {
        /// <summary>
        /// Fills the BlacksmithLevel table with sixteen tiers, where each tier's Level is five
        /// times its Id (Id 1 gives Level 5, Id 16 gives Level 80).
        /// </summary>
        public static void BlacksmithLevel()
		{
			// The initial capacity of 16 equals the number of rows added below, so the dictionary
			// never has to grow while it is filled.
			System.Collections.Generic.Dictionary<int, ConfigBase> Data = new System.Collections.Generic.Dictionary<int, ConfigBase>(16);
			// Each row's dictionary key repeats its Id, so a lookup by key returns the row
			// carrying that same Id, and Dictionary.Add throws ArgumentException if a key is
			// repeated. Every RewardAttribute list has eight "x#y" entries, and the part before
			// '#' is the same on every row: 3, 4, 5, 6, 7, 8, 15, 16.
			Data.Add(1, new BlacksmithLevel() { Id = (int.Parse("1")), Level = (int.Parse("5")), RewardAttribute = new System.Collections.Generic.List<string> { "3#2", "4#5", "5#2", "6#5", "7#2", "8#5", "15#1", "16#3", } });
			// From tier to tier the second numbers follow fixed steps: after 3, 5 and 7 it is
			// 2×Id, after 4, 6 and 8 it equals Level, after 15 it equals Id, and after 16 it is
			// 2×Id+1. For Id 2 these give 4, 10, 2 and 5.
			Data.Add(2, new BlacksmithLevel() { Id = (int.Parse("2")), Level = (int.Parse("10")), RewardAttribute = new System.Collections.Generic.List<string> { "3#4", "4#10", "5#4", "6#10", "7#4", "8#10", "15#2", "16#5", } });
			Data.Add(3, new BlacksmithLevel() { Id = (int.Parse("3")), Level = (int.Parse("15")), RewardAttribute = new System.Collections.Generic.List<string> { "3#6", "4#15", "5#6", "6#15", "7#6", "8#15", "15#3", "16#7", } });
			Data.Add(4, new BlacksmithLevel() { Id = (int.Parse("4")), Level = (int.Parse("20")), RewardAttribute = new System.Collections.Generic.List<string> { "3#8", "4#20", "5#8", "6#20", "7#8", "8#20", "15#4", "16#9", } });
			Data.Add(5, new BlacksmithLevel() { Id = (int.Parse("5")), Level = (int.Parse("25")), RewardAttribute = new System.Collections.Generic.List<string> { "3#10", "4#25", "5#10", "6#25", "7#10", "8#25", "15#5", "16#11", } });
			Data.Add(6, new BlacksmithLevel() { Id = (int.Parse("6")), Level = (int.Parse("30")), RewardAttribute = new System.Collections.Generic.List<string> { "3#12", "4#30", "5#12", "6#30", "7#12", "8#30", "15#6", "16#13", } });
			Data.Add(7, new BlacksmithLevel() { Id = (int.Parse("7")), Level = (int.Parse("35")), RewardAttribute = new System.Collections.Generic.List<string> { "3#14", "4#35", "5#14", "6#35", "7#14", "8#35", "15#7", "16#15", } });
			Data.Add(8, new BlacksmithLevel() { Id = (int.Parse("8")), Level = (int.Parse("40")), RewardAttribute = new System.Collections.Generic.List<string> { "3#16", "4#40", "5#16", "6#40", "7#16", "8#40", "15#8", "16#17", } });
			Data.Add(9, new BlacksmithLevel() { Id = (int.Parse("9")), Level = (int.Parse("45")), RewardAttribute = new System.Collections.Generic.List<string> { "3#18", "4#45", "5#18", "6#45", "7#18", "8#45", "15#9", "16#19", } });
			Data.Add(10, new BlacksmithLevel() { Id = (int.Parse("10")), Level = (int.Parse("50")), RewardAttribute = new System.Collections.Generic.List<string> { "3#20", "4#50", "5#20", "6#50", "7#20", "8#50", "15#10", "16#21", } });
			Data.Add(11, new BlacksmithLevel() { Id = (int.Parse("11")), Level = (int.Parse("55")), RewardAttribute = new System.Collections.Generic.List<string> { "3#22", "4#55", "5#22", "6#55", "7#22", "8#55", "15#11", "16#23", } });
			Data.Add(12, new BlacksmithLevel() { Id = (int.Parse("12")), Level = (int.Parse("60")), RewardAttribute = new System.Collections.Generic.List<string> { "3#24", "4#60", "5#24", "6#60", "7#24", "8#60", "15#12", "16#25", } });
			Data.Add(13, new BlacksmithLevel() { Id = (int.Parse("13")), Level = (int.Parse("65")), RewardAttribute = new System.Collections.Generic.List<string> { "3#26", "4#65", "5#26", "6#65", "7#26", "8#65", "15#13", "16#27", } });
			Data.Add(14, new BlacksmithLevel() { Id = (int.Parse("14")), Level = (int.Parse("70")), RewardAttribute = new System.Collections.Generic.List<string> { "3#28", "4#70", "5#28", "6#70", "7#28", "8#70", "15#14", "16#29", } });
			Data.Add(15, new BlacksmithLevel() { Id = (int.Parse("15")), Level = (int.Parse("75")), RewardAttribute = new System.Collections.Generic.List<string> { "3#30", "4#75", "5#30", "6#75", "7#30", "8#75", "15#15", "16#31", } });
			// This last tier follows the same steps, with Id 16 giving 32, 80, 16 and 33, which
			// matches the capacity of 16 set above.
			Data.Add(16, new BlacksmithLevel() { Id = (int.Parse("16")), Level = (int.Parse("80")), RewardAttribute = new System.Collections.Generic.List<string> { "3#32", "4#80", "5#32", "6#80", "7#32", "8#80", "15#16", "16#33", } });
			// The table is published under the literal key "BlacksmithLevel", so that string and
			// the dictionary's contents are what other code finds in classDataMap.
			classDataMap.Add("BlacksmithLevel", Data);
		}

        /// <summary>
        /// Fills the Region table with 34 rows. Each row has a Name, a Type from 1 to 5, an Image
        /// key, a Shows2 text, an Ability value and a NeedLv entry level.
        /// </summary>
        public static void Region()
		{
			// The capacity of 34 matches the number of rows below, and the ids run from 1 to 34
			// without gaps.
			System.Collections.Generic.Dictionary<int, ConfigBase> Data = new System.Collections.Generic.Dictionary<int, ConfigBase>(34);
			// Type 1 covers ids 1–13, and all of them share one Shows2 text. Ability starts at
			// 100, goes to 500 at id 2 and then rises by 500 per id up to 6000 at id 13. NeedLv
			// rises with Ability but in uneven steps (1, 7, 15, 20, 25, 27, …, 50).
			Data.Add(1, new Region() { Id = (int.Parse("1")), Name = ("新手区域"), Type = (int.Parse("1")), Image = ("map1"), Shows2 = ("该区域为公共区域，死亡后进入单人地图"), Ability = (int.Parse("100")), NeedLv = (int.Parse("1")) });
			Data.Add(2, new Region() { Id = (int.Parse("2")), Name = ("比奇省外"), Type = (int.Parse("1")), Image = ("map2"), Shows2 = ("该区域为公共区域，死亡后进入单人地图"), Ability = (int.Parse("500")), NeedLv = (int.Parse("7")) });
			Data.Add(3, new Region() { Id = (int.Parse("3")), Name = ("骷髅洞"), Type = (int.Parse("1")), Image = ("map3"), Shows2 = ("该区域为公共区域，死亡后进入单人地图"), Ability = (int.Parse("1000")), NeedLv = (int.Parse("15")) });
			Data.Add(4, new Region() { Id = (int.Parse("4")), Name = ("矿洞"), Type = (int.Parse("1")), Image = ("map4"), Shows2 = ("该区域为公共区域，死亡后进入单人地图"), Ability = (int.Parse("1500")), NeedLv = (int.Parse("20")) });
			Data.Add(5, new Region() { Id = (int.Parse("5")), Name = ("蜈蚣洞"), Type = (int.Parse("1")), Image = ("map5"), Shows2 = ("该区域为公共区域，死亡后进入单人地图"), Ability = (int.Parse("2000")), NeedLv = (int.Parse("25")) });
			Data.Add(6, new Region() { Id = (int.Parse("6")), Name = ("牛魔洞"), Type = (int.Parse("1")), Image = ("map6"), Shows2 = ("该区域为公共区域，死亡后进入单人地图"), Ability = (int.Parse("2500")), NeedLv = (int.Parse("27")) });
			Data.Add(7, new Region() { Id = (int.Parse("7")), Name = ("猪洞"), Type = (int.Parse("1")), Image = ("map7"), Shows2 = ("该区域为公共区域，死亡后进入单人地图"), Ability = (int.Parse("3000")), NeedLv = (int.Parse("30")) });
			Data.Add(8, new Region() { Id = (int.Parse("8")), Name = ("沃玛"), Type = (int.Parse("1")), Image = ("map8"), Shows2 = ("该区域为公共区域，死亡后进入单人地图"), Ability = (int.Parse("3500")), NeedLv = (int.Parse("35")) });
			Data.Add(9, new Region() { Id = (int.Parse("9")), Name = ("祖玛"), Type = (int.Parse("1")), Image = ("map9"), Shows2 = ("该区域为公共区域，死亡后进入单人地图"), Ability = (int.Parse("4000")), NeedLv = (int.Parse("37")) });
			Data.Add(10, new Region() { Id = (int.Parse("10")), Name = ("赤月"), Type = (int.Parse("1")), Image = ("map10"), Shows2 = ("该区域为公共区域，死亡后进入单人地图"), Ability = (int.Parse("4500")), NeedLv = (int.Parse("40")) });
			Data.Add(11, new Region() { Id = (int.Parse("11")), Name = ("蚂蚁洞穴"), Type = (int.Parse("1")), Image = ("map11"), Shows2 = ("该区域为公共区域，死亡后进入单人地图"), Ability = (int.Parse("5000")), NeedLv = (int.Parse("45")) });
			Data.Add(12, new Region() { Id = (int.Parse("12")), Name = ("魔龙"), Type = (int.Parse("1")), Image = ("map12"), Shows2 = ("该区域为公共区域，死亡后进入单人地图"), Ability = (int.Parse("5500")), NeedLv = (int.Parse("48")) });
			Data.Add(13, new Region() { Id = (int.Parse("13")), Name = ("火龙洞"), Type = (int.Parse("1")), Image = ("map13"), Shows2 = ("该区域为公共区域，死亡后进入单人地图"), Ability = (int.Parse("6000")), NeedLv = (int.Parse("50")) });
			// Ids 14–16 are the only rows with Type 2 or 3, and they have empty Image and Shows2
			// strings. Their Ability (2000, 5000, 5000) does not follow the rising steps of the
			// type-1 rows, and all three share NeedLv 35.
			Data.Add(14, new Region() { Id = (int.Parse("14")), Name = ("卧龙山庄"), Type = (int.Parse("2")), Image = (""), Shows2 = (""), Ability = (int.Parse("2000")), NeedLv = (int.Parse("35")) });
			Data.Add(15, new Region() { Id = (int.Parse("15")), Name = ("BOSS地图"), Type = (int.Parse("2")), Image = (""), Shows2 = (""), Ability = (int.Parse("5000")), NeedLv = (int.Parse("35")) });
			Data.Add(16, new Region() { Id = (int.Parse("16")), Name = ("势力副本"), Type = (int.Parse("3")), Image = (""), Shows2 = (""), Ability = (int.Parse("5000")), NeedLv = (int.Parse("35")) });
			// Type 4 covers ids 17–22 and uses images map14 to map19. Only ids 17 and 18 have a
			// Shows2 text, and ids 19–22 leave it empty.
			Data.Add(17, new Region() { Id = (int.Parse("17")), Name = ("新手村"), Type = (int.Parse("4")), Image = ("map14"), Shows2 = ("新手安全城市，不能PK"), Ability = (int.Parse("1")), NeedLv = (int.Parse("1")) });
			Data.Add(18, new Region() { Id = (int.Parse("18")), Name = ("比奇省"), Type = (int.Parse("4")), Image = ("map15"), Shows2 = ("安全区城市，不能PK，可以交易/任务"), Ability = (int.Parse("500")), NeedLv = (int.Parse("13")) });
			Data.Add(19, new Region() { Id = (int.Parse("19")), Name = ("盟重省"), Type = (int.Parse("4")), Image = ("map16"), Shows2 = (""), Ability = (int.Parse("1000")), NeedLv = (int.Parse("24")) });
			Data.Add(20, new Region() { Id = (int.Parse("20")), Name = ("封魔谷"), Type = (int.Parse("4")), Image = ("map17"), Shows2 = (""), Ability = (int.Parse("2000")), NeedLv = (int.Parse("31")) });
			Data.Add(21, new Region() { Id = (int.Parse("21")), Name = ("沙巴克"), Type = (int.Parse("4")), Image = ("map18"), Shows2 = (""), Ability = (int.Parse("3000")), NeedLv = (int.Parse("38")) });
			Data.Add(22, new Region() { Id = (int.Parse("22")), Name = ("魔龙城"), Type = (int.Parse("4")), Image = ("map19"), Shows2 = (""), Ability = (int.Parse("4000")), NeedLv = (int.Parse("42")) });
			// Type 5 covers ids 23–34. These rows copy the Name, Image, Ability and NeedLv of
			// type-1 ids 1–12 in the same order, so id 23+n matches id 1+n, and only Type, Shows2
			// and the name of the first row differ. A change to one of these paired rows needs the
			// same change in its partner to keep them in step.
			Data.Add(23, new Region() { Id = (int.Parse("23")), Name = ("新手图"), Type = (int.Parse("5")), Image = ("map1"), Shows2 = ("该区域为单人地图，死亡后回到主城"), Ability = (int.Parse("100")), NeedLv = (int.Parse("1")) });
			Data.Add(24, new Region() { Id = (int.Parse("24")), Name = ("比奇省外"), Type = (int.Parse("5")), Image = ("map2"), Shows2 = ("该区域为单人地图，死亡后回到主城"), Ability = (int.Parse("500")), NeedLv = (int.Parse("7")) });
			Data.Add(25, new Region() { Id = (int.Parse("25")), Name = ("骷髅洞"), Type = (int.Parse("5")), Image = ("map3"), Shows2 = ("该区域为单人地图，死亡后回到主城"), Ability = (int.Parse("1000")), NeedLv = (int.Parse("15")) });
			Data.Add(26, new Region() { Id = (int.Parse("26")), Name = ("矿洞"), Type = (int.Parse("5")), Image = ("map4"), Shows2 = ("该区域为单人地图，死亡后回到主城"), Ability = (int.Parse("1500")), NeedLv = (int.Parse("20")) });
			Data.Add(27, new Region() { Id = (int.Parse("27")), Name = ("蜈蚣洞"), Type = (int.Parse("5")), Image = ("map5"), Shows2 = ("该区域为单人地图，死亡后回到主城"), Ability = (int.Parse("2000")), NeedLv = (int.Parse("25")) });
			Data.Add(28, new Region() { Id = (int.Parse("28")), Name = ("牛魔洞"), Type = (int.Parse("5")), Image = ("map6"), Shows2 = ("该区域为单人地图，死亡后回到主城"), Ability = (int.Parse("2500")), NeedLv = (int.Parse("27")) });
			Data.Add(29, new Region() { Id = (int.Parse("29")), Name = ("猪洞"), Type = (int.Parse("5")), Image = ("map7"), Shows2 = ("该区域为单人地图，死亡后回到主城"), Ability = (int.Parse("3000")), NeedLv = (int.Parse("30")) });
			Data.Add(30, new Region() { Id = (int.Parse("30")), Name = ("沃玛"), Type = (int.Parse("5")), Image = ("map8"), Shows2 = ("该区域为单人地图，死亡后回到主城"), Ability = (int.Parse("3500")), NeedLv = (int.Parse("35")) });
			Data.Add(31, new Region() { Id = (int.Parse("31")), Name = ("祖玛"), Type = (int.Parse("5")), Image = ("map9"), Shows2 = ("该区域为单人地图，死亡后回到主城"), Ability = (int.Parse("4000")), NeedLv = (int.Parse("37")) });
			Data.Add(32, new Region() { Id = (int.Parse("32")), Name = ("赤月"), Type = (int.Parse("5")), Image = ("map10"), Shows2 = ("该区域为单人地图，死亡后回到主城"), Ability = (int.Parse("4500")), NeedLv = (int.Parse("40")) });
			Data.Add(33, new Region() { Id = (int.Parse("33")), Name = ("蚂蚁洞穴"), Type = (int.Parse("5")), Image = ("map11"), Shows2 = ("该区域为单人地图，死亡后回到主城"), Ability = (int.Parse("5000")), NeedLv = (int.Parse("45")) });
			Data.Add(34, new Region() { Id = (int.Parse("34")), Name = ("魔龙"), Type = (int.Parse("5")), Image = ("map12"), Shows2 = ("该区域为单人地图，死亡后回到主城"), Ability = (int.Parse("5500")), NeedLv = (int.Parse("48")) });
			// The table is published under the key "Region"; rows are not grouped by Type here, so
			// code reading it has to filter on Type itself.
			classDataMap.Add("Region", Data);
		}

        /// <summary>
        /// Fills the Wealth table with nine tiers, each unlocked at its Needlevel and granting a
        /// four-entry Reward list.
        /// </summary>
        public static void Wealth()
		{
			// The capacity of 9 matches the nine rows below.
			System.Collections.Generic.Dictionary<int, ConfigBase> Data = new System.Collections.Generic.Dictionary<int, ConfigBase>(9);
			// Needlevel rises by 10 from the first tier to the second and by 5 after that,
			// reaching 65 at Id 9. In every tier the first three Reward entries begin with 1, 477
			// and 509, and their second numbers only grow from tier to tier (2500 up to 60000
			// after 1).
			Data.Add(1, new Wealth() { Id = (int.Parse("1")), Needlevel = (int.Parse("20")), Reward = new System.Collections.Generic.List<string> { "1#2500", "477#1", "509#20", "514#2", } });
			Data.Add(2, new Wealth() { Id = (int.Parse("2")), Needlevel = (int.Parse("30")), Reward = new System.Collections.Generic.List<string> { "1#5500", "477#2", "509#30", "514#3", } });
			Data.Add(3, new Wealth() { Id = (int.Parse("3")), Needlevel = (int.Parse("35")), Reward = new System.Collections.Generic.List<string> { "1#12000", "477#5", "509#50", "514#5", } });
			// The fourth entry's first number changes every three tiers (514 for Ids 1–3, 515 for
			// 4–6, 516 for 7–9), while its second number restarts at 2, 3 and 5 within each group,
			// so it does not rise steadily.
			Data.Add(4, new Wealth() { Id = (int.Parse("4")), Needlevel = (int.Parse("40")), Reward = new System.Collections.Generic.List<string> { "1#20000", "477#10", "509#100", "515#2", } });
			Data.Add(5, new Wealth() { Id = (int.Parse("5")), Needlevel = (int.Parse("45")), Reward = new System.Collections.Generic.List<string> { "1#25000", "477#15", "509#200", "515#3", } });
			Data.Add(6, new Wealth() { Id = (int.Parse("6")), Needlevel = (int.Parse("50")), Reward = new System.Collections.Generic.List<string> { "1#30000", "477#20", "509#300", "515#5", } });
			Data.Add(7, new Wealth() { Id = (int.Parse("7")), Needlevel = (int.Parse("55")), Reward = new System.Collections.Generic.List<string> { "1#45000", "477#30", "509#400", "516#2", } });
			Data.Add(8, new Wealth() { Id = (int.Parse("8")), Needlevel = (int.Parse("60")), Reward = new System.Collections.Generic.List<string> { "1#50000", "477#50", "509#500", "516#3", } });
			Data.Add(9, new Wealth() { Id = (int.Parse("9")), Needlevel = (int.Parse("65")), Reward = new System.Collections.Generic.List<string> { "1#60000", "477#80", "509#600", "516#5", } });
			// The table is published under the key "Wealth". Rows are stored by Id rather than by
			// Needlevel, so finding the tiers a given level qualifies for means comparing each
			// row's Needlevel.
			classDataMap.Add("Wealth", Data);
		}

        /// <summary>
        /// Fills the RunesSkill table with twelve rows in three Type groups of four. Within each
        /// group, Rulevel doubles from 18 to 36, 72 and 144.
        /// </summary>
        public static void RunesSkill()
		{
			// The capacity of 12 matches the twelve rows below.
			System.Collections.Generic.Dictionary<int, ConfigBase> Data = new System.Collections.Generic.Dictionary<int, ConfigBase>(12);
			// Each row carries a name in SkillUnlock, a description in SkillTxt, an Icon key of
			// the form "11 (n)" where n equals the row's Id, and an Attribute list holding a
			// single "x#y" entry.
			Data.Add(1, new RunesSkill() { Id = (int.Parse("1")), Type = (int.Parse("1")), Rulevel = (int.Parse("18")), SkillUnlock = ("战斗狂想"), SkillTxt = ("由于你对战斗的执念狂热，你的攻击得到大幅度提升。"), Icon = ("11 (1)"), Attribute = new System.Collections.Generic.List<string> { "4#50", } });
			Data.Add(2, new RunesSkill() { Id = (int.Parse("2")), Type = (int.Parse("1")), Rulevel = (int.Parse("36")), SkillUnlock = ("直击战场"), SkillTxt = ("随着你对灵石的理解，你拥有更强的暴击伤害。"), Icon = ("11 (2)"), Attribute = new System.Collections.Generic.List<string> { "16#30", } });
			Data.Add(3, new RunesSkill() { Id = (int.Parse("3")), Type = (int.Parse("1")), Rulevel = (int.Parse("72")), SkillUnlock = ("老兵伤痕"), SkillTxt = ("你不断的领悟，顿悟，战士炙热的血液流淌全身，生命值大幅度提高。"), Icon = ("11 (3)"), Attribute = new System.Collections.Generic.List<string> { "1#1000", } });
			Data.Add(4, new RunesSkill() { Id = (int.Parse("4")), Type = (int.Parse("1")), Rulevel = (int.Parse("144")), SkillUnlock = ("盾牌列阵"), SkillTxt = ("心中有盾，无需盾，你的防御方式让你拥有比常人更高的防御能力。"), Icon = ("11 (4)"), Attribute = new System.Collections.Generic.List<string> { "9#30", } });
			// Type 2 takes Ids 5–8, so Id = 4×(Type−1) + position in group. For example, the third
			// Type 2 row is Id 4×1+3 = 7, with Rulevel 72.
			Data.Add(5, new RunesSkill() { Id = (int.Parse("5")), Type = (int.Parse("2")), Rulevel = (int.Parse("18")), SkillUnlock = ("至强魔力"), SkillTxt = ("你拥有比别人更快的魔力恢复速度，让你拥有源源不断的魔法。"), Icon = ("11 (5)"), Attribute = new System.Collections.Generic.List<string> { "23#20", } });
			Data.Add(6, new RunesSkill() { Id = (int.Parse("6")), Type = (int.Parse("2")), Rulevel = (int.Parse("36")), SkillUnlock = ("感电魔法"), SkillTxt = ("你对闪电的掌控，已经让你能够面对更强大的敌人，法攻得到了提升。"), Icon = ("11 (6)"), Attribute = new System.Collections.Generic.List<string> { "6#60", } });
			Data.Add(7, new RunesSkill() { Id = (int.Parse("7")), Type = (int.Parse("2")), Rulevel = (int.Parse("72")), SkillUnlock = ("统御之力"), SkillTxt = ("好的魔法师能够带领一个势力走向巅峰，因为它拥有更强的经验获取。"), Icon = ("11 (7)"), Attribute = new System.Collections.Generic.List<string> { "17#20", } });
			Data.Add(8, new RunesSkill() { Id = (int.Parse("8")), Type = (int.Parse("2")), Rulevel = (int.Parse("144")), SkillUnlock = ("魔法护甲"), SkillTxt = ("用魔法才能打败魔法，一名优秀的魔法师，拥有更高的魔防。"), Icon = ("11 (8)"), Attribute = new System.Collections.Generic.List<string> { "11#40", } });
			// Type 3 takes Ids 9–12. Ids 9 and 12 both use 22 before '#' (with 15 and 50 after
			// it), the only place in this table where two rows share that first number.
			Data.Add(9, new RunesSkill() { Id = (int.Parse("9")), Type = (int.Parse("3")), Rulevel = (int.Parse("18")), SkillUnlock = ("天尊之威"), SkillTxt = ("对于道术的掌控，让你拥有比常人更高的生命回复速度。"), Icon = ("11 (9)"), Attribute = new System.Collections.Generic.List<string> { "22#15", } });
			Data.Add(10, new RunesSkill() { Id = (int.Parse("10")), Type = (int.Parse("3")), Rulevel = (int.Parse("36")), SkillUnlock = ("刺钉毒打"), SkillTxt = ("你的道术得到更高的提升，对玩家造成的伤害会更高。"), Icon = ("11 (10)"), Attribute = new System.Collections.Generic.List<string> { "13#15", } });
			Data.Add(11, new RunesSkill() { Id = (int.Parse("11")), Type = (int.Parse("3")), Rulevel = (int.Parse("72")), SkillUnlock = ("以心为盾"), SkillTxt = ("最好的防御是来自于对伤害的抵抗，这是最高明的防御手段。"), Icon = ("11 (11)"), Attribute = new System.Collections.Generic.List<string> { "14#15", } });
			Data.Add(12, new RunesSkill() { Id = (int.Parse("12")), Type = (int.Parse("3")), Rulevel = (int.Parse("144")), SkillUnlock = ("不灭之力"), SkillTxt = ("随着你对灵石的收集，你的能力愈发突出，拥有极高的生命恢复。"), Icon = ("11 (12)"), Attribute = new System.Collections.Generic.List<string> { "22#50", } });
			// The table is published under the key "RunesSkill". A row is picked by Type and a
			// reached Rulevel only by scanning the values, because the dictionary is keyed by Id
			// alone.
			classDataMap.Add("RunesSkill", Data);
		}
    }
}
