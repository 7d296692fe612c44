/*
 * Builds the level table as one dictionary keyed by level number, 1 to 100, and registers it in
 * classDataMap under the string key "Upgrade". A single static method does all the work. It
 * creates a dictionary sized for 100 entries, adds one Upgrade record per level in ascending
 * order, and hands the finished dictionary over only after the last add. Each record repeats its
 * key in Id. The columns follow fixed step patterns across levels, traced in the comments below,
 * so editing one column usually calls for matching edits in the columns tied to it. Nothing is
 * read back or computed at run time.
 */
using System.Collections.Generic;

namespace PlanTable
{
    internal partial class ConfigData
    {
        /// <summary>
        /// Fills and registers the whole table in one call. It takes no input and returns nothing,
        /// so its only effect is the new entry in classDataMap. Every record goes in through
        /// Dictionary.Add, which throws ArgumentException on a repeated key. If a maintainer
        /// inserts a level with a key already used, the method stops there and the table never
        /// reaches classDataMap.
        /// </summary>
        public static void Upgrade()
        {
            // Capacity 100 equals the number of levels added below, so the dictionary never has to
            // grow while it is filled. Adding levels past 100 still works; it only reallocates.
            // The values are typed ConfigBase, so each Upgrade record is stored through that base
            // type, and readers must cast back to Upgrade to reach any field declared only on
            // Upgrade.
            var dict = new Dictionary<int, ConfigBase>(100);
            // Level 1 sets the starting values every later column grows from: exp 100, Hp 38, MP
            // 27, each stat pair at 0 and 1, Accurate 95 and Resistance 55. In every entry the key
            // passed to Add equals Id. The second field of each pair is tied to the first:
            // Attack1, Magic1 and Taoist1 are always their base value plus one, MaDef always
            // equals Defense, and MaDef1 always equals Defense1.
            dict.Add(1, new Upgrade()
            {
               Id = 1,
               exp = 100,
Hp = 38,
MP = 27,
Attack = 0,
Attack1 = 1,
Magic = 0,
Magic1 = 1,
Taoist = 0,
Taoist1 = 1,
Defense = 0,
Defense1 = 1,
MaDef = 0,
MaDef1 = 1,
Accurate = 95,
Resistance = 55,
            });
            // In every entry MP is Hp times 0.7, rounded to the nearest whole number. Here 48 ×
            // 0.7 = 33.6 is stored as 34, and at level 1, 38 × 0.7 = 26.6 gives 27. Changing an Hp
            // value without recomputing MP breaks that ratio.
            dict.Add(2, new Upgrade()
            {
               Id = 2,
               exp = 500,
Hp = 48,
MP = 34,
Attack = 0,
Attack1 = 1,
Magic = 0,
Magic1 = 1,
Taoist = 0,
Taoist1 = 1,
Defense = 0,
Defense1 = 1,
MaDef = 0,
MaDef1 = 1,
Accurate = 95,
Resistance = 55,
            });
            // Hp rises by a step that slowly widens with level. The values 38, 48, 60, 74, 88, 104
            // give steps of 10, 12, 14, 14, 16, so the curve bends upward rather than running
            // straight. By the top of the table a single step is 128 (6800 to 6928).
            dict.Add(3, new Upgrade()
            {
               Id = 3,
               exp = 1000,
Hp = 60,
MP = 42,
Attack = 0,
Attack1 = 1,
Magic = 0,
Magic1 = 1,
Taoist = 0,
Taoist1 = 1,
Defense = 0,
Defense1 = 1,
MaDef = 0,
MaDef1 = 1,
Accurate = 95,
Resistance = 55,
            });
            // Defense1 and MaDef1 first rise here, from 1 to 2. After that they rise by one every
            // third level (7, 10, 13 and so on), reaching 34 at level 100. Resistance moves in
            // lockstep and is always Defense1 plus 54: here 2 + 54 = 56, and at level 1, 1 + 54 =
            // 55.
            dict.Add(4, new Upgrade()
            {
               Id = 4,
               exp = 1500,
Hp = 74,
MP = 52,
Attack = 0,
Attack1 = 1,
Magic = 0,
Magic1 = 1,
Taoist = 0,
Taoist1 = 1,
Defense = 0,
Defense1 = 2,
MaDef = 0,
MaDef1 = 2,
Accurate = 95,
Resistance = 56,
            });
            // Attack and Attack1 step up for the first time at level 5, then every fourth level
            // (9, 13, … 97). That is 24 steps from 0, so Attack reaches 24 at level 97 and stays
            // there through 100.
            dict.Add(5, new Upgrade()
            {
               Id = 5,
               exp = 2000,
Hp = 88,
MP = 62,
Attack = 1,
Attack1 = 2,
Magic = 0,
Magic1 = 1,
Taoist = 0,
Taoist1 = 1,
Defense = 0,
Defense1 = 2,
MaDef = 0,
MaDef1 = 2,
Accurate = 95,
Resistance = 56,
            });
            // Magic and Taoist first step up here at level 6, then every fifth level (11, 16, …
            // 96), ending at 19. The two columns hold the same value in every entry, as do Magic1
            // and Taoist1.
            dict.Add(6, new Upgrade()
            {
               Id = 6,
               exp = 3000,
Hp = 104,
MP = 73,
Attack = 1,
Attack1 = 2,
Magic = 1,
Magic1 = 2,
Taoist = 1,
Taoist1 = 2,
Defense = 0,
Defense1 = 2,
MaDef = 0,
MaDef1 = 2,
Accurate = 95,
Resistance = 56,
            });
            // Defense and MaDef leave 0 for the first time at level 7, then step up every ninth
            // level (16, 25, … 97), reaching 11. Level 7 is also a Defense1 step, so both defence
            // columns change together here.
            dict.Add(7, new Upgrade()
            {
               Id = 7,
               exp = 4000,
Hp = 120,
MP = 84,
Attack = 1,
Attack1 = 2,
Magic = 1,
Magic1 = 2,
Taoist = 1,
Taoist1 = 2,
Defense = 1,
Defense1 = 3,
MaDef = 1,
MaDef1 = 3,
Accurate = 95,
Resistance = 57,
            });
            // The exp gaps are uneven: 4000 to 6000 is 2000, 6000 to 10000 is 4000, and 10000 to
            // 20000 is 10000. The table follows no single formula for these gaps. The only rule
            // kept at every level is that exp strictly increases.
            dict.Add(8, new Upgrade()
            {
               Id = 8,
               exp = 6000,
Hp = 138,
MP = 97,
Attack = 1,
Attack1 = 2,
Magic = 1,
Magic1 = 2,
Taoist = 1,
Taoist1 = 2,
Defense = 1,
Defense1 = 3,
MaDef = 1,
MaDef1 = 3,
Accurate = 95,
Resistance = 57,
            });
            // Level 9 is the second Attack step (5 + 4), lifting Attack to 2 and Attack1 to 3.
            dict.Add(9, new Upgrade()
            {
               Id = 9,
               exp = 10000,
Hp = 158,
MP = 111,
Attack = 2,
Attack1 = 3,
Magic = 1,
Magic1 = 2,
Taoist = 1,
Taoist1 = 2,
Defense = 1,
Defense1 = 3,
MaDef = 1,
MaDef1 = 3,
Accurate = 95,
Resistance = 57,
            });
            // Accurate is 95 at every level from 1 to 100, so any code reading it per level gets
            // the same value each time.
            dict.Add(10, new Upgrade()
            {
               Id = 10,
               exp = 20000,
Hp = 178,
MP = 125,
Attack = 2,
Attack1 = 3,
Magic = 1,
Magic1 = 2,
Taoist = 1,
Taoist1 = 2,
Defense = 1,
Defense1 = 4,
MaDef = 1,
MaDef1 = 4,
Accurate = 95,
Resistance = 58,
            });
            // Level 11 is the second Magic and Taoist step (6 + 5). Magic and Taoist go to 2 and
            // Magic1 and Taoist1 to 3, while the Hp step widens to 22 (178 to 200).
            dict.Add(11, new Upgrade()
            {
               Id = 11,
               exp = 30000,
Hp = 200,
MP = 140,
Attack = 2,
Attack1 = 3,
Magic = 2,
Magic1 = 3,
Taoist = 2,
Taoist1 = 3,
Defense = 1,
Defense1 = 4,
MaDef = 1,
MaDef1 = 4,
Accurate = 95,
Resistance = 58,
            });
            dict.Add(12, new Upgrade()
            {
               Id = 12,
               exp = 50000,
Hp = 222,
MP = 155,
Attack = 2,
Attack1 = 3,
Magic = 2,
Magic1 = 3,
Taoist = 2,
Taoist1 = 3,
Defense = 1,
Defense1 = 4,
MaDef = 1,
MaDef1 = 4,
Accurate = 95,
Resistance = 58,
            });
            dict.Add(13, new Upgrade()
            {
               Id = 13,
               exp = 75000,
Hp = 246,
MP = 172,
Attack = 3,
Attack1 = 4,
Magic = 2,
Magic1 = 3,
Taoist = 2,
Taoist1 = 3,
Defense = 1,
Defense1 = 5,
MaDef = 1,
MaDef1 = 5,
Accurate = 95,
Resistance = 59,
            });
            // Level 14 doubles exp from 75000 to 150000. Every stat column except Hp and MP stays
            // the same as at level 13.
            dict.Add(14, new Upgrade()
            {
               Id = 14,
               exp = 150000,
Hp = 272,
MP = 190,
Attack = 3,
Attack1 = 4,
Magic = 2,
Magic1 = 3,
Taoist = 2,
Taoist1 = 3,
Defense = 1,
Defense1 = 5,
MaDef = 1,
MaDef1 = 5,
Accurate = 95,
Resistance = 59,
            });
            dict.Add(15, new Upgrade()
            {
               Id = 15,
               exp = 200000,
Hp = 298,
MP = 209,
Attack = 3,
Attack1 = 4,
Magic = 2,
Magic1 = 3,
Taoist = 2,
Taoist1 = 3,
Defense = 1,
Defense1 = 5,
MaDef = 1,
MaDef1 = 5,
Accurate = 95,
Resistance = 59,
            });
            // Level 16 is a step for three patterns at once: Magic and Taoist (every fifth level
            // from 6), Defense (every ninth from 7), and Defense1 with Resistance (every third
            // from 4). Defense moves to 2, Defense1 to 6 and Resistance to 60.
            dict.Add(16, new Upgrade()
            {
               Id = 16,
               exp = 250000,
Hp = 326,
MP = 228,
Attack = 3,
Attack1 = 4,
Magic = 3,
Magic1 = 4,
Taoist = 3,
Taoist1 = 4,
Defense = 2,
Defense1 = 6,
MaDef = 2,
MaDef1 = 6,
Accurate = 95,
Resistance = 60,
            });
            dict.Add(17, new Upgrade()
            {
               Id = 17,
               exp = 350000,
Hp = 354,
MP = 248,
Attack = 4,
Attack1 = 5,
Magic = 3,
Magic1 = 4,
Taoist = 3,
Taoist1 = 4,
Defense = 2,
Defense1 = 6,
MaDef = 2,
MaDef1 = 6,
Accurate = 95,
Resistance = 60,
            });
            dict.Add(18, new Upgrade()
            {
               Id = 18,
               exp = 500000,
Hp = 384,
MP = 269,
Attack = 4,
Attack1 = 5,
Magic = 3,
Magic1 = 4,
Taoist = 3,
Taoist1 = 4,
Defense = 2,
Defense1 = 6,
MaDef = 2,
MaDef1 = 6,
Accurate = 95,
Resistance = 60,
            });
            dict.Add(19, new Upgrade()
            {
               Id = 19,
               exp = 600000,
Hp = 416,
MP = 291,
Attack = 4,
Attack1 = 5,
Magic = 3,
Magic1 = 4,
Taoist = 3,
Taoist1 = 4,
Defense = 2,
Defense1 = 7,
MaDef = 2,
MaDef1 = 7,
Accurate = 95,
Resistance = 61,
            });
            dict.Add(20, new Upgrade()
            {
               Id = 20,
               exp = 700000,
Hp = 448,
MP = 314,
Attack = 4,
Attack1 = 5,
Magic = 3,
Magic1 = 4,
Taoist = 3,
Taoist1 = 4,
Defense = 2,
Defense1 = 7,
MaDef = 2,
MaDef1 = 7,
Accurate = 95,
Resistance = 61,
            });
            // exp jumps from 700000 at level 20 to 1250000 here. That gap of 550000 compares with
            // 100000 for each of the two previous levels. Level 21 is also both an Attack step (5
            // + 4·4) and a Magic step (6 + 5·3).
            dict.Add(21, new Upgrade()
            {
               Id = 21,
               exp = 1250000,
Hp = 482,
MP = 337,
Attack = 5,
Attack1 = 6,
Magic = 4,
Magic1 = 5,
Taoist = 4,
Taoist1 = 5,
Defense = 2,
Defense1 = 7,
MaDef = 2,
MaDef1 = 7,
Accurate = 95,
Resistance = 61,
            });
            dict.Add(22, new Upgrade()
            {
               Id = 22,
               exp = 1500000,
Hp = 516,
MP = 361,
Attack = 5,
Attack1 = 6,
Magic = 4,
Magic1 = 5,
Taoist = 4,
Taoist1 = 5,
Defense = 2,
Defense1 = 8,
MaDef = 2,
MaDef1 = 8,
Accurate = 95,
Resistance = 62,
            });
            dict.Add(23, new Upgrade()
            {
               Id = 23,
               exp = 1750000,
Hp = 552,
MP = 386,
Attack = 5,
Attack1 = 6,
Magic = 4,
Magic1 = 5,
Taoist = 4,
Taoist1 = 5,
Defense = 2,
Defense1 = 8,
MaDef = 2,
MaDef1 = 8,
Accurate = 95,
Resistance = 62,
            });
            dict.Add(24, new Upgrade()
            {
               Id = 24,
               exp = 2000000,
Hp = 590,
MP = 413,
Attack = 5,
Attack1 = 6,
Magic = 4,
Magic1 = 5,
Taoist = 4,
Taoist1 = 5,
Defense = 2,
Defense1 = 8,
MaDef = 2,
MaDef1 = 8,
Accurate = 95,
Resistance = 62,
            });
            // Level 25 lands on three steps at once: Attack (5 + 4·5), Defense (7 + 9·2) and
            // Defense1 (4 + 3·7). Attack becomes 6, Defense 3 and Defense1 9, and Resistance
            // follows to 63.
            dict.Add(25, new Upgrade()
            {
               Id = 25,
               exp = 2500000,
Hp = 628,
MP = 440,
Attack = 6,
Attack1 = 7,
Magic = 4,
Magic1 = 5,
Taoist = 4,
Taoist1 = 5,
Defense = 3,
Defense1 = 9,
MaDef = 3,
MaDef1 = 9,
Accurate = 95,
Resistance = 63,
            });
            dict.Add(26, new Upgrade()
            {
               Id = 26,
               exp = 3500000,
Hp = 668,
MP = 468,
Attack = 6,
Attack1 = 7,
Magic = 5,
Magic1 = 6,
Taoist = 5,
Taoist1 = 6,
Defense = 3,
Defense1 = 9,
MaDef = 3,
MaDef1 = 9,
Accurate = 95,
Resistance = 63,
            });
            dict.Add(27, new Upgrade()
            {
               Id = 27,
               exp = 5000000,
Hp = 708,
MP = 496,
Attack = 6,
Attack1 = 7,
Magic = 5,
Magic1 = 6,
Taoist = 5,
Taoist1 = 6,
Defense = 3,
Defense1 = 9,
MaDef = 3,
MaDef1 = 9,
Accurate = 95,
Resistance = 63,
            });
            dict.Add(28, new Upgrade()
            {
               Id = 28,
               exp = 7000000,
Hp = 750,
MP = 525,
Attack = 6,
Attack1 = 7,
Magic = 5,
Magic1 = 6,
Taoist = 5,
Taoist1 = 6,
Defense = 3,
Defense1 = 10,
MaDef = 3,
MaDef1 = 10,
Accurate = 95,
Resistance = 64,
            });
            dict.Add(29, new Upgrade()
            {
               Id = 29,
               exp = 9000000,
Hp = 794,
MP = 556,
Attack = 7,
Attack1 = 8,
Magic = 5,
Magic1 = 6,
Taoist = 5,
Taoist1 = 6,
Defense = 3,
Defense1 = 10,
MaDef = 3,
MaDef1 = 10,
Accurate = 95,
Resistance = 64,
            });
            dict.Add(30, new Upgrade()
            {
               Id = 30,
               exp = 10000000,
Hp = 838,
MP = 587,
Attack = 7,
Attack1 = 8,
Magic = 5,
Magic1 = 6,
Taoist = 5,
Taoist1 = 6,
Defense = 3,
Defense1 = 10,
MaDef = 3,
MaDef1 = 10,
Accurate = 95,
Resistance = 64,
            });
            dict.Add(31, new Upgrade()
            {
               Id = 31,
               exp = 12000000,
Hp = 884,
MP = 619,
Attack = 7,
Attack1 = 8,
Magic = 6,
Magic1 = 7,
Taoist = 6,
Taoist1 = 7,
Defense = 3,
Defense1 = 11,
MaDef = 3,
MaDef1 = 11,
Accurate = 95,
Resistance = 65,
            });
            dict.Add(32, new Upgrade()
            {
               Id = 32,
               exp = 14000000,
Hp = 930,
MP = 651,
Attack = 7,
Attack1 = 8,
Magic = 6,
Magic1 = 7,
Taoist = 6,
Taoist1 = 7,
Defense = 3,
Defense1 = 11,
MaDef = 3,
MaDef1 = 11,
Accurate = 95,
Resistance = 65,
            });
            dict.Add(33, new Upgrade()
            {
               Id = 33,
               exp = 16000000,
Hp = 978,
MP = 685,
Attack = 8,
Attack1 = 9,
Magic = 6,
Magic1 = 7,
Taoist = 6,
Taoist1 = 7,
Defense = 3,
Defense1 = 11,
MaDef = 3,
MaDef1 = 11,
Accurate = 95,
Resistance = 65,
            });
            dict.Add(34, new Upgrade()
            {
               Id = 34,
               exp = 18000000,
Hp = 1028,
MP = 720,
Attack = 8,
Attack1 = 9,
Magic = 6,
Magic1 = 7,
Taoist = 6,
Taoist1 = 7,
Defense = 4,
Defense1 = 12,
MaDef = 4,
MaDef1 = 12,
Accurate = 95,
Resistance = 66,
            });
            dict.Add(35, new Upgrade()
            {
               Id = 35,
               exp = 20000000,
Hp = 1078,
MP = 755,
Attack = 8,
Attack1 = 9,
Magic = 6,
Magic1 = 7,
Taoist = 6,
Taoist1 = 7,
Defense = 4,
Defense1 = 12,
MaDef = 4,
MaDef1 = 12,
Accurate = 95,
Resistance = 66,
            });
            dict.Add(36, new Upgrade()
            {
               Id = 36,
               exp = 24000000,
Hp = 1130,
MP = 791,
Attack = 8,
Attack1 = 9,
Magic = 7,
Magic1 = 8,
Taoist = 7,
Taoist1 = 8,
Defense = 4,
Defense1 = 12,
MaDef = 4,
MaDef1 = 12,
Accurate = 95,
Resistance = 66,
            });
            dict.Add(37, new Upgrade()
            {
               Id = 37,
               exp = 28000000,
Hp = 1182,
MP = 827,
Attack = 9,
Attack1 = 10,
Magic = 7,
Magic1 = 8,
Taoist = 7,
Taoist1 = 8,
Defense = 4,
Defense1 = 13,
MaDef = 4,
MaDef1 = 13,
Accurate = 95,
Resistance = 67,
            });
            // exp jumps from 28,000,000 to 41,000,000 here, then rises only 4,000,000 to level 39.
            // The gaps between levels do not grow steadily.
            dict.Add(38, new Upgrade()
            {
               Id = 38,
               exp = 41000000,
Hp = 1236,
MP = 865,
Attack = 9,
Attack1 = 10,
Magic = 7,
Magic1 = 8,
Taoist = 7,
Taoist1 = 8,
Defense = 4,
Defense1 = 13,
MaDef = 4,
MaDef1 = 13,
Accurate = 95,
Resistance = 67,
            });
            dict.Add(39, new Upgrade()
            {
               Id = 39,
               exp = 45000000,
Hp = 1292,
MP = 904,
Attack = 9,
Attack1 = 10,
Magic = 7,
Magic1 = 8,
Taoist = 7,
Taoist1 = 8,
Defense = 4,
Defense1 = 13,
MaDef = 4,
MaDef1 = 13,
Accurate = 95,
Resistance = 67,
            });
            dict.Add(40, new Upgrade()
            {
               Id = 40,
               exp = 60000000,
Hp = 1348,
MP = 944,
Attack = 9,
Attack1 = 10,
Magic = 7,
Magic1 = 8,
Taoist = 7,
Taoist1 = 8,
Defense = 4,
Defense1 = 14,
MaDef = 4,
MaDef1 = 14,
Accurate = 95,
Resistance = 68,
            });
            dict.Add(41, new Upgrade()
            {
               Id = 41,
               exp = 80000000,
Hp = 1406,
MP = 984,
Attack = 10,
Attack1 = 11,
Magic = 8,
Magic1 = 9,
Taoist = 8,
Taoist1 = 9,
Defense = 4,
Defense1 = 14,
MaDef = 4,
MaDef1 = 14,
Accurate = 95,
Resistance = 68,
            });
            dict.Add(42, new Upgrade()
            {
               Id = 42,
               exp = 150000000,
Hp = 1464,
MP = 1025,
Attack = 10,
Attack1 = 11,
Magic = 8,
Magic1 = 9,
Taoist = 8,
Taoist1 = 9,
Defense = 4,
Defense1 = 14,
MaDef = 4,
MaDef1 = 14,
Accurate = 95,
Resistance = 68,
            });
            dict.Add(43, new Upgrade()
            {
               Id = 43,
               exp = 250000000,
Hp = 1524,
MP = 1067,
Attack = 10,
Attack1 = 11,
Magic = 8,
Magic1 = 9,
Taoist = 8,
Taoist1 = 9,
Defense = 5,
Defense1 = 15,
MaDef = 5,
MaDef1 = 15,
Accurate = 95,
Resistance = 69,
            });
            dict.Add(44, new Upgrade()
            {
               Id = 44,
               exp = 400000000,
Hp = 1586,
MP = 1110,
Attack = 10,
Attack1 = 11,
Magic = 8,
Magic1 = 9,
Taoist = 8,
Taoist1 = 9,
Defense = 5,
Defense1 = 15,
MaDef = 5,
MaDef1 = 15,
Accurate = 95,
Resistance = 69,
            });
            dict.Add(45, new Upgrade()
            {
               Id = 45,
               exp = 600000000,
Hp = 1648,
MP = 1154,
Attack = 11,
Attack1 = 12,
Magic = 8,
Magic1 = 9,
Taoist = 8,
Taoist1 = 9,
Defense = 5,
Defense1 = 15,
MaDef = 5,
MaDef1 = 15,
Accurate = 95,
Resistance = 69,
            });
            // From level 46 on, exp literals exceed int's maximum of 2,147,483,647 (here
            // 2,400,000,000), so this assignment compiles only because exp is not an int field.
            // Any reader that stores exp in an int needs an explicit cast, and in unchecked code
            // it gets a wrapped value. Level 46 is also a Magic and Taoist step (6 + 5·8) and a
            // Defense1 step (4 + 3·14).
            dict.Add(46, new Upgrade()
            {
               Id = 46,
               exp = 2400000000,
Hp = 1712,
MP = 1198,
Attack = 11,
Attack1 = 12,
Magic = 9,
Magic1 = 10,
Taoist = 9,
Taoist1 = 10,
Defense = 5,
Defense1 = 16,
MaDef = 5,
MaDef1 = 16,
Accurate = 95,
Resistance = 70,
            });
            // 5,000,000,000 also passes uint's maximum of 4,294,967,295, so from this level on exp
            // needs a 64-bit integer, floating or decimal type. The largest value, 6.9 × 10^12 at
            // level 100, stays far inside long's range.
            dict.Add(47, new Upgrade()
            {
               Id = 47,
               exp = 5000000000,
Hp = 1776,
MP = 1243,
Attack = 11,
Attack1 = 12,
Magic = 9,
Magic1 = 10,
Taoist = 9,
Taoist1 = 10,
Defense = 5,
Defense1 = 16,
MaDef = 5,
MaDef1 = 16,
Accurate = 95,
Resistance = 70,
            });
            // exp doubles from 5,000,000,000 to 10,000,000,000 here. After that it grows by a
            // fixed 5,000,000,000 per level through level 80: 10,000,000,000 + 32 × 5,000,000,000
            // = 170,000,000,000.
            dict.Add(48, new Upgrade()
            {
               Id = 48,
               exp = 10000000000,
Hp = 1842,
MP = 1289,
Attack = 11,
Attack1 = 12,
Magic = 9,
Magic1 = 10,
Taoist = 9,
Taoist1 = 10,
Defense = 5,
Defense1 = 16,
MaDef = 5,
MaDef1 = 16,
Accurate = 95,
Resistance = 70,
            });
            dict.Add(49, new Upgrade()
            {
               Id = 49,
               exp = 15000000000,
Hp = 1910,
MP = 1337,
Attack = 12,
Attack1 = 13,
Magic = 9,
Magic1 = 10,
Taoist = 9,
Taoist1 = 10,
Defense = 5,
Defense1 = 17,
MaDef = 5,
MaDef1 = 17,
Accurate = 95,
Resistance = 71,
            });
            dict.Add(50, new Upgrade()
            {
               Id = 50,
               exp = 20000000000,
Hp = 1978,
MP = 1385,
Attack = 12,
Attack1 = 13,
Magic = 9,
Magic1 = 10,
Taoist = 9,
Taoist1 = 10,
Defense = 5,
Defense1 = 17,
MaDef = 5,
MaDef1 = 17,
Accurate = 95,
Resistance = 71,
            });
            dict.Add(51, new Upgrade()
            {
               Id = 51,
               exp = 25000000000,
Hp = 2048,
MP = 1434,
Attack = 12,
Attack1 = 13,
Magic = 10,
Magic1 = 11,
Taoist = 10,
Taoist1 = 11,
Defense = 5,
Defense1 = 17,
MaDef = 5,
MaDef1 = 17,
Accurate = 95,
Resistance = 71,
            });
            // Level 52 is both a Defense step (7 + 9·5) and a Defense1 step (4 + 3·16). Defense
            // moves to 6, Defense1 to 18 and Resistance to 72 (18 + 54).
            dict.Add(52, new Upgrade()
            {
               Id = 52,
               exp = 30000000000,
Hp = 2118,
MP = 1483,
Attack = 12,
Attack1 = 13,
Magic = 10,
Magic1 = 11,
Taoist = 10,
Taoist1 = 11,
Defense = 6,
Defense1 = 18,
MaDef = 6,
MaDef1 = 18,
Accurate = 95,
Resistance = 72,
            });
            dict.Add(53, new Upgrade()
            {
               Id = 53,
               exp = 35000000000,
Hp = 2190,
MP = 1533,
Attack = 13,
Attack1 = 14,
Magic = 10,
Magic1 = 11,
Taoist = 10,
Taoist1 = 11,
Defense = 6,
Defense1 = 18,
MaDef = 6,
MaDef1 = 18,
Accurate = 95,
Resistance = 72,
            });
            dict.Add(54, new Upgrade()
            {
               Id = 54,
               exp = 40000000000,
Hp = 2264,
MP = 1585,
Attack = 13,
Attack1 = 14,
Magic = 10,
Magic1 = 11,
Taoist = 10,
Taoist1 = 11,
Defense = 6,
Defense1 = 18,
MaDef = 6,
MaDef1 = 18,
Accurate = 95,
Resistance = 72,
            });
            dict.Add(55, new Upgrade()
            {
               Id = 55,
               exp = 45000000000,
Hp = 2338,
MP = 1637,
Attack = 13,
Attack1 = 14,
Magic = 10,
Magic1 = 11,
Taoist = 10,
Taoist1 = 11,
Defense = 6,
Defense1 = 19,
MaDef = 6,
MaDef1 = 19,
Accurate = 95,
Resistance = 73,
            });
            dict.Add(56, new Upgrade()
            {
               Id = 56,
               exp = 50000000000,
Hp = 2414,
MP = 1690,
Attack = 13,
Attack1 = 14,
Magic = 11,
Magic1 = 12,
Taoist = 11,
Taoist1 = 12,
Defense = 6,
Defense1 = 19,
MaDef = 6,
MaDef1 = 19,
Accurate = 95,
Resistance = 73,
            });
            dict.Add(57, new Upgrade()
            {
               Id = 57,
               exp = 55000000000,
Hp = 2490,
MP = 1743,
Attack = 14,
Attack1 = 15,
Magic = 11,
Magic1 = 12,
Taoist = 11,
Taoist1 = 12,
Defense = 6,
Defense1 = 19,
MaDef = 6,
MaDef1 = 19,
Accurate = 95,
Resistance = 73,
            });
            dict.Add(58, new Upgrade()
            {
               Id = 58,
               exp = 60000000000,
Hp = 2568,
MP = 1798,
Attack = 14,
Attack1 = 15,
Magic = 11,
Magic1 = 12,
Taoist = 11,
Taoist1 = 12,
Defense = 6,
Defense1 = 20,
MaDef = 6,
MaDef1 = 20,
Accurate = 95,
Resistance = 74,
            });
            dict.Add(59, new Upgrade()
            {
               Id = 59,
               exp = 65000000000,
Hp = 2648,
MP = 1854,
Attack = 14,
Attack1 = 15,
Magic = 11,
Magic1 = 12,
Taoist = 11,
Taoist1 = 12,
Defense = 6,
Defense1 = 20,
MaDef = 6,
MaDef1 = 20,
Accurate = 95,
Resistance = 74,
            });
            // Level 60 keeps every stat column of level 59 except Hp and MP. For MP, 2728 × 0.7 =
            // 1909.6 rounds to the stored 1910.
            dict.Add(60, new Upgrade()
            {
               Id = 60,
               exp = 70000000000,
Hp = 2728,
MP = 1910,
Attack = 14,
Attack1 = 15,
Magic = 11,
Magic1 = 12,
Taoist = 11,
Taoist1 = 12,
Defense = 6,
Defense1 = 20,
MaDef = 6,
MaDef1 = 20,
Accurate = 95,
Resistance = 74,
            });
            // Level 61 is the only level where all four step patterns meet: Attack (5 + 4·14),
            // Magic and Taoist (6 + 5·11), Defense (7 + 9·6) and Defense1 (4 + 3·19). Every paired
            // column moves up by one together here.
            dict.Add(61, new Upgrade()
            {
               Id = 61,
               exp = 75000000000,
Hp = 2810,
MP = 1967,
Attack = 15,
Attack1 = 16,
Magic = 12,
Magic1 = 13,
Taoist = 12,
Taoist1 = 13,
Defense = 7,
Defense1 = 21,
MaDef = 7,
MaDef1 = 21,
Accurate = 95,
Resistance = 75,
            });
            dict.Add(62, new Upgrade()
            {
               Id = 62,
               exp = 80000000000,
Hp = 2892,
MP = 2024,
Attack = 15,
Attack1 = 16,
Magic = 12,
Magic1 = 13,
Taoist = 12,
Taoist1 = 13,
Defense = 7,
Defense1 = 21,
MaDef = 7,
MaDef1 = 21,
Accurate = 95,
Resistance = 75,
            });
            dict.Add(63, new Upgrade()
            {
               Id = 63,
               exp = 85000000000,
Hp = 2976,
MP = 2083,
Attack = 15,
Attack1 = 16,
Magic = 12,
Magic1 = 13,
Taoist = 12,
Taoist1 = 13,
Defense = 7,
Defense1 = 21,
MaDef = 7,
MaDef1 = 21,
Accurate = 95,
Resistance = 75,
            });
            dict.Add(64, new Upgrade()
            {
               Id = 64,
               exp = 90000000000,
Hp = 3062,
MP = 2143,
Attack = 15,
Attack1 = 16,
Magic = 12,
Magic1 = 13,
Taoist = 12,
Taoist1 = 13,
Defense = 7,
Defense1 = 22,
MaDef = 7,
MaDef1 = 22,
Accurate = 95,
Resistance = 76,
            });
            dict.Add(65, new Upgrade()
            {
               Id = 65,
               exp = 95000000000,
Hp = 3148,
MP = 2204,
Attack = 16,
Attack1 = 17,
Magic = 12,
Magic1 = 13,
Taoist = 12,
Taoist1 = 13,
Defense = 7,
Defense1 = 22,
MaDef = 7,
MaDef1 = 22,
Accurate = 95,
Resistance = 76,
            });
            // Level 66 has exp of 10,000,000,000 + 18 × 5,000,000,000 = 100,000,000,000,
            // consistent with the fixed step from level 48. The Hp step here is 88 (3148 to 3236).
            dict.Add(66, new Upgrade()
            {
               Id = 66,
               exp = 100000000000,
Hp = 3236,
MP = 2265,
Attack = 16,
Attack1 = 17,
Magic = 13,
Magic1 = 14,
Taoist = 13,
Taoist1 = 14,
Defense = 7,
Defense1 = 22,
MaDef = 7,
MaDef1 = 22,
Accurate = 95,
Resistance = 76,
            });
            dict.Add(67, new Upgrade()
            {
               Id = 67,
               exp = 105000000000,
Hp = 3324,
MP = 2327,
Attack = 16,
Attack1 = 17,
Magic = 13,
Magic1 = 14,
Taoist = 13,
Taoist1 = 14,
Defense = 7,
Defense1 = 23,
MaDef = 7,
MaDef1 = 23,
Accurate = 95,
Resistance = 77,
            });
            dict.Add(68, new Upgrade()
            {
               Id = 68,
               exp = 110000000000,
Hp = 3414,
MP = 2390,
Attack = 16,
Attack1 = 17,
Magic = 13,
Magic1 = 14,
Taoist = 13,
Taoist1 = 14,
Defense = 7,
Defense1 = 23,
MaDef = 7,
MaDef1 = 23,
Accurate = 95,
Resistance = 77,
            });
            dict.Add(69, new Upgrade()
            {
               Id = 69,
               exp = 115000000000,
Hp = 3506,
MP = 2454,
Attack = 17,
Attack1 = 18,
Magic = 13,
Magic1 = 14,
Taoist = 13,
Taoist1 = 14,
Defense = 7,
Defense1 = 23,
MaDef = 7,
MaDef1 = 23,
Accurate = 95,
Resistance = 77,
            });
            // Level 70 steps Defense (7 + 9·7) and Defense1 (4 + 3·22) together, giving Defense 8,
            // Defense1 24 and Resistance 78.
            dict.Add(70, new Upgrade()
            {
               Id = 70,
               exp = 120000000000,
Hp = 3598,
MP = 2519,
Attack = 17,
Attack1 = 18,
Magic = 13,
Magic1 = 14,
Taoist = 13,
Taoist1 = 14,
Defense = 8,
Defense1 = 24,
MaDef = 8,
MaDef1 = 24,
Accurate = 95,
Resistance = 78,
            });
            dict.Add(71, new Upgrade()
            {
               Id = 71,
               exp = 125000000000,
Hp = 3692,
MP = 2584,
Attack = 17,
Attack1 = 18,
Magic = 14,
Magic1 = 15,
Taoist = 14,
Taoist1 = 15,
Defense = 8,
Defense1 = 24,
MaDef = 8,
MaDef1 = 24,
Accurate = 95,
Resistance = 78,
            });
            dict.Add(72, new Upgrade()
            {
               Id = 72,
               exp = 130000000000,
Hp = 3786,
MP = 2650,
Attack = 17,
Attack1 = 18,
Magic = 14,
Magic1 = 15,
Taoist = 14,
Taoist1 = 15,
Defense = 8,
Defense1 = 24,
MaDef = 8,
MaDef1 = 24,
Accurate = 95,
Resistance = 78,
            });
            // Level 73 is both an Attack step (5 + 4·17) and a Defense1 step (4 + 3·23). Attack
            // becomes 18, Defense1 25 and Resistance 79.
            dict.Add(73, new Upgrade()
            {
               Id = 73,
               exp = 135000000000,
Hp = 3882,
MP = 2717,
Attack = 18,
Attack1 = 19,
Magic = 14,
Magic1 = 15,
Taoist = 14,
Taoist1 = 15,
Defense = 8,
Defense1 = 25,
MaDef = 8,
MaDef1 = 25,
Accurate = 95,
Resistance = 79,
            });
            dict.Add(74, new Upgrade()
            {
               Id = 74,
               exp = 140000000000,
Hp = 3980,
MP = 2786,
Attack = 18,
Attack1 = 19,
Magic = 14,
Magic1 = 15,
Taoist = 14,
Taoist1 = 15,
Defense = 8,
Defense1 = 25,
MaDef = 8,
MaDef1 = 25,
Accurate = 95,
Resistance = 79,
            });
            dict.Add(75, new Upgrade()
            {
               Id = 75,
               exp = 145000000000,
Hp = 4078,
MP = 2855,
Attack = 18,
Attack1 = 19,
Magic = 14,
Magic1 = 15,
Taoist = 14,
Taoist1 = 15,
Defense = 8,
Defense1 = 25,
MaDef = 8,
MaDef1 = 25,
Accurate = 95,
Resistance = 79,
            });
            dict.Add(76, new Upgrade()
            {
               Id = 76,
               exp = 150000000000,
Hp = 4178,
MP = 2925,
Attack = 18,
Attack1 = 19,
Magic = 15,
Magic1 = 16,
Taoist = 15,
Taoist1 = 16,
Defense = 8,
Defense1 = 26,
MaDef = 8,
MaDef1 = 26,
Accurate = 95,
Resistance = 80,
            });
            dict.Add(77, new Upgrade()
            {
               Id = 77,
               exp = 155000000000,
Hp = 4278,
MP = 2995,
Attack = 19,
Attack1 = 20,
Magic = 15,
Magic1 = 16,
Taoist = 15,
Taoist1 = 16,
Defense = 8,
Defense1 = 26,
MaDef = 8,
MaDef1 = 26,
Accurate = 95,
Resistance = 80,
            });
            dict.Add(78, new Upgrade()
            {
               Id = 78,
               exp = 160000000000,
Hp = 4380,
MP = 3066,
Attack = 19,
Attack1 = 20,
Magic = 15,
Magic1 = 16,
Taoist = 15,
Taoist1 = 16,
Defense = 8,
Defense1 = 26,
MaDef = 8,
MaDef1 = 26,
Accurate = 95,
Resistance = 80,
            });
            dict.Add(79, new Upgrade()
            {
               Id = 79,
               exp = 165000000000,
Hp = 4484,
MP = 3139,
Attack = 19,
Attack1 = 20,
Magic = 15,
Magic1 = 16,
Taoist = 15,
Taoist1 = 16,
Defense = 9,
Defense1 = 27,
MaDef = 9,
MaDef1 = 27,
Accurate = 95,
Resistance = 81,
            });
            dict.Add(80, new Upgrade()
            {
               Id = 80,
               exp = 170000000000,
Hp = 4588,
MP = 3212,
Attack = 19,
Attack1 = 20,
Magic = 15,
Magic1 = 16,
Taoist = 15,
Taoist1 = 16,
Defense = 9,
Defense1 = 27,
MaDef = 9,
MaDef1 = 27,
Accurate = 95,
Resistance = 81,
            });
            // exp leaves the fixed 5,000,000,000 step here. The jump from 170,000,000,000 to
            // 275,000,000,000 is 105,000,000,000, and that gap repeats each level up to
            // 905,000,000,000 at level 87.
            dict.Add(81, new Upgrade()
            {
               Id = 81,
               exp = 275000000000,
Hp = 4694,
MP = 3286,
Attack = 20,
Attack1 = 21,
Magic = 16,
Magic1 = 17,
Taoist = 16,
Taoist1 = 17,
Defense = 9,
Defense1 = 27,
MaDef = 9,
MaDef1 = 27,
Accurate = 95,
Resistance = 81,
            });
            dict.Add(82, new Upgrade()
            {
               Id = 82,
               exp = 380000000000,
Hp = 4800,
MP = 3360,
Attack = 20,
Attack1 = 21,
Magic = 16,
Magic1 = 17,
Taoist = 16,
Taoist1 = 17,
Defense = 9,
Defense1 = 28,
MaDef = 9,
MaDef1 = 28,
Accurate = 95,
Resistance = 82,
            });
            dict.Add(83, new Upgrade()
            {
               Id = 83,
               exp = 485000000000,
Hp = 4908,
MP = 3436,
Attack = 20,
Attack1 = 21,
Magic = 16,
Magic1 = 17,
Taoist = 16,
Taoist1 = 17,
Defense = 9,
Defense1 = 28,
MaDef = 9,
MaDef1 = 28,
Accurate = 95,
Resistance = 82,
            });
            dict.Add(84, new Upgrade()
            {
               Id = 84,
               exp = 590000000000,
Hp = 5018,
MP = 3513,
Attack = 20,
Attack1 = 21,
Magic = 16,
Magic1 = 17,
Taoist = 16,
Taoist1 = 17,
Defense = 9,
Defense1 = 28,
MaDef = 9,
MaDef1 = 28,
Accurate = 95,
Resistance = 82,
            });
            // Level 85 is an Attack step (5 + 4·20) and a Defense1 step (4 + 3·27), giving Attack
            // 21, Defense1 29 and Resistance 83.
            dict.Add(85, new Upgrade()
            {
               Id = 85,
               exp = 695000000000,
Hp = 5128,
MP = 3590,
Attack = 21,
Attack1 = 22,
Magic = 16,
Magic1 = 17,
Taoist = 16,
Taoist1 = 17,
Defense = 9,
Defense1 = 29,
MaDef = 9,
MaDef1 = 29,
Accurate = 95,
Resistance = 83,
            });
            dict.Add(86, new Upgrade()
            {
               Id = 86,
               exp = 800000000000,
Hp = 5240,
MP = 3668,
Attack = 21,
Attack1 = 22,
Magic = 17,
Magic1 = 18,
Taoist = 17,
Taoist1 = 18,
Defense = 9,
Defense1 = 29,
MaDef = 9,
MaDef1 = 29,
Accurate = 95,
Resistance = 83,
            });
            dict.Add(87, new Upgrade()
            {
               Id = 87,
               exp = 905000000000,
Hp = 5352,
MP = 3746,
Attack = 21,
Attack1 = 22,
Magic = 17,
Magic1 = 18,
Taoist = 17,
Taoist1 = 18,
Defense = 9,
Defense1 = 29,
MaDef = 9,
MaDef1 = 29,
Accurate = 95,
Resistance = 83,
            });
            // The exp gap widens again to 205,000,000,000 per level from level 87 to 91: 905e9,
            // 1,110e9, 1,315e9, 1,520e9, 1,725e9.
            dict.Add(88, new Upgrade()
            {
               Id = 88,
               exp = 1110000000000,
Hp = 5466,
MP = 3826,
Attack = 21,
Attack1 = 22,
Magic = 17,
Magic1 = 18,
Taoist = 17,
Taoist1 = 18,
Defense = 10,
Defense1 = 30,
MaDef = 10,
MaDef1 = 30,
Accurate = 95,
Resistance = 84,
            });
            dict.Add(89, new Upgrade()
            {
               Id = 89,
               exp = 1315000000000,
Hp = 5582,
MP = 3907,
Attack = 22,
Attack1 = 23,
Magic = 17,
Magic1 = 18,
Taoist = 17,
Taoist1 = 18,
Defense = 10,
Defense1 = 30,
MaDef = 10,
MaDef1 = 30,
Accurate = 95,
Resistance = 84,
            });
            dict.Add(90, new Upgrade()
            {
               Id = 90,
               exp = 1520000000000,
Hp = 5698,
MP = 3989,
Attack = 22,
Attack1 = 23,
Magic = 17,
Magic1 = 18,
Taoist = 17,
Taoist1 = 18,
Defense = 10,
Defense1 = 30,
MaDef = 10,
MaDef1 = 30,
Accurate = 95,
Resistance = 84,
            });
            dict.Add(91, new Upgrade()
            {
               Id = 91,
               exp = 1725000000000,
Hp = 5816,
MP = 4071,
Attack = 22,
Attack1 = 23,
Magic = 18,
Magic1 = 19,
Taoist = 18,
Taoist1 = 19,
Defense = 10,
Defense1 = 31,
MaDef = 10,
MaDef1 = 31,
Accurate = 95,
Resistance = 85,
            });
            // From level 91 to 100 the gap is 575,000,000,000 per level, so level 100 ends at
            // 1,725,000,000,000 + 9 × 575,000,000,000 = 6,900,000,000,000.
            dict.Add(92, new Upgrade()
            {
               Id = 92,
               exp = 2300000000000,
Hp = 5934,
MP = 4154,
Attack = 22,
Attack1 = 23,
Magic = 18,
Magic1 = 19,
Taoist = 18,
Taoist1 = 19,
Defense = 10,
Defense1 = 31,
MaDef = 10,
MaDef1 = 31,
Accurate = 95,
Resistance = 85,
            });
            dict.Add(93, new Upgrade()
            {
               Id = 93,
               exp = 2875000000000,
Hp = 6054,
MP = 4238,
Attack = 23,
Attack1 = 24,
Magic = 18,
Magic1 = 19,
Taoist = 18,
Taoist1 = 19,
Defense = 10,
Defense1 = 31,
MaDef = 10,
MaDef1 = 31,
Accurate = 95,
Resistance = 85,
            });
            dict.Add(94, new Upgrade()
            {
               Id = 94,
               exp = 3450000000000,
Hp = 6176,
MP = 4323,
Attack = 23,
Attack1 = 24,
Magic = 18,
Magic1 = 19,
Taoist = 18,
Taoist1 = 19,
Defense = 10,
Defense1 = 32,
MaDef = 10,
MaDef1 = 32,
Accurate = 95,
Resistance = 86,
            });
            dict.Add(95, new Upgrade()
            {
               Id = 95,
               exp = 4025000000000,
Hp = 6298,
MP = 4409,
Attack = 23,
Attack1 = 24,
Magic = 18,
Magic1 = 19,
Taoist = 18,
Taoist1 = 19,
Defense = 10,
Defense1 = 32,
MaDef = 10,
MaDef1 = 32,
Accurate = 95,
Resistance = 86,
            });
            dict.Add(96, new Upgrade()
            {
               Id = 96,
               exp = 4600000000000,
Hp = 6422,
MP = 4495,
Attack = 23,
Attack1 = 24,
Magic = 19,
Magic1 = 20,
Taoist = 19,
Taoist1 = 20,
Defense = 10,
Defense1 = 32,
MaDef = 10,
MaDef1 = 32,
Accurate = 95,
Resistance = 86,
            });
            // Level 97 is the last step for Attack (5 + 4·23), Defense (7 + 9·10) and Magic-free
            // Defense1 (4 + 3·31), leaving Attack 24, Defense 11 and Defense1 33. No later level
            // moves Attack or Defense again.
            dict.Add(97, new Upgrade()
            {
               Id = 97,
               exp = 5175000000000,
Hp = 6546,
MP = 4582,
Attack = 24,
Attack1 = 25,
Magic = 19,
Magic1 = 20,
Taoist = 19,
Taoist1 = 20,
Defense = 11,
Defense1 = 33,
MaDef = 11,
MaDef1 = 33,
Accurate = 95,
Resistance = 87,
            });
            dict.Add(98, new Upgrade()
            {
               Id = 98,
               exp = 5750000000000,
Hp = 6672,
MP = 4670,
Attack = 24,
Attack1 = 25,
Magic = 19,
Magic1 = 20,
Taoist = 19,
Taoist1 = 20,
Defense = 11,
Defense1 = 33,
MaDef = 11,
MaDef1 = 33,
Accurate = 95,
Resistance = 87,
            });
            dict.Add(99, new Upgrade()
            {
               Id = 99,
               exp = 6325000000000,
Hp = 6800,
MP = 4760,
Attack = 24,
Attack1 = 25,
Magic = 19,
Magic1 = 20,
Taoist = 19,
Taoist1 = 20,
Defense = 11,
Defense1 = 33,
MaDef = 11,
MaDef1 = 33,
Accurate = 95,
Resistance = 87,
            });
            // Level 100 is the highest key, and this dictionary holds no key below 1 or above 100.
            // Apart from exp, Hp and MP, its only change from level 99 is the final Defense1 step
            // to 34, with Resistance at 88.
            dict.Add(100, new Upgrade()
            {
               Id = 100,
               exp = 6900000000000,
Hp = 6928,
MP = 4850,
Attack = 24,
Attack1 = 25,
Magic = 19,
Magic1 = 20,
Taoist = 19,
Taoist1 = 20,
Defense = 11,
Defense1 = 34,
MaDef = 11,
MaDef1 = 34,
Accurate = 95,
Resistance = 88,
            });
            // Registration happens last, after all 100 Adds succeed, so classDataMap only ever
            // receives the complete table. Readers find the table by the string "Upgrade", so
            // renaming that key here without changing them leaves the table unreachable under the
            // old name.
            classDataMap.Add("Upgrade", dict);
        }
    }
}
