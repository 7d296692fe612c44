/*
 * Builds two lookup tables in memory and stores each one in the shared classDataMap. Each table is
 * a dictionary from an integer Id to a ConfigBase row. Lianshen builds 81 stage rows and Retrieve
 * builds six rows. Each method creates a dictionary sized to its row count and adds every row
 * under the same number it sets as that row's Id. It then stores the finished dictionary under a
 * string key that matches the row type. The two methods share nothing except classDataMap, so code
 * that reads the "Lianshen" or "Retrieve" entry depends on the matching method having run first.
 */
using System.Collections.Generic;
namespace PlanTable
{
	partial class ConfigData
	{
		/// <summary>
		/// Builds the 81-row stage table. Every stat except Consume and Critical follows from the
		/// Id: Hp and MP equal 2 × Id, and Attack, Magic, Taoist, Defense and MaDef equal Id. For
		/// example, Id 37 has Hp 74 and Attack 37. Consume rises strictly from 100 at Id 1 to
		/// 80000000 at Id 81. Code that compares stages can therefore treat a higher Id as both
		/// costlier and stronger.
		/// </summary>
		public static void Lianshen()
		{
			// The capacity of 81 equals the number of Add calls below, so the dictionary never
			// needs to grow while it is filled. If rows are added or removed, change this number
			// too. Dictionary.Add throws on a repeated key, so every row must have its own key.
			Dictionary<int, ConfigBase> dic = new Dictionary<int, ConfigBase>(81);
			// Each key matches the Id set inside its row, so a lookup by key and a read of the
			// row's Id give the same number. Keep the two equal when editing a row. The rows come
			// in groups of four that share a stage prefix: the first row's name ends in 期, and the
			// next three end in 一阶, 二阶 and 三阶.
			dic.Add(1, new Lianshen() {Id = 1, Consume = 100, Name = "筑基期", Hp = 2, MP = 2, Attack = 1, Magic = 1, Taoist = 1, Defense = 1, MaDef = 1, Critical = 0});
			dic.Add(2, new Lianshen() {Id = 2, Consume = 200, Name = "筑基一阶", Hp = 4, MP = 4, Attack = 2, Magic = 2, Taoist = 2, Defense = 2, MaDef = 2, Critical = 0});
			dic.Add(3, new Lianshen() {Id = 3, Consume = 300, Name = "筑基二阶", Hp = 6, MP = 6, Attack = 3, Magic = 3, Taoist = 3, Defense = 3, MaDef = 3, Critical = 0});
			dic.Add(4, new Lianshen() {Id = 4, Consume = 450, Name = "筑基三阶", Hp = 8, MP = 8, Attack = 4, Magic = 4, Taoist = 4, Defense = 4, MaDef = 4, Critical = 0});
			// This row and Ids 6 to 8 reuse the names of Ids 1 to 4, so Name does not identify a
			// row uniquely. Code must look rows up by Id, because a lookup by name would match two
			// rows.
			dic.Add(5, new Lianshen() {Id = 5, Consume = 600, Name = "筑基期", Hp = 10, MP = 10, Attack = 5, Magic = 5, Taoist = 5, Defense = 5, MaDef = 5, Critical = 1});
			dic.Add(6, new Lianshen() {Id = 6, Consume = 900, Name = "筑基一阶", Hp = 12, MP = 12, Attack = 6, Magic = 6, Taoist = 6, Defense = 6, MaDef = 6, Critical = 1});
			dic.Add(7, new Lianshen() {Id = 7, Consume = 1200, Name = "筑基二阶", Hp = 14, MP = 14, Attack = 7, Magic = 7, Taoist = 7, Defense = 7, MaDef = 7, Critical = 1});
			dic.Add(8, new Lianshen() {Id = 8, Consume = 1800, Name = "筑基三阶", Hp = 16, MP = 16, Attack = 8, Magic = 8, Taoist = 8, Defense = 8, MaDef = 8, Critical = 1});
			// Critical goes up by one at the start of each group of four, so for Ids 1 to 72 it
			// equals (Id − 1) / 4 in integer division. For example, Id 9 gives 8 / 4 = 2, and Id
			// 72 gives 71 / 4 = 17.
			dic.Add(9, new Lianshen() {Id = 9, Consume = 3000, Name = "结丹期", Hp = 18, MP = 18, Attack = 9, Magic = 9, Taoist = 9, Defense = 9, MaDef = 9, Critical = 2});
			dic.Add(10, new Lianshen() {Id = 10, Consume = 6000, Name = "结丹一阶", Hp = 20, MP = 20, Attack = 10, Magic = 10, Taoist = 10, Defense = 10, MaDef = 10, Critical = 2});
			dic.Add(11, new Lianshen() {Id = 11, Consume = 9000, Name = "结丹二阶", Hp = 22, MP = 22, Attack = 11, Magic = 11, Taoist = 11, Defense = 11, MaDef = 11, Critical = 2});
			dic.Add(12, new Lianshen() {Id = 12, Consume = 12000, Name = "结丹三阶", Hp = 24, MP = 24, Attack = 12, Magic = 12, Taoist = 12, Defense = 12, MaDef = 12, Critical = 2});
			dic.Add(13, new Lianshen() {Id = 13, Consume = 16000, Name = "开光期", Hp = 26, MP = 26, Attack = 13, Magic = 13, Taoist = 13, Defense = 13, MaDef = 13, Critical = 3});
			dic.Add(14, new Lianshen() {Id = 14, Consume = 20000, Name = "开光一阶", Hp = 28, MP = 28, Attack = 14, Magic = 14, Taoist = 14, Defense = 14, MaDef = 14, Critical = 3});
			dic.Add(15, new Lianshen() {Id = 15, Consume = 24000, Name = "开光二阶", Hp = 30, MP = 30, Attack = 15, Magic = 15, Taoist = 15, Defense = 15, MaDef = 15, Critical = 3});
			dic.Add(16, new Lianshen() {Id = 16, Consume = 28000, Name = "开光三阶", Hp = 32, MP = 32, Attack = 16, Magic = 16, Taoist = 16, Defense = 16, MaDef = 16, Critical = 3});
			dic.Add(17, new Lianshen() {Id = 17, Consume = 35000, Name = "融合期", Hp = 34, MP = 34, Attack = 17, Magic = 17, Taoist = 17, Defense = 17, MaDef = 17, Critical = 4});
			dic.Add(18, new Lianshen() {Id = 18, Consume = 42000, Name = "融合一阶", Hp = 36, MP = 36, Attack = 18, Magic = 18, Taoist = 18, Defense = 18, MaDef = 18, Critical = 4});
			dic.Add(19, new Lianshen() {Id = 19, Consume = 49000, Name = "融合二阶", Hp = 38, MP = 38, Attack = 19, Magic = 19, Taoist = 19, Defense = 19, MaDef = 19, Critical = 4});
			dic.Add(20, new Lianshen() {Id = 20, Consume = 56000, Name = "融合三阶", Hp = 40, MP = 40, Attack = 20, Magic = 20, Taoist = 20, Defense = 20, MaDef = 20, Critical = 4});
			dic.Add(21, new Lianshen() {Id = 21, Consume = 65000, Name = "内丹期", Hp = 42, MP = 42, Attack = 21, Magic = 21, Taoist = 21, Defense = 21, MaDef = 21, Critical = 5});
			dic.Add(22, new Lianshen() {Id = 22, Consume = 74000, Name = "内丹一阶", Hp = 44, MP = 44, Attack = 22, Magic = 22, Taoist = 22, Defense = 22, MaDef = 22, Critical = 5});
			dic.Add(23, new Lianshen() {Id = 23, Consume = 83000, Name = "内丹二阶", Hp = 46, MP = 46, Attack = 23, Magic = 23, Taoist = 23, Defense = 23, MaDef = 23, Critical = 5});
			dic.Add(24, new Lianshen() {Id = 24, Consume = 92000, Name = "内丹三阶", Hp = 48, MP = 48, Attack = 24, Magic = 24, Taoist = 24, Defense = 24, MaDef = 24, Critical = 5});
			dic.Add(25, new Lianshen() {Id = 25, Consume = 100000, Name = "元婴期", Hp = 50, MP = 50, Attack = 25, Magic = 25, Taoist = 25, Defense = 25, MaDef = 25, Critical = 6});
			dic.Add(26, new Lianshen() {Id = 26, Consume = 108000, Name = "元婴一阶", Hp = 52, MP = 52, Attack = 26, Magic = 26, Taoist = 26, Defense = 26, MaDef = 26, Critical = 6});
			dic.Add(27, new Lianshen() {Id = 27, Consume = 116000, Name = "元婴二阶", Hp = 54, MP = 54, Attack = 27, Magic = 27, Taoist = 27, Defense = 27, MaDef = 27, Critical = 6});
			dic.Add(28, new Lianshen() {Id = 28, Consume = 124000, Name = "元婴三阶", Hp = 56, MP = 56, Attack = 28, Magic = 28, Taoist = 28, Defense = 28, MaDef = 28, Critical = 6});
			// Inside most groups, Consume grows by a fixed step. Here it goes 130000, 136000,
			// 142000, 148000, a step of 6000. The first row of the next group then jumps to a
			// higher base, 170000 at Id 33.
			dic.Add(29, new Lianshen() {Id = 29, Consume = 130000, Name = "辟谷期", Hp = 58, MP = 58, Attack = 29, Magic = 29, Taoist = 29, Defense = 29, MaDef = 29, Critical = 7});
			dic.Add(30, new Lianshen() {Id = 30, Consume = 136000, Name = "辟谷一阶", Hp = 60, MP = 60, Attack = 30, Magic = 30, Taoist = 30, Defense = 30, MaDef = 30, Critical = 7});
			dic.Add(31, new Lianshen() {Id = 31, Consume = 142000, Name = "辟谷二阶", Hp = 62, MP = 62, Attack = 31, Magic = 31, Taoist = 31, Defense = 31, MaDef = 31, Critical = 7});
			dic.Add(32, new Lianshen() {Id = 32, Consume = 148000, Name = "辟谷三阶", Hp = 64, MP = 64, Attack = 32, Magic = 32, Taoist = 32, Defense = 32, MaDef = 32, Critical = 7});
			dic.Add(33, new Lianshen() {Id = 33, Consume = 170000, Name = "出窍期", Hp = 66, MP = 66, Attack = 33, Magic = 33, Taoist = 33, Defense = 33, MaDef = 33, Critical = 8});
			dic.Add(34, new Lianshen() {Id = 34, Consume = 192000, Name = "出窍一阶", Hp = 68, MP = 68, Attack = 34, Magic = 34, Taoist = 34, Defense = 34, MaDef = 34, Critical = 8});
			dic.Add(35, new Lianshen() {Id = 35, Consume = 214000, Name = "出窍二阶", Hp = 70, MP = 70, Attack = 35, Magic = 35, Taoist = 35, Defense = 35, MaDef = 35, Critical = 8});
			dic.Add(36, new Lianshen() {Id = 36, Consume = 236000, Name = "出窍三阶", Hp = 72, MP = 72, Attack = 36, Magic = 36, Taoist = 36, Defense = 36, MaDef = 36, Critical = 8});
			dic.Add(37, new Lianshen() {Id = 37, Consume = 250000, Name = "金丹期", Hp = 74, MP = 74, Attack = 37, Magic = 37, Taoist = 37, Defense = 37, MaDef = 37, Critical = 9});
			dic.Add(38, new Lianshen() {Id = 38, Consume = 264000, Name = "金丹一阶", Hp = 76, MP = 76, Attack = 38, Magic = 38, Taoist = 38, Defense = 38, MaDef = 38, Critical = 9});
			dic.Add(39, new Lianshen() {Id = 39, Consume = 278000, Name = "金丹二阶", Hp = 78, MP = 78, Attack = 39, Magic = 39, Taoist = 39, Defense = 39, MaDef = 39, Critical = 9});
			dic.Add(40, new Lianshen() {Id = 40, Consume = 292000, Name = "金丹三阶", Hp = 80, MP = 80, Attack = 40, Magic = 40, Taoist = 40, Defense = 40, MaDef = 40, Critical = 9});
			dic.Add(41, new Lianshen() {Id = 41, Consume = 350000, Name = "分神期", Hp = 82, MP = 82, Attack = 41, Magic = 41, Taoist = 41, Defense = 41, MaDef = 41, Critical = 10});
			dic.Add(42, new Lianshen() {Id = 42, Consume = 408000, Name = "分神一阶", Hp = 84, MP = 84, Attack = 42, Magic = 42, Taoist = 42, Defense = 42, MaDef = 42, Critical = 10});
			dic.Add(43, new Lianshen() {Id = 43, Consume = 466000, Name = "分神二阶", Hp = 86, MP = 86, Attack = 43, Magic = 43, Taoist = 43, Defense = 43, MaDef = 43, Critical = 10});
			dic.Add(44, new Lianshen() {Id = 44, Consume = 524000, Name = "分神三阶", Hp = 88, MP = 88, Attack = 44, Magic = 44, Taoist = 44, Defense = 44, MaDef = 44, Critical = 10});
			dic.Add(45, new Lianshen() {Id = 45, Consume = 620000, Name = "窥虚期", Hp = 90, MP = 90, Attack = 45, Magic = 45, Taoist = 45, Defense = 45, MaDef = 45, Critical = 11});
			dic.Add(46, new Lianshen() {Id = 46, Consume = 716000, Name = "窥虚一阶", Hp = 92, MP = 92, Attack = 46, Magic = 46, Taoist = 46, Defense = 46, MaDef = 46, Critical = 11});
			dic.Add(47, new Lianshen() {Id = 47, Consume = 812000, Name = "窥虚二阶", Hp = 94, MP = 94, Attack = 47, Magic = 47, Taoist = 47, Defense = 47, MaDef = 47, Critical = 11});
			dic.Add(48, new Lianshen() {Id = 48, Consume = 908000, Name = "窥虚三阶", Hp = 96, MP = 96, Attack = 48, Magic = 48, Taoist = 48, Defense = 48, MaDef = 48, Critical = 11});
			dic.Add(49, new Lianshen() {Id = 49, Consume = 1000000, Name = "渡劫期", Hp = 98, MP = 98, Attack = 49, Magic = 49, Taoist = 49, Defense = 49, MaDef = 49, Critical = 12});
			dic.Add(50, new Lianshen() {Id = 50, Consume = 1092000, Name = "渡劫一阶", Hp = 100, MP = 100, Attack = 50, Magic = 50, Taoist = 50, Defense = 50, MaDef = 50, Critical = 12});
			dic.Add(51, new Lianshen() {Id = 51, Consume = 1184000, Name = "渡劫二阶", Hp = 102, MP = 102, Attack = 51, Magic = 51, Taoist = 51, Defense = 51, MaDef = 51, Critical = 12});
			dic.Add(52, new Lianshen() {Id = 52, Consume = 1276000, Name = "渡劫三阶", Hp = 104, MP = 104, Attack = 52, Magic = 52, Taoist = 52, Defense = 52, MaDef = 52, Critical = 12});
			dic.Add(53, new Lianshen() {Id = 53, Consume = 1400000, Name = "凝神期", Hp = 106, MP = 106, Attack = 53, Magic = 53, Taoist = 53, Defense = 53, MaDef = 53, Critical = 13});
			dic.Add(54, new Lianshen() {Id = 54, Consume = 1524000, Name = "凝神一阶", Hp = 108, MP = 108, Attack = 54, Magic = 54, Taoist = 54, Defense = 54, MaDef = 54, Critical = 13});
			dic.Add(55, new Lianshen() {Id = 55, Consume = 1648000, Name = "凝神二阶", Hp = 110, MP = 110, Attack = 55, Magic = 55, Taoist = 55, Defense = 55, MaDef = 55, Critical = 13});
			dic.Add(56, new Lianshen() {Id = 56, Consume = 1772000, Name = "凝神三阶", Hp = 112, MP = 112, Attack = 56, Magic = 56, Taoist = 56, Defense = 56, MaDef = 56, Critical = 13});
			dic.Add(57, new Lianshen() {Id = 57, Consume = 1900000, Name = "壮魄期", Hp = 114, MP = 114, Attack = 57, Magic = 57, Taoist = 57, Defense = 57, MaDef = 57, Critical = 14});
			dic.Add(58, new Lianshen() {Id = 58, Consume = 2028000, Name = "壮魄一阶", Hp = 116, MP = 116, Attack = 58, Magic = 58, Taoist = 58, Defense = 58, MaDef = 58, Critical = 14});
			dic.Add(59, new Lianshen() {Id = 59, Consume = 2156000, Name = "壮魄二阶", Hp = 118, MP = 118, Attack = 59, Magic = 59, Taoist = 59, Defense = 59, MaDef = 59, Critical = 14});
			dic.Add(60, new Lianshen() {Id = 60, Consume = 2284000, Name = "壮魄三阶", Hp = 120, MP = 120, Attack = 60, Magic = 60, Taoist = 60, Defense = 60, MaDef = 60, Critical = 14});
			// The step becomes much larger in later groups. Ids 61 to 64 go 3000000, 3716000,
			// 4432000, 5148000, adding 716000 each time. Ids 65 to 68 add 852000 each time.
			dic.Add(61, new Lianshen() {Id = 61, Consume = 3000000, Name = "混元期", Hp = 122, MP = 122, Attack = 61, Magic = 61, Taoist = 61, Defense = 61, MaDef = 61, Critical = 15});
			dic.Add(62, new Lianshen() {Id = 62, Consume = 3716000, Name = "混元一阶", Hp = 124, MP = 124, Attack = 62, Magic = 62, Taoist = 62, Defense = 62, MaDef = 62, Critical = 15});
			dic.Add(63, new Lianshen() {Id = 63, Consume = 4432000, Name = "混元二阶", Hp = 126, MP = 126, Attack = 63, Magic = 63, Taoist = 63, Defense = 63, MaDef = 63, Critical = 15});
			dic.Add(64, new Lianshen() {Id = 64, Consume = 5148000, Name = "混元三阶", Hp = 128, MP = 128, Attack = 64, Magic = 64, Taoist = 64, Defense = 64, MaDef = 64, Critical = 15});
			dic.Add(65, new Lianshen() {Id = 65, Consume = 6000000, Name = "化神期", Hp = 130, MP = 130, Attack = 65, Magic = 65, Taoist = 65, Defense = 65, MaDef = 65, Critical = 16});
			dic.Add(66, new Lianshen() {Id = 66, Consume = 6852000, Name = "化神一阶", Hp = 132, MP = 132, Attack = 66, Magic = 66, Taoist = 66, Defense = 66, MaDef = 66, Critical = 16});
			dic.Add(67, new Lianshen() {Id = 67, Consume = 7704000, Name = "化神二阶", Hp = 134, MP = 134, Attack = 67, Magic = 67, Taoist = 67, Defense = 67, MaDef = 67, Critical = 16});
			dic.Add(68, new Lianshen() {Id = 68, Consume = 8556000, Name = "化神三阶", Hp = 136, MP = 136, Attack = 68, Magic = 68, Taoist = 68, Defense = 68, MaDef = 68, Critical = 16});
			dic.Add(69, new Lianshen() {Id = 69, Consume = 10000000, Name = "大乘期", Hp = 138, MP = 138, Attack = 69, Magic = 69, Taoist = 69, Defense = 69, MaDef = 69, Critical = 17});
			dic.Add(70, new Lianshen() {Id = 70, Consume = 11444000, Name = "大乘一阶", Hp = 140, MP = 140, Attack = 70, Magic = 70, Taoist = 70, Defense = 70, MaDef = 70, Critical = 17});
			dic.Add(71, new Lianshen() {Id = 71, Consume = 12888000, Name = "大乘二阶", Hp = 142, MP = 142, Attack = 71, Magic = 71, Taoist = 71, Defense = 71, MaDef = 71, Critical = 17});
			dic.Add(72, new Lianshen() {Id = 72, Consume = 14332000, Name = "大乘三阶", Hp = 144, MP = 144, Attack = 72, Magic = 72, Taoist = 72, Defense = 72, MaDef = 72, Critical = 17});
			// From here on, Critical no longer follows (Id − 1) / 4. The formula would give 18 for
			// Ids 73 to 76, but these rows hold 19. Ids 77 to 80 hold 21, and Id 81 holds 25. Any
			// code that derives Critical from Id must use the table values for these rows.
			dic.Add(73, new Lianshen() {Id = 73, Consume = 18000000, Name = "飞升期", Hp = 146, MP = 146, Attack = 73, Magic = 73, Taoist = 73, Defense = 73, MaDef = 73, Critical = 19});
			dic.Add(74, new Lianshen() {Id = 74, Consume = 21668000, Name = "飞升一阶", Hp = 148, MP = 148, Attack = 74, Magic = 74, Taoist = 74, Defense = 74, MaDef = 74, Critical = 19});
			dic.Add(75, new Lianshen() {Id = 75, Consume = 25336000, Name = "飞升二阶", Hp = 150, MP = 150, Attack = 75, Magic = 75, Taoist = 75, Defense = 75, MaDef = 75, Critical = 19});
			dic.Add(76, new Lianshen() {Id = 76, Consume = 29004000, Name = "飞升三阶", Hp = 152, MP = 152, Attack = 76, Magic = 76, Taoist = 76, Defense = 76, MaDef = 76, Critical = 19});
			dic.Add(77, new Lianshen() {Id = 77, Consume = 35000000, Name = "元神期", Hp = 154, MP = 154, Attack = 77, Magic = 77, Taoist = 77, Defense = 77, MaDef = 77, Critical = 21});
			dic.Add(78, new Lianshen() {Id = 78, Consume = 40996000, Name = "元神一阶", Hp = 156, MP = 156, Attack = 78, Magic = 78, Taoist = 78, Defense = 78, MaDef = 78, Critical = 21});
			dic.Add(79, new Lianshen() {Id = 79, Consume = 46992000, Name = "元神二阶", Hp = 158, MP = 158, Attack = 79, Magic = 79, Taoist = 79, Defense = 79, MaDef = 79, Critical = 21});
			dic.Add(80, new Lianshen() {Id = 80, Consume = 52988000, Name = "元神三阶", Hp = 160, MP = 160, Attack = 80, Magic = 80, Taoist = 80, Defense = 80, MaDef = 80, Critical = 21});
			// This is the last and highest row. Its Consume of 80000000 is the largest number in
			// the table and is well below the 32-bit int limit of 2147483647. Every stat scales
			// from Id 81 as above: Hp 162 and Attack 81. Its name breaks the usual group pattern
			// and stands alone.
			dic.Add(81, new Lianshen() {Id = 81, Consume = 80000000, Name = "合体期(81劫)", Hp = 162, MP = 162, Attack = 81, Magic = 81, Taoist = 81, Defense = 81, MaDef = 81, Critical = 25});
			// The string key must match what readers of classDataMap ask for. Each call builds a
			// new dictionary and stores it under this same key.
			classDataMap.Add("Lianshen", dic);
		}
		/// <summary>
		/// Builds the six-row Retrieve table. Ratios fall as Id rises (40000, 30000, 20000, 10000,
		/// 5000, 1000), for a total of 106000. BestType always equals Id − 1, running from 0 to 5.
		/// TypeGroup is 1 in every row, so all six rows belong to one group.
		/// </summary>
		public static void Retrieve()
		{
			// The capacity of 6 matches the six Add calls below. Keep it in step if rows change.
			Dictionary<int, ConfigBase> dic = new Dictionary<int, ConfigBase>(6);
			// Each ItemValue entry is a string made of two numbers joined by '#'. Code that reads
			// these entries must split on '#' to get both numbers. Every row gets its own newly
			// built list, so changing one row's list does not touch another row.
			dic.Add(1, new Retrieve() {Id = 1, ItemValue = new List<string>(){"1#1"}, Ratios = 40000, TypeGroup = 1, BestType = 0});
			dic.Add(2, new Retrieve() {Id = 2, ItemValue = new List<string>(){"1#2"}, Ratios = 30000, TypeGroup = 1, BestType = 1});
			// From this row on, ItemValue holds two entries instead of one. Code that reads these
			// lists has to loop over all of them rather than take only the first.
			dic.Add(3, new Retrieve() {Id = 3, ItemValue = new List<string>(){"1#5","2#1"}, Ratios = 20000, TypeGroup = 1, BestType = 2});
			dic.Add(4, new Retrieve() {Id = 4, ItemValue = new List<string>(){"1#7","2#2"}, Ratios = 10000, TypeGroup = 1, BestType = 3});
			dic.Add(5, new Retrieve() {Id = 5, ItemValue = new List<string>(){"2#5","3#1"}, Ratios = 5000, TypeGroup = 1, BestType = 4});
			// This row has the smallest Ratios (1000) and the highest BestType (5). Its first
			// entry, "4#1", is the only one whose leading number is 4.
			dic.Add(6, new Retrieve() {Id = 6, ItemValue = new List<string>(){"4#1","3#2"}, Ratios = 1000, TypeGroup = 1, BestType = 5});
			// This stores the table under the "Retrieve" key, the same way Lianshen stores its
			// table. Readers depend on Retrieve having run before they look up this key.
			classDataMap.Add("Retrieve", dic);
		}
	}
}
