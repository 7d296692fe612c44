/*
 * Builds the per-level table for YuanShenLevelCnf, with rows for Id 1 through 100, and registers
 * it in classDataMap under the string key "YuanShenLevelCnf". The single static method fills a
 * local Dictionary whose key for each row equals that row's Id. It hands the dictionary over in
 * one final Add, so the map only receives it after all 100 rows are in. Every value is a literal
 * in an object initializer and nothing is computed at run time. The regular relations between
 * columns hold only because the numbers were written to match, so changing one column means
 * updating the related columns by hand.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        /// <summary>
        /// Checked row by row, the literals keep these relations. Attack1 = Attack + 1 and Magic1 =
        /// Magic + 1. Taoist equals Magic, and Taoist1 equals Magic1. MaDef equals Defense, and
        /// MaDef1 equals Defense1. Accurate is 95 throughout. Resistance = Defense1 + 54. MP is Hp
        /// × 0.7 rounded to the nearest whole number; every Hp is even, so a tie at .5 never
        /// occurs. With integer division, Attack = (Id−1)/4, Magic = (Id−1)/5, Defense = (Id+2)/9
        /// and Defense1 = (Id−1)/3 + 1. Both exp and Hp rise strictly from each row to the next.
        /// </summary>
        public static void YuanShenLevelCnf()
        {
            // The capacity of 100 equals the number of rows added below, so the dictionary never
            // has to grow while it is filled. Dictionary.Add throws ArgumentException on a
            // repeated key, so a duplicated level number fails here at load time and is not
            // silently overwritten. The table stays local until the registration at the end.
            Dictionary<int, ConfigBase> table = new Dictionary<int, ConfigBase>(100);
            // 1
            table.Add(1, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Level 1 is the lowest key in the table, so a lookup with 0 or a negative number
                // finds no row. Hp 38 gives MP 27, since 38 × 0.7 = 26.6 rounds up to 27. Every
                // bonus pair starts at 0/1, and Resistance 55 is Defense1 1 plus 54.
                Id = 1,
                exp = 300L,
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
                Resistance = 55
            });
            // 2
            table.Add(2, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Relative to level 1, exp grows from 300 to 1500 (+1200) and Hp from 38 to 48
                // (+10). MP is 34 because 48 × 0.7 = 33.6. All other columns repeat level 1
                // unchanged.
                Id = 2,
                exp = 1500L,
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
                Resistance = 55
            });
            // 3
            table.Add(3, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp grows by 1500 to 3000 and Hp by 12 to 60. That gives MP exactly 42, since 60
                // × 0.7 has no fraction. Defense1 is still 1, because (3−1)/3 + 1 = 1 under
                // integer division.
                Id = 3,
                exp = 3000L,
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
                Resistance = 55
            });
            // 4
            table.Add(4, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // This is the first row where Defense1 and MaDef1 step up, to 2, because (4−1)/3 +
                // 1 = 2. Resistance follows to 56, which is 2 + 54. Hp rises by 14 to 74, and MP
                // is 52 (51.8 rounded).
                Id = 4,
                exp = 4500L,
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
                Resistance = 56
            });
            // 5
            table.Add(5, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack first reaches 1 here, because (5−1)/4 = 1, and Attack1 therefore becomes
                // 2. Hp rises by 14 again, to 88, which gives MP 62 (61.6 rounded). Exp steps by
                // 1500 to 6000.
                Id = 5,
                exp = 6000L,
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
                Resistance = 56
            });
            // 6
            table.Add(6, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Magic and Taoist both reach 1 here, because (6−1)/5 = 1, with their paired
                // columns at 2. Exp grows by 3000 to 9000. Hp reaches 104 (+16), so MP is 73 (72.8
                // rounded).
                Id = 6,
                exp = 9000L,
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
                Resistance = 56
            });
            // 7
            table.Add(7, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense and MaDef first become 1 here, because (7+2)/9 = 1. Defense1 becomes 3,
                // since (7−1)/3 + 1 = 3, and Resistance becomes 57. Hp is 120 (+16), and MP is
                // exactly 84.
                Id = 7,
                exp = 12000L,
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
                Resistance = 57
            });
            // 8
            table.Add(8, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp jumps by 6000 to 18000, double the previous step of 3000. Hp rises by 18 to
                // 138, which gives MP 97 (96.6 rounded). All bonus columns keep their level 7
                // values.
                Id = 8,
                exp = 18000L,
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
                Resistance = 57
            });
            // 9
            table.Add(9, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack steps to 2, because (9−1)/4 = 2. Exp grows by 12000 to 30000. Hp climbs
                // by 20 to 158, and MP is 111 (110.6 rounded).
                Id = 9,
                exp = 30000L,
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
                Resistance = 57
            });
            // 10
            table.Add(10, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp doubles from 30000 to 60000. Defense1 reaches 4, because (10−1)/3 + 1 = 4,
                // so Resistance is 58. Hp is 178 (+20), and MP is 125 (124.6 rounded).
                Id = 10,
                exp = 60000L,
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
                Resistance = 58
            });
            // 11
            table.Add(11, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Magic and Taoist step to 2, because (11−1)/5 = 2. Exp grows by 30000 to 90000.
                // Hp is 200 (+22), which gives MP exactly 140.
                Id = 11,
                exp = 90000L,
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
                Resistance = 58
            });
            // 12
            table.Add(12, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp grows by 60000 to 150000. Hp is 222 (+22), and MP is 155, since 155.4 rounds
                // down. No bonus column changes from level 11.
                Id = 12,
                exp = 150000L,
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
                Resistance = 58
            });
            // 13
            table.Add(13, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack reaches 3 and Defense1 reaches 5, so Resistance is 59. Both steps land on
                // this level because (13−1)/4 = 3 and (13−1)/3 + 1 = 5. Hp is 246 (+24), and MP is
                // 172 (172.2 rounded down).
                Id = 13,
                exp = 225000L,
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
                Resistance = 59
            });
            // 14
            table.Add(14, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp doubles again, from 225000 to 450000. Hp rises by 26 to 272, which gives MP
                // 190 (190.4 rounded down). The bonus columns are the same as at level 13.
                Id = 14,
                exp = 450000L,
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
                Resistance = 59
            });
            // 15
            table.Add(15, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp grows by 150000 to 600000. Hp rises by 26 to 298, and MP is 209 (208.6
                // rounded up). All bonus columns are unchanged.
                Id = 15,
                exp = 600000L,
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
                Resistance = 59
            });
            // 16
            table.Add(16, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Three stepped columns move together here. Magic is 3, because (16−1)/5 = 3.
                // Defense is 2, because (16+2)/9 = 2. Defense1 is 6, because (16−1)/3 + 1 = 6, so
                // Resistance is 60. Hp is 326 (+28), and MP is 228.
                Id = 16,
                exp = 750000L,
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
                Resistance = 60
            });
            // 17
            table.Add(17, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack steps to 4, because (17−1)/4 = 4. Exp grows by 300000 to 1050000. Hp is
                // 354 (+28), and MP is 248 (247.8 rounded up).
                Id = 17,
                exp = 1050000L,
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
                Resistance = 60
            });
            // 18
            table.Add(18, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp grows by 450000 to 1500000. Hp rises by 30 to 384, which gives MP 269 (268.8
                // rounded up). No bonus column moves.
                Id = 18,
                exp = 1500000L,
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
                Resistance = 60
            });
            // 19
            table.Add(19, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense1 reaches 7 and Resistance 61, because (19−1)/3 + 1 = 7. Exp grows by
                // 300000 to 1800000. Hp is 416 (+32), and MP is 291.
                Id = 19,
                exp = 1800000L,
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
                Resistance = 61
            });
            // 20
            table.Add(20, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp grows by 300000 to 2100000. Hp is 448 (+32), and MP is 314 (313.6 rounded
                // up). All bonus columns match level 19.
                Id = 20,
                exp = 2100000L,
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
                Resistance = 61
            });
            // 21
            table.Add(21, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp jumps by 1650000 to 3750000. Attack becomes 5, because (21−1)/4 = 5, and
                // Magic becomes 4, because (21−1)/5 = 4. Hp is 482 (+34), and MP is 337.
                Id = 21,
                exp = 3750000L,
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
                Resistance = 61
            });
            // 22
            table.Add(22, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense1 reaches 8 and Resistance 62, because (22−1)/3 + 1 = 8. Exp grows by
                // 750000 to 4500000. Hp is 516 (+34), and MP is 361 (361.2 rounded down).
                Id = 22,
                exp = 4500000L,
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
                Resistance = 62
            });
            // 23
            table.Add(23, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp again grows by 750000, to 5250000. Hp rises by 36 to 552, and MP is 386
                // (386.4 rounded down). The bonus columns are unchanged.
                Id = 23,
                exp = 5250000L,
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
                Resistance = 62
            });
            // 24
            table.Add(24, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp grows by 750000 a third time, to 6000000. Hp rises by 38 to 590, which gives
                // MP exactly 413. No bonus column moves.
                Id = 24,
                exp = 6000000L,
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
                Resistance = 62
            });
            // 25
            table.Add(25, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack is 6, because (25−1)/4 = 6. Defense is 3, because (25+2)/9 = 3. Defense1
                // is 9, because (25−1)/3 + 1 = 9, so Resistance is 63. Exp grows by 1500000, and
                // Hp is 628 (+38), which gives MP 440.
                Id = 25,
                exp = 7500000L,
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
                Resistance = 63
            });
            // 26
            table.Add(26, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Magic and Taoist step to 5, because (26−1)/5 = 5. Exp grows by 3000000 to
                // 10500000. Hp is 668 (+40), and MP is 468 (467.6 rounded up).
                Id = 26,
                exp = 10500000L,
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
                Resistance = 63
            });
            // 27
            table.Add(27, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp grows by 4500000 to 15000000. Hp is 708 (+40), and MP is 496 (495.6 rounded
                // up). All bonus columns keep their level 26 values.
                Id = 27,
                exp = 15000000L,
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
                Resistance = 63
            });
            // 28
            table.Add(28, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense1 reaches 10 and Resistance 64, because (28−1)/3 + 1 = 10. Exp grows by
                // 6000000 to 21000000. Hp is 750 (+42), which gives MP exactly 525.
                Id = 28,
                exp = 21000000L,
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
                Resistance = 64
            });
            // 29
            table.Add(29, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack steps to 7, because (29−1)/4 = 7. Exp grows by 6000000 to 27000000. Hp is
                // 794 (+44), and MP is 556 (555.8 rounded up).
                Id = 29,
                exp = 27000000L,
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
                Resistance = 64
            });
            // 30
            table.Add(30, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp grows by only 3000000 here, to 30000000. It still rises, so the strictly
                // increasing order of exp holds. Hp is 838 (+44), and MP is 587 (586.6 rounded
                // up).
                Id = 30,
                exp = 30000000L,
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
                Resistance = 64
            });
            // 31
            table.Add(31, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Magic reaches 6 and Defense1 reaches 11. These follow from (31−1)/5 = 6 and
                // (31−1)/3 + 1 = 11, and Resistance becomes 65. Hp is 884 (+46), and MP is 619
                // (618.8 rounded).
                Id = 31,
                exp = 36000000L,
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
                Resistance = 65
            });
            // 32
            table.Add(32, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp grows by 6000000 to 42000000. Hp is 930 (+46), which gives MP exactly 651.
                // The bonus columns are unchanged.
                Id = 32,
                exp = 42000000L,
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
                Resistance = 65
            });
            // 33
            table.Add(33, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack becomes 8, because (33−1)/4 = 8. Exp grows by 6000000 to 48000000. Hp is
                // 978 (+48), and MP is 685 (684.6 rounded).
                Id = 33,
                exp = 48000000L,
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
                Resistance = 65
            });
            // 34
            table.Add(34, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense steps to 4, because (34+2)/9 = 4. Defense1 becomes 12, because (34−1)/3
                // + 1 = 12, so Resistance is 66. Hp is 1028 (+50), and MP is 720 (719.6 rounded).
                Id = 34,
                exp = 54000000L,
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
                Resistance = 66
            });
            // 35
            table.Add(35, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp grows by 6000000 to 60000000. Hp is 1078 (+50), and MP is 755 (754.6
                // rounded). No bonus column changes.
                Id = 35,
                exp = 60000000L,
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
                Resistance = 66
            });
            // 36
            table.Add(36, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Magic and Taoist reach 7, because (36−1)/5 = 7. Exp grows by 12000000 to
                // 72000000. Hp is 1130 (+52), which gives MP exactly 791.
                Id = 36,
                exp = 72000000L,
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
                Resistance = 66
            });
            // 37
            table.Add(37, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack is 9, because (37−1)/4 = 9. Defense1 is 13, because (37−1)/3 + 1 = 13, so
                // Resistance is 67. Exp grows by 12000000, and Hp is 1182 (+52), which gives MP
                // 827.
                Id = 37,
                exp = 84000000L,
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
                Resistance = 67
            });
            // 38
            table.Add(38, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp jumps by 39000000 to 123000000, an irregular step compared with its
                // neighbours. Hp is 1236 (+54), and MP is 865 (865.2 rounded down).
                Id = 38,
                exp = 123000000L,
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
                Resistance = 67
            });
            // 39
            table.Add(39, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp grows by 12000000 to 135000000. Hp is 1292 (+56), and MP is 904 (904.4
                // rounded down). The bonus columns match level 37.
                Id = 39,
                exp = 135000000L,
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
                Resistance = 67
            });
            // 40
            table.Add(40, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense1 becomes 14 and Resistance 68, because (40−1)/3 + 1 = 14. Exp grows by
                // 45000000 to 180000000. Hp is 1348 (+56), and MP is 944 (943.6 rounded up).
                Id = 40,
                exp = 180000000L,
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
                Resistance = 68
            });
            // 41
            table.Add(41, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack becomes 10 and Magic 8, from (41−1)/4 = 10 and (41−1)/5 = 8. Exp grows by
                // 60000000 to 240000000. Hp is 1406 (+58), and MP is 984.
                Id = 41,
                exp = 240000000L,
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
                Resistance = 68
            });
            // 42
            table.Add(42, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp jumps by 210000000 to 450000000. Hp is 1464 (+58), and MP is 1025 (1024.8
                // rounded up). No bonus column moves.
                Id = 42,
                exp = 450000000L,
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
                Resistance = 68
            });
            // 43
            table.Add(43, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense reaches 5, because (43+2)/9 = 5. Defense1 reaches 15, because (43−1)/3 +
                // 1 = 15, so Resistance is 69. Exp is 750000000, and Hp is 1524 (+60), which gives
                // MP 1067.
                Id = 43,
                exp = 750000000L,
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
                Resistance = 69
            });
            // 44
            table.Add(44, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 1200000000, still below int.MaxValue (2147483647). Hp is 1586 (+62), and
                // MP is 1110 (1110.2 rounded down). The bonus columns are unchanged.
                Id = 44,
                exp = 1200000000L,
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
                Resistance = 69
            });
            // 45
            table.Add(45, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack steps to 11, because (45−1)/4 = 11. Exp is 1800000000, the largest value
                // in the table that would still fit a 32-bit int. Hp is 1648 (+62), and MP is
                // 1154.
                Id = 45,
                exp = 1800000000L,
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
                Resistance = 69
            });
            // 46
            table.Add(46, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp quadruples to 7200000000, past int.MaxValue, so from here on only the L
                // suffix (a 64-bit long literal) carries the value. Magic reaches 9 and Defense1
                // reaches 16, so Resistance is 70. Hp is 1712, and MP is 1198.
                Id = 46,
                exp = 7200000000L,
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
                Resistance = 70
            });
            // 47
            table.Add(47, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp grows by 7800000000 to 15000000000. Hp is 1776 (+64), and MP is 1243 (1243.2
                // rounded down). No bonus column changes.
                Id = 47,
                exp = 15000000000L,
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
                Resistance = 70
            });
            // 48
            table.Add(48, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp doubles to 30000000000. From this row through level 80 it rises by a fixed
                // 15000000000 per level, so level 80 = 30e9 + 32 × 15e9 = 510e9. Hp is 1842 (+66),
                // and MP is 1289.
                Id = 48,
                exp = 30000000000L,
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
                Resistance = 70
            });
            // 49
            table.Add(49, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack becomes 12 and Defense1 becomes 17, from (49−1)/4 = 12 and (49−1)/3 + 1 =
                // 17, so Resistance is 71. Exp is 45000000000. Hp is 1910 (+68), and MP is exactly
                // 1337.
                Id = 49,
                exp = 45000000000L,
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
                Resistance = 71
            });
            // 50
            table.Add(50, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 60000000000, the fixed 15000000000 step. Hp is 1978 (+68), and MP is 1385
                // (1384.6 rounded up). The bonus columns match level 49.
                Id = 50,
                exp = 60000000000L,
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
                Resistance = 71
            });
            // 51
            table.Add(51, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Magic and Taoist reach 10, because (51−1)/5 = 10. Exp is 75000000000. Hp is 2048
                // (+70), and MP is 1434 (1433.6 rounded up).
                Id = 51,
                exp = 75000000000L,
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
                Resistance = 71
            });
            // 52
            table.Add(52, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense is 6, because (52+2)/9 = 6. Defense1 is 18, because (52−1)/3 + 1 = 18,
                // so Resistance is 72. Hp is 2118 (+70), and MP is 1483 (1482.6 rounded).
                Id = 52,
                exp = 90000000000L,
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
                Resistance = 72
            });
            // 53
            table.Add(53, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack steps to 13, because (53−1)/4 = 13. Exp is 105000000000. Hp is 2190
                // (+72), which gives MP exactly 1533.
                Id = 53,
                exp = 105000000000L,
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
                Resistance = 72
            });
            // 54
            table.Add(54, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 120000000000. Hp is 2264 (+74), and MP is 1585 (1584.8 rounded up). No
                // bonus column changes.
                Id = 54,
                exp = 120000000000L,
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
                Resistance = 72
            });
            // 55
            table.Add(55, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense1 reaches 19 and Resistance 73, because (55−1)/3 + 1 = 19. Exp is
                // 135000000000. Hp is 2338 (+74), and MP is 1637 (1636.6 rounded).
                Id = 55,
                exp = 135000000000L,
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
                Resistance = 73
            });
            // 56
            table.Add(56, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Magic and Taoist become 11, because (56−1)/5 = 11. Exp is 150000000000. Hp is
                // 2414 (+76), and MP is 1690 (1689.8 rounded).
                Id = 56,
                exp = 150000000000L,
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
                Resistance = 73
            });
            // 57
            table.Add(57, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack becomes 14, because (57−1)/4 = 14. Exp is 165000000000. Hp is 2490 (+76),
                // which gives MP exactly 1743.
                Id = 57,
                exp = 165000000000L,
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
                Resistance = 73
            });
            // 58
            table.Add(58, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense1 becomes 20 and Resistance 74, because (58−1)/3 + 1 = 20. Exp is
                // 180000000000. Hp is 2568 (+78), and MP is 1798 (1797.6 rounded).
                Id = 58,
                exp = 180000000000L,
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
                Resistance = 74
            });
            // 59
            table.Add(59, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 195000000000. Hp is 2648 (+80), and MP is 1854 (1853.6 rounded up). The
                // bonus columns keep their level 58 values.
                Id = 59,
                exp = 195000000000L,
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
                Resistance = 74
            });
            // 60
            table.Add(60, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 210000000000. Hp is 2728 (+80), and MP is 1910 (1909.6 rounded up). No
                // bonus column changes.
                Id = 60,
                exp = 210000000000L,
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
                Resistance = 74
            });
            // 61
            table.Add(61, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Every stepped column moves at once here. Attack is 15 ((61−1)/4), Magic is 12
                // ((61−1)/5), Defense is 7 ((61+2)/9) and Defense1 is 21 ((61−1)/3 + 1).
                // Resistance is 75. Hp is 2810 (+82), and MP is 1967.
                Id = 61,
                exp = 225000000000L,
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
                Resistance = 75
            });
            // 62
            table.Add(62, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 240000000000. Hp is 2892 (+82), and MP is 2024 (2024.4 rounded down). All
                // bonus columns match level 61.
                Id = 62,
                exp = 240000000000L,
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
                Resistance = 75
            });
            // 63
            table.Add(63, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 255000000000. Hp is 2976 (+84), and MP is 2083 (2083.2 rounded down). No
                // bonus column moves.
                Id = 63,
                exp = 255000000000L,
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
                Resistance = 75
            });
            // 64
            table.Add(64, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense1 reaches 22 and Resistance 76, because (64−1)/3 + 1 = 22. Exp is
                // 270000000000. Hp is 3062 (+86), and MP is 2143 (2143.4 rounded down).
                Id = 64,
                exp = 270000000000L,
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
                Resistance = 76
            });
            // 65
            table.Add(65, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack becomes 16, because (65−1)/4 = 16. Exp is 285000000000. Hp is 3148 (+86),
                // and MP is 2204 (2203.6 rounded up).
                Id = 65,
                exp = 285000000000L,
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
                Resistance = 76
            });
            // 66
            table.Add(66, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Magic and Taoist reach 13, because (66−1)/5 = 13. Exp is 300000000000. Hp is
                // 3236 (+88), and MP is 2265 (2265.2 rounded down).
                Id = 66,
                exp = 300000000000L,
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
                Resistance = 76
            });
            // 67
            table.Add(67, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense1 reaches 23 and Resistance 77, because (67−1)/3 + 1 = 23. Exp is
                // 315000000000. Hp is 3324 (+88), and MP is 2327 (2326.8 rounded).
                Id = 67,
                exp = 315000000000L,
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
                Resistance = 77
            });
            // 68
            table.Add(68, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 330000000000. Hp is 3414 (+90), and MP is 2390 (2389.8 rounded up). The
                // bonus columns are unchanged.
                Id = 68,
                exp = 330000000000L,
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
                Resistance = 77
            });
            // 69
            table.Add(69, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack steps to 17, because (69−1)/4 = 17. Exp is 345000000000. Hp is 3506
                // (+92), and MP is 2454 (2454.2 rounded down).
                Id = 69,
                exp = 345000000000L,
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
                Resistance = 77
            });
            // 70
            table.Add(70, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense is 8, because (70+2)/9 = 8. Defense1 is 24, because (70−1)/3 + 1 = 24,
                // so Resistance is 78. Hp is 3598 (+92), and MP is 2519 (2518.6 rounded up).
                Id = 70,
                exp = 360000000000L,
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
                Resistance = 78
            });
            // 71
            table.Add(71, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Magic and Taoist become 14, because (71−1)/5 = 14. Exp is 375000000000. Hp is
                // 3692 (+94), and MP is 2584 (2584.4 rounded down).
                Id = 71,
                exp = 375000000000L,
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
                Resistance = 78
            });
            // 72
            table.Add(72, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 390000000000. Hp is 3786 (+94), and MP is 2650 (2650.2 rounded down). No
                // bonus column moves.
                Id = 72,
                exp = 390000000000L,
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
                Resistance = 78
            });
            // 73
            table.Add(73, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack is 18 and Defense1 is 25, from (73−1)/4 = 18 and (73−1)/3 + 1 = 25, so
                // Resistance is 79. Hp is 3882 (+96), and MP is 2717 (2717.4 rounded).
                Id = 73,
                exp = 405000000000L,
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
                Resistance = 79
            });
            // 74
            table.Add(74, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 420000000000. Hp is 3980 (+98), which gives MP exactly 2786. The bonus
                // columns match level 73.
                Id = 74,
                exp = 420000000000L,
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
                Resistance = 79
            });
            // 75
            table.Add(75, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 435000000000. Hp is 4078 (+98), and MP is 2855 (2854.6 rounded up). No
                // bonus column changes.
                Id = 75,
                exp = 435000000000L,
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
                Resistance = 79
            });
            // 76
            table.Add(76, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Magic reaches 15 and Defense1 reaches 26, from (76−1)/5 = 15 and (76−1)/3 + 1 =
                // 26, so Resistance is 80. Hp is 4178 (+100), and MP is 2925 (2924.6 rounded).
                Id = 76,
                exp = 450000000000L,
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
                Resistance = 80
            });
            // 77
            table.Add(77, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack becomes 19, because (77−1)/4 = 19. Exp is 465000000000. Hp is 4278
                // (+100), and MP is 2995 (2994.6 rounded up).
                Id = 77,
                exp = 465000000000L,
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
                Resistance = 80
            });
            // 78
            table.Add(78, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 480000000000. Hp is 4380 (+102), which gives MP exactly 3066. The bonus
                // columns are unchanged.
                Id = 78,
                exp = 480000000000L,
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
                Resistance = 80
            });
            // 79
            table.Add(79, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense is 9, because (79+2)/9 = 9. Defense1 is 27, because (79−1)/3 + 1 = 27,
                // so Resistance is 81. Hp is 4484 (+104), and MP is 3139 (3138.8 rounded).
                Id = 79,
                exp = 495000000000L,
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
                Resistance = 81
            });
            // 80
            table.Add(80, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // This is the last row of the 15000000000 exp step, ending at 510000000000. Hp is
                // 4588 (+104), and MP is 3212 (3211.6 rounded). No bonus column moves.
                Id = 80,
                exp = 510000000000L,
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
                Resistance = 81
            });
            // 81
            table.Add(81, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // The exp step widens to 315000000000 for levels 81 through 87, giving
                // 825000000000 here. Attack becomes 20 and Magic 16. Hp is 4694 (+106), and MP is
                // 3286 (3285.8 rounded).
                Id = 81,
                exp = 825000000000L,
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
                Resistance = 81
            });
            // 82
            table.Add(82, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense1 reaches 28 and Resistance 82, because (82−1)/3 + 1 = 28. Exp is
                // 1140000000000, which is 825e9 + 315e9. Hp is 4800 (+106), which gives MP exactly
                // 3360.
                Id = 82,
                exp = 1140000000000L,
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
                Resistance = 82
            });
            // 83
            table.Add(83, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 1455000000000, one more 315000000000 step. Hp is 4908 (+108), and MP is
                // 3436 (3435.6 rounded up). No bonus column changes.
                Id = 83,
                exp = 1455000000000L,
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
                Resistance = 82
            });
            // 84
            table.Add(84, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 1770000000000. Hp is 5018 (+110), and MP is 3513 (3512.6 rounded up). The
                // bonus columns match level 82.
                Id = 84,
                exp = 1770000000000L,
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
                Resistance = 82
            });
            // 85
            table.Add(85, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack is 21 and Defense1 is 29, from (85−1)/4 = 21 and (85−1)/3 + 1 = 29, so
                // Resistance is 83. Exp is 2085000000000. Hp is 5128 (+110), and MP is 3590.
                Id = 85,
                exp = 2085000000000L,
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
                Resistance = 83
            });
            // 86
            table.Add(86, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Magic and Taoist reach 17, because (86−1)/5 = 17. Exp is 2400000000000. Hp is
                // 5240 (+112), which gives MP exactly 3668.
                Id = 86,
                exp = 2400000000000L,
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
                Resistance = 83
            });
            // 87
            table.Add(87, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // This is the last row of the 315000000000 exp step, at 2715000000000. Hp is 5352
                // (+112), and MP is 3746 (3746.4 rounded down). No bonus column moves.
                Id = 87,
                exp = 2715000000000L,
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
                Resistance = 83
            });
            // 88
            table.Add(88, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // The exp step widens to 615000000000 for levels 88 through 91, so 2715e9 + 615e9
                // = 3330e9. Defense is 10 and Defense1 is 30, so Resistance is 84. Hp is 5466, and
                // MP is 3826.
                Id = 88,
                exp = 3330000000000L,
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
                Resistance = 84
            });
            // 89
            table.Add(89, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack becomes 22, because (89−1)/4 = 22. Exp is 3945000000000 (+615e9). Hp is
                // 5582 (+116), and MP is 3907 (3907.4 rounded down).
                Id = 89,
                exp = 3945000000000L,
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
                Resistance = 84
            });
            // 90
            table.Add(90, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 4560000000000 (+615e9). Hp is 5698 (+116), and MP is 3989 (3988.6 rounded
                // up). The bonus columns are unchanged.
                Id = 90,
                exp = 4560000000000L,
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
                Resistance = 84
            });
            // 91
            table.Add(91, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Magic is 18 and Defense1 is 31, from (91−1)/5 = 18 and (91−1)/3 + 1 = 31, so
                // Resistance is 85. Exp is 5175000000000. Hp is 5816 (+118), and MP is 4071.
                Id = 91,
                exp = 5175000000000L,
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
                Resistance = 85
            });
            // 92
            table.Add(92, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // The exp step widens to 1725000000000 for levels 92 through 100, so 5175e9 +
                // 1725e9 = 6900e9. Hp is 5934 (+118), and MP is 4154 (4153.8 rounded up).
                Id = 92,
                exp = 6900000000000L,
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
                Resistance = 85
            });
            // 93
            table.Add(93, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack steps to 23, because (93−1)/4 = 23. Exp is 8625000000000. Hp is 6054
                // (+120), and MP is 4238 (4237.8 rounded up).
                Id = 93,
                exp = 8625000000000L,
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
                Resistance = 85
            });
            // 94
            table.Add(94, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Defense1 reaches 32 and Resistance 86, because (94−1)/3 + 1 = 32. Exp is
                // 10350000000000. Hp is 6176 (+122), and MP is 4323 (4323.2 rounded down).
                Id = 94,
                exp = 10350000000000L,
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
                Resistance = 86
            });
            // 95
            table.Add(95, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 12075000000000. Hp is 6298 (+122), and MP is 4409 (4408.6 rounded up). No
                // bonus column changes from level 94.
                Id = 95,
                exp = 12075000000000L,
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
                Resistance = 86
            });
            // 96
            table.Add(96, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Magic and Taoist reach 19, because (96−1)/5 = 19. Exp is 13800000000000. Hp is
                // 6422 (+124), and MP is 4495 (4495.4 rounded down).
                Id = 96,
                exp = 13800000000000L,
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
                Resistance = 86
            });
            // 97
            table.Add(97, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Attack is 24 ((97−1)/4), Defense is 11 ((97+2)/9) and Defense1 is 33 ((97−1)/3 +
                // 1), so Resistance is 87. Hp is 6546 (+124), and MP is 4582 (4582.2 rounded
                // down).
                Id = 97,
                exp = 15525000000000L,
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
                Resistance = 87
            });
            // 98
            table.Add(98, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 17250000000000. Hp is 6672 (+126), and MP is 4670 (4670.4 rounded down).
                // The bonus columns match level 97.
                Id = 98,
                exp = 17250000000000L,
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
                Resistance = 87
            });
            // 99
            table.Add(99, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Exp is 18975000000000. Hp is 6800 (+128), which gives MP exactly 4760. No bonus
                // column moves.
                Id = 99,
                exp = 18975000000000L,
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
                Resistance = 87
            });
            // 100
            table.Add(100, (ConfigBase)new PlanTable.YuanShenLevelCnf()
            {
                // Level 100 is the highest key, so a lookup with 101 or above finds no row. Exp
                // ends at 20700000000000, which is 6900e9 + 8 × 1725e9. Defense1 is 34, Resistance
                // is 88, Hp is 6928 and MP is 4850.
                Id = 100,
                exp = 20700000000000L,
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
                Resistance = 88
            });

            // This runs only after all 100 table.Add calls succeed. If one of them throws, for
            // example on a repeated key, this line is never reached and no partly filled table is
            // registered.
            classDataMap.Add("YuanShenLevelCnf", table);
        }
    }
}
