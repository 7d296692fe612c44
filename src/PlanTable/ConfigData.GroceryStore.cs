/*
 * Builds the GroceryStore configuration table: one static method fills a Dictionary<int,
 * ConfigBase> with 154 GroceryStore rows and then registers that dictionary in classDataMap under
 * the string "GroceryStore". Each row is keyed by an integer from 1 to 154 that equals the row's
 * Id, and each row sets the same five properties: Id, Type, a GoodsInfo string of four
 * '#'-separated integers, Max and Maxforever. Nothing here reads, parses or checks the rows. A
 * consumer has to fetch the table through classDataMap and cast each ConfigBase value back to
 * GroceryStore to reach those properties. The table exists there only after this method has run to
 * completion.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        /// <summary>
        /// Static, so it runs without a ConfigData instance, which also means classDataMap must be
        /// reachable statically. It takes no input: every value below is a literal, so each call
        /// builds an identical set of new GroceryStore objects. Its only lasting effect is the
        /// single classDataMap.Add at the end. Inside the initializers, new GroceryStore() names
        /// the type, not this method, because a new expression only resolves type names.
        /// </summary>
        public static void GroceryStore()
        {
            // The capacity of 154 equals the number of Add calls below, keys 1 through 154, so the
            // dictionary is sized once and never grows while filling. Adding rows past 154 still
            // works but makes it grow, so raise this number along with the rows. The value type is
            // ConfigBase, so each GroceryStore is stored through its base type and has to be cast
            // back when read.
            Dictionary<int, ConfigBase> data = new Dictionary<int, ConfigBase>(154);
            // Dictionary.Add throws ArgumentException when the key is already present, so a pasted
            // row whose key was not changed fails at run time instead of overwriting an earlier
            // row. The key and the Id property are written separately and nothing ties them
            // together; every row here keeps them equal, and a new row should do the same so
            // lookups by key and by Id agree.
            data.Add(1, new GroceryStore(){
                Id = 1,
                Type = 17,
                GoodsInfo = "451#10#999#500",
                Max = 999,
                Maxforever = -1,
            });
            // Type 17 covers rows 1 to 6. Rows 1 and 2 are identical apart from the first
            // GoodsInfo field, 451 against 454, so the first field is what tells otherwise
            // matching rows apart.
            data.Add(2, new GroceryStore(){
                Id = 2,
                Type = 17,
                GoodsInfo = "454#10#999#500",
                Max = 999,
                Maxforever = -1,
            });
            // Row 3 repeats row 1 with the second field at 100 instead of 10 and the fourth at
            // 5000 instead of 500, so both fields scale by ten together. Row 4 stands to row 2 the
            // same way.
            data.Add(3, new GroceryStore(){
                Id = 3,
                Type = 17,
                GoodsInfo = "451#100#999#5000",
                Max = 999,
                Maxforever = -1,
            });
            data.Add(4, new GroceryStore(){
                Id = 4,
                Type = 17,
                GoodsInfo = "454#100#999#5000",
                Max = 999,
                Maxforever = -1,
            });
            // Row 5 is the first row where Max and Maxforever are small positive numbers (3 and
            // 100) rather than 999 and -1. The code here never compares the two fields, so a row
            // with Max above Maxforever would load without complaint.
            data.Add(5, new GroceryStore(){
                Id = 5,
                Type = 17,
                GoodsInfo = "472#1#999#50000",
                Max = 3,
                Maxforever = 100,
            });
            // Row 6 keeps the third field at 999, like every Type 17 row. Its first field, 519,
            // comes back in later types with other numbers, as traced at row 15.
            data.Add(6, new GroceryStore(){
                Id = 6,
                Type = 17,
                GoodsInfo = "519#10#999#2000",
                Max = 10,
                Maxforever = 50,
            });
            // Type 18 runs from row 7 to row 20. Rows 7, 8, 11 and 12 repeat the GoodsInfo, Max
            // and Maxforever of rows 1 to 4 exactly, so a GoodsInfo string is not unique across
            // the table and cannot serve as a lookup key. Only the integer key or Id is unique.
            data.Add(7, new GroceryStore(){
                Id = 7,
                Type = 18,
                GoodsInfo = "451#10#999#500",
                Max = 999,
                Maxforever = -1,
            });
            data.Add(8, new GroceryStore(){
                Id = 8,
                Type = 18,
                GoodsInfo = "454#10#999#500",
                Max = 999,
                Maxforever = -1,
            });
            // Row 9 sets both Max and Maxforever to -1. Across all 154 rows, Max takes only the
            // values -1, 2, 3, 5, 10, 20, 50 and 999, and Maxforever only -1, 50, 100 and 1000.
            data.Add(9, new GroceryStore(){
                Id = 9,
                Type = 18,
                GoodsInfo = "452#10#999#2000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(10, new GroceryStore(){
                Id = 10,
                Type = 18,
                GoodsInfo = "455#10#999#2000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(11, new GroceryStore(){
                Id = 11,
                Type = 18,
                GoodsInfo = "451#100#999#5000",
                Max = 999,
                Maxforever = -1,
            });
            data.Add(12, new GroceryStore(){
                Id = 12,
                Type = 18,
                GoodsInfo = "454#100#999#5000",
                Max = 999,
                Maxforever = -1,
            });
            // Row 13 relates to row 9 the way row 3 relates to row 1: second field 10 becomes 100
            // and fourth field 2000 becomes 20000.
            data.Add(13, new GroceryStore(){
                Id = 13,
                Type = 18,
                GoodsInfo = "452#100#999#20000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(14, new GroceryStore(){
                Id = 14,
                Type = 18,
                GoodsInfo = "455#100#999#20000",
                Max = -1,
                Maxforever = -1,
            });
            // Row 15 has the same first two fields as row 6, 519 and 10, but a fourth field of
            // 20000 against 2000, Max 3 against 10, and Maxforever -1 against 50. The same first
            // field therefore carries different numbers in different Types, so code that needs
            // these values must take the row for the right Type.
            data.Add(15, new GroceryStore(){
                Id = 15,
                Type = 18,
                GoodsInfo = "519#10#999#20000",
                Max = 3,
                Maxforever = -1,
            });
            // Row 16 has second field 1, not 10 or 100, yet its third field stays at 999.
            data.Add(16, new GroceryStore(){
                Id = 16,
                Type = 18,
                GoodsInfo = "457#1#999#500",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(17, new GroceryStore(){
                Id = 17,
                Type = 18,
                GoodsInfo = "491#1#999#50000",
                Max = -1,
                Maxforever = -1,
            });
            // Row 18 is the only row whose first field is 544, and it is one of two rows (the
            // other is 153) with Max 5.
            data.Add(18, new GroceryStore(){
                Id = 18,
                Type = 18,
                GoodsInfo = "544#1#999#20000",
                Max = 5,
                Maxforever = 50,
            });
            // Row 19 has third field 1 instead of 999. Across the table the third field takes only
            // the values 999, 1, 2 (row 72 only) and 4 (row 153 only).
            data.Add(19, new GroceryStore(){
                Id = 19,
                Type = 18,
                GoodsInfo = "473#1#1#500",
                Max = 3,
                Maxforever = 100,
            });
            // Row 20 closes Type 18. Its first field, 499, recurs in rows 41, 73, 101 and 137,
            // each time with different numbers.
            data.Add(20, new GroceryStore(){
                Id = 20,
                Type = 18,
                GoodsInfo = "499#1#999#10000",
                Max = 10,
                Maxforever = 100,
            });
            // Type 19 runs from row 21 to row 42 and opens, like Types 17 and 18, with the same
            // 451 and 454 rows with Max 999.
            data.Add(21, new GroceryStore(){
                Id = 21,
                Type = 19,
                GoodsInfo = "451#10#999#500",
                Max = 999,
                Maxforever = -1,
            });
            data.Add(22, new GroceryStore(){
                Id = 22,
                Type = 19,
                GoodsInfo = "454#10#999#500",
                Max = 999,
                Maxforever = -1,
            });
            data.Add(23, new GroceryStore(){
                Id = 23,
                Type = 19,
                GoodsInfo = "452#10#999#2000",
                Max = -1,
                Maxforever = -1,
            });
            // Rows 24 and 25 are the first to use first fields 453 and 456, both with fourth field
            // 8000. Their 100-count forms in rows 31 and 32 carry 80000, the same ten-fold step
            // seen at row 3.
            data.Add(24, new GroceryStore(){
                Id = 24,
                Type = 19,
                GoodsInfo = "453#10#999#8000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(25, new GroceryStore(){
                Id = 25,
                Type = 19,
                GoodsInfo = "456#10#999#8000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(26, new GroceryStore(){
                Id = 26,
                Type = 19,
                GoodsInfo = "455#10#999#2000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(27, new GroceryStore(){
                Id = 27,
                Type = 19,
                GoodsInfo = "451#100#999#5000",
                Max = 999,
                Maxforever = -1,
            });
            data.Add(28, new GroceryStore(){
                Id = 28,
                Type = 19,
                GoodsInfo = "454#100#999#5000",
                Max = 999,
                Maxforever = -1,
            });
            data.Add(29, new GroceryStore(){
                Id = 29,
                Type = 19,
                GoodsInfo = "452#100#999#20000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(30, new GroceryStore(){
                Id = 30,
                Type = 19,
                GoodsInfo = "455#100#999#20000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(31, new GroceryStore(){
                Id = 31,
                Type = 19,
                GoodsInfo = "453#100#999#80000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(32, new GroceryStore(){
                Id = 32,
                Type = 19,
                GoodsInfo = "456#100#999#80000",
                Max = -1,
                Maxforever = -1,
            });
            // Row 33 shares 519 and 10 with rows 6 and 15 but has third field 1 and fourth field
            // 200, a third set of numbers for the same first two fields.
            data.Add(33, new GroceryStore(){
                Id = 33,
                Type = 19,
                GoodsInfo = "519#10#1#200",
                Max = 10,
                Maxforever = 100,
            });
            // Row 34 has the only first field above 549: 613. All other rows fall between 451 and
            // 549, so range checks built from this table would need to allow for it.
            data.Add(34, new GroceryStore(){
                Id = 34,
                Type = 19,
                GoodsInfo = "613#1#1#100",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(35, new GroceryStore(){
                Id = 35,
                Type = 19,
                GoodsInfo = "458#10#999#55000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(36, new GroceryStore(){
                Id = 36,
                Type = 19,
                GoodsInfo = "459#10#999#85000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(37, new GroceryStore(){
                Id = 37,
                Type = 19,
                GoodsInfo = "491#1#999#50000",
                Max = -1,
                Maxforever = -1,
            });
            // Row 38's fourth field, 200000, is the largest in Type 19. Its Max of 20 with
            // Maxforever -1 occurs again only in rows 66 and 152.
            data.Add(38, new GroceryStore(){
                Id = 38,
                Type = 19,
                GoodsInfo = "546#10#999#200000",
                Max = 20,
                Maxforever = -1,
            });
            data.Add(39, new GroceryStore(){
                Id = 39,
                Type = 19,
                GoodsInfo = "463#1#1#800",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(40, new GroceryStore(){
                Id = 40,
                Type = 19,
                GoodsInfo = "466#1#1#600",
                Max = -1,
                Maxforever = -1,
            });
            // Rows 41 and 42 both have Max 10 and Maxforever 100, the same pair as row 20. Row 41
            // repeats row 20's first field, 499, with fourth field 20000 against 10000.
            data.Add(41, new GroceryStore(){
                Id = 41,
                Type = 19,
                GoodsInfo = "499#1#999#20000",
                Max = 10,
                Maxforever = 100,
            });
            data.Add(42, new GroceryStore(){
                Id = 42,
                Type = 19,
                GoodsInfo = "500#1#999#100000",
                Max = 10,
                Maxforever = 100,
            });
            // Type 20 runs from row 43 to row 79, the largest block. Its first row, first field
            // 469, comes before the 451 and 454 rows, so rows within a Type are not sorted by
            // first field.
            data.Add(43, new GroceryStore(){
                Id = 43,
                Type = 20,
                GoodsInfo = "469#1#1#1200",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(44, new GroceryStore(){
                Id = 44,
                Type = 20,
                GoodsInfo = "451#10#999#500",
                Max = 999,
                Maxforever = -1,
            });
            data.Add(45, new GroceryStore(){
                Id = 45,
                Type = 20,
                GoodsInfo = "454#10#999#500",
                Max = 999,
                Maxforever = -1,
            });
            data.Add(46, new GroceryStore(){
                Id = 46,
                Type = 20,
                GoodsInfo = "452#10#999#2000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(47, new GroceryStore(){
                Id = 47,
                Type = 20,
                GoodsInfo = "453#10#999#8000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(48, new GroceryStore(){
                Id = 48,
                Type = 20,
                GoodsInfo = "456#10#999#8000",
                Max = -1,
                Maxforever = -1,
            });
            // Rows 49 and 50 use first fields 462 and 461 with GoodsInfo 1#1#50. Their ten-count
            // forms follow at rows 58 and 59.
            data.Add(49, new GroceryStore(){
                Id = 49,
                Type = 20,
                GoodsInfo = "462#1#1#50",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(50, new GroceryStore(){
                Id = 50,
                Type = 20,
                GoodsInfo = "461#1#1#50",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(51, new GroceryStore(){
                Id = 51,
                Type = 20,
                GoodsInfo = "455#10#999#2000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(52, new GroceryStore(){
                Id = 52,
                Type = 20,
                GoodsInfo = "451#100#999#5000",
                Max = 999,
                Maxforever = -1,
            });
            data.Add(53, new GroceryStore(){
                Id = 53,
                Type = 20,
                GoodsInfo = "454#100#999#5000",
                Max = 999,
                Maxforever = -1,
            });
            data.Add(54, new GroceryStore(){
                Id = 54,
                Type = 20,
                GoodsInfo = "452#100#999#20000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(55, new GroceryStore(){
                Id = 55,
                Type = 20,
                GoodsInfo = "455#100#999#20000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(56, new GroceryStore(){
                Id = 56,
                Type = 20,
                GoodsInfo = "453#100#999#80000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(57, new GroceryStore(){
                Id = 57,
                Type = 20,
                GoodsInfo = "456#100#999#80000",
                Max = -1,
                Maxforever = -1,
            });
            // Row 58 has second field 10 and fourth field 495, against 1 and 50 in row 49. Ten
            // times 50 would be 500, so the fourth field does not always scale exactly with the
            // second; any value read from this table has to come from the row itself, not be
            // computed from another row.
            data.Add(58, new GroceryStore(){
                Id = 58,
                Type = 20,
                GoodsInfo = "462#10#1#495",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(59, new GroceryStore(){
                Id = 59,
                Type = 20,
                GoodsInfo = "461#10#1#495",
                Max = -1,
                Maxforever = -1,
            });
            // Row 60, GoodsInfo 519#10#1#500 with Max 50 and Maxforever -1, is repeated exactly in
            // rows 89 and 123.
            data.Add(60, new GroceryStore(){
                Id = 60,
                Type = 20,
                GoodsInfo = "519#10#1#500",
                Max = 50,
                Maxforever = -1,
            });
            data.Add(61, new GroceryStore(){
                Id = 61,
                Type = 20,
                GoodsInfo = "457#1#999#500",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(62, new GroceryStore(){
                Id = 62,
                Type = 20,
                GoodsInfo = "458#10#999#55000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(63, new GroceryStore(){
                Id = 63,
                Type = 20,
                GoodsInfo = "459#10#999#85000",
                Max = -1,
                Maxforever = -1,
            });
            // Row 64 is the first to use first field 460. Row 87 later pairs 460 and 10 with third
            // field 1 and fourth field 495 instead.
            data.Add(64, new GroceryStore(){
                Id = 64,
                Type = 20,
                GoodsInfo = "460#10#999#150000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(65, new GroceryStore(){
                Id = 65,
                Type = 20,
                GoodsInfo = "491#1#999#50000",
                Max = -1,
                Maxforever = -1,
            });
            // Row 66's fourth field, 250000, is the largest in Type 20, and first field 547
            // appears only here.
            data.Add(66, new GroceryStore(){
                Id = 66,
                Type = 20,
                GoodsInfo = "547#1#999#250000",
                Max = 20,
                Maxforever = -1,
            });
            data.Add(67, new GroceryStore(){
                Id = 67,
                Type = 20,
                GoodsInfo = "464#1#1#3000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(68, new GroceryStore(){
                Id = 68,
                Type = 20,
                GoodsInfo = "467#1#1#2000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(69, new GroceryStore(){
                Id = 69,
                Type = 20,
                GoodsInfo = "470#1#1#5000",
                Max = -1,
                Maxforever = -1,
            });
            // Row 70's Max of 2 is the smallest positive Max in the table. Only rows 70, 98 and
            // 130 use it, all with first field 474.
            data.Add(70, new GroceryStore(){
                Id = 70,
                Type = 20,
                GoodsInfo = "474#1#1#1000",
                Max = 2,
                Maxforever = -1,
            });
            // Rows 71 and 72 are the first with Maxforever 1000. Every row with Maxforever 1000
            // has Max 50.
            data.Add(71, new GroceryStore(){
                Id = 71,
                Type = 20,
                GoodsInfo = "482#1#999#10000",
                Max = 50,
                Maxforever = 1000,
            });
            // Row 72 is the only row with third field 2. Row 100 uses the same first field, 486,
            // as 486#10#1#100.
            data.Add(72, new GroceryStore(){
                Id = 72,
                Type = 20,
                GoodsInfo = "486#1#2#10",
                Max = 50,
                Maxforever = 1000,
            });
            data.Add(73, new GroceryStore(){
                Id = 73,
                Type = 20,
                GoodsInfo = "499#10#1#500",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(74, new GroceryStore(){
                Id = 74,
                Type = 20,
                GoodsInfo = "500#10#1#2000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(75, new GroceryStore(){
                Id = 75,
                Type = 20,
                GoodsInfo = "501#10#1#5000",
                Max = -1,
                Maxforever = -1,
            });
            // Rows 76 to 79 use first fields 514 to 517 with second field 1 and Max and Maxforever
            // at -1. Rows 104 to 107 and 140 to 143 use the same first fields with second field 10
            // and other limits, so each Type's block has to be read on its own.
            data.Add(76, new GroceryStore(){
                Id = 76,
                Type = 20,
                GoodsInfo = "514#1#1#500",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(77, new GroceryStore(){
                Id = 77,
                Type = 20,
                GoodsInfo = "515#1#1#2000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(78, new GroceryStore(){
                Id = 78,
                Type = 20,
                GoodsInfo = "516#1#1#8000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(79, new GroceryStore(){
                Id = 79,
                Type = 20,
                GoodsInfo = "517#1#1#32000",
                Max = -1,
                Maxforever = -1,
            });
            // Type 21 runs from row 80 to row 114 and then picks up row 153. Row 80 shares first
            // field 469 with row 43 but has fourth field 600 against 1200.
            data.Add(80, new GroceryStore(){
                Id = 80,
                Type = 21,
                GoodsInfo = "469#1#1#600",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(81, new GroceryStore(){
                Id = 81,
                Type = 21,
                GoodsInfo = "453#10#999#8000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(82, new GroceryStore(){
                Id = 82,
                Type = 21,
                GoodsInfo = "456#10#999#8000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(83, new GroceryStore(){
                Id = 83,
                Type = 21,
                GoodsInfo = "462#1#1#50",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(84, new GroceryStore(){
                Id = 84,
                Type = 21,
                GoodsInfo = "461#1#1#50",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(85, new GroceryStore(){
                Id = 85,
                Type = 21,
                GoodsInfo = "453#100#999#80000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(86, new GroceryStore(){
                Id = 86,
                Type = 21,
                GoodsInfo = "456#100#999#80000",
                Max = -1,
                Maxforever = -1,
            });
            // Row 87, 460#10#1#495, shares its first two fields with rows 64 and 93
            // (460#10#999#150000) but differs in the last two, so first and second fields together
            // still do not identify a row.
            data.Add(87, new GroceryStore(){
                Id = 87,
                Type = 21,
                GoodsInfo = "460#10#1#495",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(88, new GroceryStore(){
                Id = 88,
                Type = 21,
                GoodsInfo = "461#10#1#495",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(89, new GroceryStore(){
                Id = 89,
                Type = 21,
                GoodsInfo = "519#10#1#500",
                Max = 50,
                Maxforever = -1,
            });
            data.Add(90, new GroceryStore(){
                Id = 90,
                Type = 21,
                GoodsInfo = "457#1#999#500",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(91, new GroceryStore(){
                Id = 91,
                Type = 21,
                GoodsInfo = "458#10#999#55000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(92, new GroceryStore(){
                Id = 92,
                Type = 21,
                GoodsInfo = "459#10#999#85000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(93, new GroceryStore(){
                Id = 93,
                Type = 21,
                GoodsInfo = "460#10#999#150000",
                Max = -1,
                Maxforever = -1,
            });
            // Row 94, 548#5#1#5000, is the first row with second field 5. Row 152 has the same
            // string with Type 22 and Maxforever -1 instead of 100.
            data.Add(94, new GroceryStore(){
                Id = 94,
                Type = 21,
                GoodsInfo = "548#5#1#5000",
                Max = 20,
                Maxforever = 100,
            });
            data.Add(95, new GroceryStore(){
                Id = 95,
                Type = 21,
                GoodsInfo = "465#1#1#8000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(96, new GroceryStore(){
                Id = 96,
                Type = 21,
                GoodsInfo = "468#1#1#6000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(97, new GroceryStore(){
                Id = 97,
                Type = 21,
                GoodsInfo = "471#1#1#12000",
                Max = -1,
                Maxforever = -1,
            });
            // Row 98 matches row 70 in first field and Max but has fourth field 500 against 1000.
            data.Add(98, new GroceryStore(){
                Id = 98,
                Type = 21,
                GoodsInfo = "474#1#1#500",
                Max = 2,
                Maxforever = -1,
            });
            data.Add(99, new GroceryStore(){
                Id = 99,
                Type = 21,
                GoodsInfo = "482#1#999#10000",
                Max = 50,
                Maxforever = 1000,
            });
            data.Add(100, new GroceryStore(){
                Id = 100,
                Type = 21,
                GoodsInfo = "486#10#1#100",
                Max = 50,
                Maxforever = 1000,
            });
            data.Add(101, new GroceryStore(){
                Id = 101,
                Type = 21,
                GoodsInfo = "499#10#1#500",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(102, new GroceryStore(){
                Id = 102,
                Type = 21,
                GoodsInfo = "500#10#1#2000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(103, new GroceryStore(){
                Id = 103,
                Type = 21,
                GoodsInfo = "501#10#1#5000",
                Max = -1,
                Maxforever = -1,
            });
            // Rows 104 to 107 are the only 514–517 rows with limits set (Max 10, Maxforever 100).
            // Rows 104 and 76 both have fourth field 500 even though their second fields are 10
            // and 1.
            data.Add(104, new GroceryStore(){
                Id = 104,
                Type = 21,
                GoodsInfo = "514#10#1#500",
                Max = 10,
                Maxforever = 100,
            });
            data.Add(105, new GroceryStore(){
                Id = 105,
                Type = 21,
                GoodsInfo = "515#10#1#1000",
                Max = 10,
                Maxforever = 100,
            });
            data.Add(106, new GroceryStore(){
                Id = 106,
                Type = 21,
                GoodsInfo = "516#10#1#5000",
                Max = 10,
                Maxforever = 100,
            });
            data.Add(107, new GroceryStore(){
                Id = 107,
                Type = 21,
                GoodsInfo = "517#10#1#20000",
                Max = 10,
                Maxforever = 100,
            });
            // Rows 108 and 109 follow the ten-fold pattern for first field 509: 10 and 500, then
            // 100 and 5000. Rows 144 and 145 repeat both strings in Type 22.
            data.Add(108, new GroceryStore(){
                Id = 108,
                Type = 21,
                GoodsInfo = "509#10#1#500",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(109, new GroceryStore(){
                Id = 109,
                Type = 21,
                GoodsInfo = "509#100#1#5000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(110, new GroceryStore(){
                Id = 110,
                Type = 21,
                GoodsInfo = "477#1#1#200",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(111, new GroceryStore(){
                Id = 111,
                Type = 21,
                GoodsInfo = "478#1#1#1000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(112, new GroceryStore(){
                Id = 112,
                Type = 21,
                GoodsInfo = "479#1#1#2000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(113, new GroceryStore(){
                Id = 113,
                Type = 21,
                GoodsInfo = "512#10#1#1000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(114, new GroceryStore(){
                Id = 114,
                Type = 21,
                GoodsInfo = "513#1#1#1000",
                Max = -1,
                Maxforever = -1,
            });
            // Type 22 runs from row 115 to row 152 and then picks up row 154. Row 115 uses first
            // field 511, which appears again only in rows 153 and 154.
            data.Add(115, new GroceryStore(){
                Id = 115,
                Type = 22,
                GoodsInfo = "511#10#1#2000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(116, new GroceryStore(){
                Id = 116,
                Type = 22,
                GoodsInfo = "456#10#999#8000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(117, new GroceryStore(){
                Id = 117,
                Type = 22,
                GoodsInfo = "462#1#1#50",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(118, new GroceryStore(){
                Id = 118,
                Type = 22,
                GoodsInfo = "461#1#1#50",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(119, new GroceryStore(){
                Id = 119,
                Type = 22,
                GoodsInfo = "453#100#999#80000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(120, new GroceryStore(){
                Id = 120,
                Type = 22,
                GoodsInfo = "456#100#999#80000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(121, new GroceryStore(){
                Id = 121,
                Type = 22,
                GoodsInfo = "462#10#1#495",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(122, new GroceryStore(){
                Id = 122,
                Type = 22,
                GoodsInfo = "461#10#1#495",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(123, new GroceryStore(){
                Id = 123,
                Type = 22,
                GoodsInfo = "519#10#1#500",
                Max = 50,
                Maxforever = -1,
            });
            data.Add(124, new GroceryStore(){
                Id = 124,
                Type = 22,
                GoodsInfo = "457#1#999#500",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(125, new GroceryStore(){
                Id = 125,
                Type = 22,
                GoodsInfo = "458#10#999#55000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(126, new GroceryStore(){
                Id = 126,
                Type = 22,
                GoodsInfo = "459#10#999#85000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(127, new GroceryStore(){
                Id = 127,
                Type = 22,
                GoodsInfo = "460#10#999#150000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(128, new GroceryStore(){
                Id = 128,
                Type = 22,
                GoodsInfo = "491#1#999#50000",
                Max = -1,
                Maxforever = -1,
            });
            // Row 129 is the only row with first field 529.
            data.Add(129, new GroceryStore(){
                Id = 129,
                Type = 22,
                GoodsInfo = "529#1#1#50000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(130, new GroceryStore(){
                Id = 130,
                Type = 22,
                GoodsInfo = "474#1#1#1000",
                Max = 2,
                Maxforever = -1,
            });
            // Rows 131 to 136 all have Max 50 and Maxforever -1. Rows 71, 72, 99 and 100 use first
            // fields 482 and 486 with Maxforever 1000, so the same first field gets a different
            // Maxforever in Type 22.
            data.Add(131, new GroceryStore(){
                Id = 131,
                Type = 22,
                GoodsInfo = "482#1#999#10000",
                Max = 50,
                Maxforever = -1,
            });
            data.Add(132, new GroceryStore(){
                Id = 132,
                Type = 22,
                GoodsInfo = "483#1#999#100000",
                Max = 50,
                Maxforever = -1,
            });
            // Row 133's fourth field, 1000000, is the largest value in any GoodsInfo string in the
            // table.
            data.Add(133, new GroceryStore(){
                Id = 133,
                Type = 22,
                GoodsInfo = "484#1#999#1000000",
                Max = 50,
                Maxforever = -1,
            });
            data.Add(134, new GroceryStore(){
                Id = 134,
                Type = 22,
                GoodsInfo = "486#10#1#100",
                Max = 50,
                Maxforever = -1,
            });
            data.Add(135, new GroceryStore(){
                Id = 135,
                Type = 22,
                GoodsInfo = "487#10#1#1000",
                Max = 50,
                Maxforever = -1,
            });
            data.Add(136, new GroceryStore(){
                Id = 136,
                Type = 22,
                GoodsInfo = "488#10#1#10000",
                Max = 50,
                Maxforever = -1,
            });
            data.Add(137, new GroceryStore(){
                Id = 137,
                Type = 22,
                GoodsInfo = "499#10#1#500",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(138, new GroceryStore(){
                Id = 138,
                Type = 22,
                GoodsInfo = "500#10#1#2000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(139, new GroceryStore(){
                Id = 139,
                Type = 22,
                GoodsInfo = "501#10#1#5000",
                Max = -1,
                Maxforever = -1,
            });
            // Rows 140 to 143 repeat first fields 514 to 517 with second field 10 but fourth
            // fields 800, 1500, 8000 and 32000 and no limits. Compare rows 104 to 107.
            data.Add(140, new GroceryStore(){
                Id = 140,
                Type = 22,
                GoodsInfo = "514#10#1#800",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(141, new GroceryStore(){
                Id = 141,
                Type = 22,
                GoodsInfo = "515#10#1#1500",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(142, new GroceryStore(){
                Id = 142,
                Type = 22,
                GoodsInfo = "516#10#1#8000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(143, new GroceryStore(){
                Id = 143,
                Type = 22,
                GoodsInfo = "517#10#1#32000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(144, new GroceryStore(){
                Id = 144,
                Type = 22,
                GoodsInfo = "509#10#1#500",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(145, new GroceryStore(){
                Id = 145,
                Type = 22,
                GoodsInfo = "509#100#1#5000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(146, new GroceryStore(){
                Id = 146,
                Type = 22,
                GoodsInfo = "477#1#1#200",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(147, new GroceryStore(){
                Id = 147,
                Type = 22,
                GoodsInfo = "478#1#1#1000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(148, new GroceryStore(){
                Id = 148,
                Type = 22,
                GoodsInfo = "479#1#1#2000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(149, new GroceryStore(){
                Id = 149,
                Type = 22,
                GoodsInfo = "512#10#1#1000",
                Max = -1,
                Maxforever = -1,
            });
            data.Add(150, new GroceryStore(){
                Id = 150,
                Type = 22,
                GoodsInfo = "513#1#1#1000",
                Max = -1,
                Maxforever = -1,
            });
            // Row 151 is the only row with first field 549 and the only Type 22 row with
            // Maxforever 100.
            data.Add(151, new GroceryStore(){
                Id = 151,
                Type = 22,
                GoodsInfo = "549#1#1#20000",
                Max = 10,
                Maxforever = 100,
            });
            // Row 152 repeats row 94's GoodsInfo and Max but has Type 22 and Maxforever -1, so the
            // same string in two Types can carry different limits.
            data.Add(152, new GroceryStore(){
                Id = 152,
                Type = 22,
                GoodsInfo = "548#5#1#5000",
                Max = 20,
                Maxforever = -1,
            });
            // Row 153 has Type 21 although it comes after Type 22 rows and before row 154, which
            // is Type 22 again. Because id ranges do not line up with Types, code that wants every
            // row of one Type has to filter on the Type property, not take a run of consecutive
            // keys. Its third field, 4, appears nowhere else.
            data.Add(153, new GroceryStore(){
                Id = 153,
                Type = 21,
                GoodsInfo = "511#1#4#2000",
                Max = 5,
                Maxforever = -1,
            });
            // Row 154 is the last key. It is the third row with first field 511, after rows 115
            // and 153, and the third with second field 5, after rows 94 and 152.
            data.Add(154, new GroceryStore(){
                Id = 154,
                Type = 22,
                GoodsInfo = "511#5#1#500",
                Max = -1,
                Maxforever = -1,
            });
            // The table is registered only after all 154 Add calls have succeeded. If any of them
            // throws, this line never runs and classDataMap gets no "GroceryStore" entry. The
            // string key is the only link between this table and whatever reads it, so any lookup
            // must use exactly this text.
            classDataMap.Add("GroceryStore", data);
        }
    }
}
