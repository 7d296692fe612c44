/*
 * Builds a lookup table of 208 Chest configuration records and registers it under the key "Chest"
 * in the shared classDataMap. The static Chest method fills a local dictionary in one straight
 * pass with no loops or branches: each record is created, given an Id and a Group, and added under
 * a key equal to its Id. Only after every entry is in place is the finished dictionary handed to
 * classDataMap, so other code that reads classDataMap finds either the full Chest table or none.
 * Ids run from 1 to 208 without gaps and are spread over eight Group values.
 */
using System.Collections.Generic; 
 
namespace PlanTable 
{ 
	internal partial class ConfigData 
	{ 
		/// <summary>
		/// Creates the Chest records, adds them to a new dictionary and registers it; it returns
		/// nothing and takes no arguments. Its only lasting effect is the single classDataMap.Add
		/// call at the end. Each record gets just Id and Group, so every other member of Chest or
		/// ConfigBase keeps its default value. The steps have no branches or loops, so the result
		/// is the same on every call. Any exception from a dictionary Add stops the method before
		/// the table is registered.
		/// </summary>
		public static void Chest()  
        { 
            // The capacity of 208 equals the number of Add calls below, so the dictionary is sized
            // once and never grows while it is filled. If records are added or removed, this
            // number should change with them; a smaller value still works but makes the dictionary
            // resize. The value type is ConfigBase, so each Chest is stored through its base type
            // and a reader must cast an entry back to Chest to reach Chest-specific members.
            Dictionary<int, ConfigBase> ret = new Dictionary<int, ConfigBase>(208); 
             
			// Each record follows the same three steps: create a Chest, set Id and Group, then Add
			// it under a key equal to its Id. A new record must repeat all three, and its key and
			// Id should match, because a lookup by key returns the record with that Id. For
			// example, ret[1] is temp1, whose Id is 1 and Group is 1.
			Chest temp1 = new Chest(); 
			temp1.Id = 1; 
			temp1.Group = 1; 
		    // Dictionary.Add throws ArgumentException if the key is already present. A repeated
		    // key anywhere in this list therefore stops the method at that line, and the
		    // classDataMap.Add at the end never runs. This makes a copied block that still has its
		    // old key fail at once instead of silently replacing an earlier record.
		    ret.Add(1, temp1); 
             
			Chest temp2 = new Chest(); 
			temp2.Id = 2; 
			temp2.Group = 1; 
		    ret.Add(2, temp2); 
             
			Chest temp3 = new Chest(); 
			temp3.Id = 3; 
			temp3.Group = 1; 
		    ret.Add(3, temp3); 
             
			Chest temp4 = new Chest(); 
			temp4.Id = 4; 
			temp4.Group = 1; 
		    ret.Add(4, temp4); 
             
			Chest temp5 = new Chest(); 
			temp5.Id = 5; 
			temp5.Group = 1; 
		    ret.Add(5, temp5); 
             
			Chest temp6 = new Chest(); 
			temp6.Id = 6; 
			temp6.Group = 1; 
		    ret.Add(6, temp6); 
             
			Chest temp7 = new Chest(); 
			temp7.Id = 7; 
			temp7.Group = 1; 
		    ret.Add(7, temp7); 
             
			Chest temp8 = new Chest(); 
			temp8.Id = 8; 
			temp8.Group = 1; 
		    ret.Add(8, temp8); 
             
			Chest temp9 = new Chest(); 
			temp9.Id = 9; 
			temp9.Group = 1; 
		    ret.Add(9, temp9); 
             
			// Ids 1 through 11 form the first run of Group 1. Id 34, further down, also has Group
			// 1, so Group 1 has 12 records in total and is not one contiguous range of Ids.
			Chest temp10 = new Chest(); 
			temp10.Id = 10; 
			temp10.Group = 1; 
		    ret.Add(10, temp10); 
             
			Chest temp11 = new Chest(); 
			temp11.Id = 11; 
			temp11.Group = 1; 
		    ret.Add(11, temp11); 
             
			// Group 2 starts at Id 12 and runs without a break through Id 33, which gives 22
			// records. The Group value is set per record and is not computed from the Id, so
			// moving a record to another group only means changing its Group line.
			Chest temp12 = new Chest(); 
			temp12.Id = 12; 
			temp12.Group = 2; 
		    ret.Add(12, temp12); 
             
			Chest temp13 = new Chest(); 
			temp13.Id = 13; 
			temp13.Group = 2; 
		    ret.Add(13, temp13); 
             
			Chest temp14 = new Chest(); 
			temp14.Id = 14; 
			temp14.Group = 2; 
		    ret.Add(14, temp14); 
             
			Chest temp15 = new Chest(); 
			temp15.Id = 15; 
			temp15.Group = 2; 
		    ret.Add(15, temp15); 
             
			Chest temp16 = new Chest(); 
			temp16.Id = 16; 
			temp16.Group = 2; 
		    ret.Add(16, temp16); 
             
			Chest temp17 = new Chest(); 
			temp17.Id = 17; 
			temp17.Group = 2; 
		    ret.Add(17, temp17); 
             
			Chest temp18 = new Chest(); 
			temp18.Id = 18; 
			temp18.Group = 2; 
		    ret.Add(18, temp18); 
             
			Chest temp19 = new Chest(); 
			temp19.Id = 19; 
			temp19.Group = 2; 
		    ret.Add(19, temp19); 
             
			Chest temp20 = new Chest(); 
			temp20.Id = 20; 
			temp20.Group = 2; 
		    ret.Add(20, temp20); 
             
			Chest temp21 = new Chest(); 
			temp21.Id = 21; 
			temp21.Group = 2; 
		    ret.Add(21, temp21); 
             
			Chest temp22 = new Chest(); 
			temp22.Id = 22; 
			temp22.Group = 2; 
		    ret.Add(22, temp22); 
             
			Chest temp23 = new Chest(); 
			temp23.Id = 23; 
			temp23.Group = 2; 
		    ret.Add(23, temp23); 
             
			Chest temp24 = new Chest(); 
			temp24.Id = 24; 
			temp24.Group = 2; 
		    ret.Add(24, temp24); 
             
			Chest temp25 = new Chest(); 
			temp25.Id = 25; 
			temp25.Group = 2; 
		    ret.Add(25, temp25); 
             
			Chest temp26 = new Chest(); 
			temp26.Id = 26; 
			temp26.Group = 2; 
		    ret.Add(26, temp26); 
             
			Chest temp27 = new Chest(); 
			temp27.Id = 27; 
			temp27.Group = 2; 
		    ret.Add(27, temp27); 
             
			Chest temp28 = new Chest(); 
			temp28.Id = 28; 
			temp28.Group = 2; 
		    ret.Add(28, temp28); 
             
			Chest temp29 = new Chest(); 
			temp29.Id = 29; 
			temp29.Group = 2; 
		    ret.Add(29, temp29); 
             
			Chest temp30 = new Chest(); 
			temp30.Id = 30; 
			temp30.Group = 2; 
		    ret.Add(30, temp30); 
             
			Chest temp31 = new Chest(); 
			temp31.Id = 31; 
			temp31.Group = 2; 
		    ret.Add(31, temp31); 
             
			Chest temp32 = new Chest(); 
			temp32.Id = 32; 
			temp32.Group = 2; 
		    ret.Add(32, temp32); 
             
			// Id 33 is the last record of the Group 2 run. The next record, Id 34, goes back to
			// Group 1 before Group 3 begins at Id 35.
			Chest temp33 = new Chest(); 
			temp33.Id = 33; 
			temp33.Group = 2; 
		    ret.Add(33, temp33); 
             
			// Id 34 has Group 1, while the Ids just before it are in Group 2 and the Ids after it
			// are in Group 3. Code that finds the members of a group must test each record's Group
			// value. It cannot assume that a group covers a single range of Ids. For example,
			// scanning from Id 1 and stopping at the first record that is not Group 1 would stop
			// at Id 12 and miss Id 34.
			Chest temp34 = new Chest(); 
			temp34.Id = 34; 
			temp34.Group = 1; 
		    ret.Add(34, temp34); 
             
			// Group 3 starts at Id 35 and runs through Id 59, which gives 25 records. From here to
			// the end, each group is one contiguous range of Ids, and the Group value only goes up
			// as the Id goes up.
			Chest temp35 = new Chest(); 
			temp35.Id = 35; 
			temp35.Group = 3; 
		    ret.Add(35, temp35); 
             
			Chest temp36 = new Chest(); 
			temp36.Id = 36; 
			temp36.Group = 3; 
		    ret.Add(36, temp36); 
             
			Chest temp37 = new Chest(); 
			temp37.Id = 37; 
			temp37.Group = 3; 
		    ret.Add(37, temp37); 
             
			Chest temp38 = new Chest(); 
			temp38.Id = 38; 
			temp38.Group = 3; 
		    ret.Add(38, temp38); 
             
			Chest temp39 = new Chest(); 
			temp39.Id = 39; 
			temp39.Group = 3; 
		    ret.Add(39, temp39); 
             
			Chest temp40 = new Chest(); 
			temp40.Id = 40; 
			temp40.Group = 3; 
		    ret.Add(40, temp40); 
             
			Chest temp41 = new Chest(); 
			temp41.Id = 41; 
			temp41.Group = 3; 
		    ret.Add(41, temp41); 
             
			Chest temp42 = new Chest(); 
			temp42.Id = 42; 
			temp42.Group = 3; 
		    ret.Add(42, temp42); 
             
			Chest temp43 = new Chest(); 
			temp43.Id = 43; 
			temp43.Group = 3; 
		    ret.Add(43, temp43); 
             
			Chest temp44 = new Chest(); 
			temp44.Id = 44; 
			temp44.Group = 3; 
		    ret.Add(44, temp44); 
             
			Chest temp45 = new Chest(); 
			temp45.Id = 45; 
			temp45.Group = 3; 
		    ret.Add(45, temp45); 
             
			Chest temp46 = new Chest(); 
			temp46.Id = 46; 
			temp46.Group = 3; 
		    ret.Add(46, temp46); 
             
			Chest temp47 = new Chest(); 
			temp47.Id = 47; 
			temp47.Group = 3; 
		    ret.Add(47, temp47); 
             
			Chest temp48 = new Chest(); 
			temp48.Id = 48; 
			temp48.Group = 3; 
		    ret.Add(48, temp48); 
             
			Chest temp49 = new Chest(); 
			temp49.Id = 49; 
			temp49.Group = 3; 
		    ret.Add(49, temp49); 
             
			Chest temp50 = new Chest(); 
			temp50.Id = 50; 
			temp50.Group = 3; 
		    ret.Add(50, temp50); 
             
			Chest temp51 = new Chest(); 
			temp51.Id = 51; 
			temp51.Group = 3; 
		    ret.Add(51, temp51); 
             
			Chest temp52 = new Chest(); 
			temp52.Id = 52; 
			temp52.Group = 3; 
		    ret.Add(52, temp52); 
             
			Chest temp53 = new Chest(); 
			temp53.Id = 53; 
			temp53.Group = 3; 
		    ret.Add(53, temp53); 
             
			Chest temp54 = new Chest(); 
			temp54.Id = 54; 
			temp54.Group = 3; 
		    ret.Add(54, temp54); 
             
			Chest temp55 = new Chest(); 
			temp55.Id = 55; 
			temp55.Group = 3; 
		    ret.Add(55, temp55); 
             
			Chest temp56 = new Chest(); 
			temp56.Id = 56; 
			temp56.Group = 3; 
		    ret.Add(56, temp56); 
             
			Chest temp57 = new Chest(); 
			temp57.Id = 57; 
			temp57.Group = 3; 
		    ret.Add(57, temp57); 
             
			Chest temp58 = new Chest(); 
			temp58.Id = 58; 
			temp58.Group = 3; 
		    ret.Add(58, temp58); 
             
			Chest temp59 = new Chest(); 
			temp59.Id = 59; 
			temp59.Group = 3; 
		    ret.Add(59, temp59); 
             
			// Group 4 starts at Id 60 and runs through Id 87, which gives 28 records. The number
			// of records differs from group to group, so a group's size has to be counted from the
			// Group values and cannot be taken as a fixed number.
			Chest temp60 = new Chest(); 
			temp60.Id = 60; 
			temp60.Group = 4; 
		    ret.Add(60, temp60); 
             
			Chest temp61 = new Chest(); 
			temp61.Id = 61; 
			temp61.Group = 4; 
		    ret.Add(61, temp61); 
             
			Chest temp62 = new Chest(); 
			temp62.Id = 62; 
			temp62.Group = 4; 
		    ret.Add(62, temp62); 
             
			Chest temp63 = new Chest(); 
			temp63.Id = 63; 
			temp63.Group = 4; 
		    ret.Add(63, temp63); 
             
			Chest temp64 = new Chest(); 
			temp64.Id = 64; 
			temp64.Group = 4; 
		    ret.Add(64, temp64); 
             
			Chest temp65 = new Chest(); 
			temp65.Id = 65; 
			temp65.Group = 4; 
		    ret.Add(65, temp65); 
             
			Chest temp66 = new Chest(); 
			temp66.Id = 66; 
			temp66.Group = 4; 
		    ret.Add(66, temp66); 
             
			Chest temp67 = new Chest(); 
			temp67.Id = 67; 
			temp67.Group = 4; 
		    ret.Add(67, temp67); 
             
			Chest temp68 = new Chest(); 
			temp68.Id = 68; 
			temp68.Group = 4; 
		    ret.Add(68, temp68); 
             
			Chest temp69 = new Chest(); 
			temp69.Id = 69; 
			temp69.Group = 4; 
		    ret.Add(69, temp69); 
             
			Chest temp70 = new Chest(); 
			temp70.Id = 70; 
			temp70.Group = 4; 
		    ret.Add(70, temp70); 
             
			Chest temp71 = new Chest(); 
			temp71.Id = 71; 
			temp71.Group = 4; 
		    ret.Add(71, temp71); 
             
			Chest temp72 = new Chest(); 
			temp72.Id = 72; 
			temp72.Group = 4; 
		    ret.Add(72, temp72); 
             
			Chest temp73 = new Chest(); 
			temp73.Id = 73; 
			temp73.Group = 4; 
		    ret.Add(73, temp73); 
             
			Chest temp74 = new Chest(); 
			temp74.Id = 74; 
			temp74.Group = 4; 
		    ret.Add(74, temp74); 
             
			Chest temp75 = new Chest(); 
			temp75.Id = 75; 
			temp75.Group = 4; 
		    ret.Add(75, temp75); 
             
			Chest temp76 = new Chest(); 
			temp76.Id = 76; 
			temp76.Group = 4; 
		    ret.Add(76, temp76); 
             
			Chest temp77 = new Chest(); 
			temp77.Id = 77; 
			temp77.Group = 4; 
		    ret.Add(77, temp77); 
             
			Chest temp78 = new Chest(); 
			temp78.Id = 78; 
			temp78.Group = 4; 
		    ret.Add(78, temp78); 
             
			Chest temp79 = new Chest(); 
			temp79.Id = 79; 
			temp79.Group = 4; 
		    ret.Add(79, temp79); 
             
			Chest temp80 = new Chest(); 
			temp80.Id = 80; 
			temp80.Group = 4; 
		    ret.Add(80, temp80); 
             
			Chest temp81 = new Chest(); 
			temp81.Id = 81; 
			temp81.Group = 4; 
		    ret.Add(81, temp81); 
             
			Chest temp82 = new Chest(); 
			temp82.Id = 82; 
			temp82.Group = 4; 
		    ret.Add(82, temp82); 
             
			Chest temp83 = new Chest(); 
			temp83.Id = 83; 
			temp83.Group = 4; 
		    ret.Add(83, temp83); 
             
			Chest temp84 = new Chest(); 
			temp84.Id = 84; 
			temp84.Group = 4; 
		    ret.Add(84, temp84); 
             
			Chest temp85 = new Chest(); 
			temp85.Id = 85; 
			temp85.Group = 4; 
		    ret.Add(85, temp85); 
             
			Chest temp86 = new Chest(); 
			temp86.Id = 86; 
			temp86.Group = 4; 
		    ret.Add(86, temp86); 
             
			Chest temp87 = new Chest(); 
			temp87.Id = 87; 
			temp87.Group = 4; 
		    ret.Add(87, temp87); 
             
			// Group 5 starts at Id 88 and runs through Id 110, which gives 23 records. Together
			// with the groups above, the running total at Id 110 is 110 records: 12 + 22 + 25 + 28
			// + 23.
			Chest temp88 = new Chest(); 
			temp88.Id = 88; 
			temp88.Group = 5; 
		    ret.Add(88, temp88); 
             
			Chest temp89 = new Chest(); 
			temp89.Id = 89; 
			temp89.Group = 5; 
		    ret.Add(89, temp89); 
             
			Chest temp90 = new Chest(); 
			temp90.Id = 90; 
			temp90.Group = 5; 
		    ret.Add(90, temp90); 
             
			Chest temp91 = new Chest(); 
			temp91.Id = 91; 
			temp91.Group = 5; 
		    ret.Add(91, temp91); 
             
			Chest temp92 = new Chest(); 
			temp92.Id = 92; 
			temp92.Group = 5; 
		    ret.Add(92, temp92); 
             
			Chest temp93 = new Chest(); 
			temp93.Id = 93; 
			temp93.Group = 5; 
		    ret.Add(93, temp93); 
             
			Chest temp94 = new Chest(); 
			temp94.Id = 94; 
			temp94.Group = 5; 
		    ret.Add(94, temp94); 
             
			Chest temp95 = new Chest(); 
			temp95.Id = 95; 
			temp95.Group = 5; 
		    ret.Add(95, temp95); 
             
			Chest temp96 = new Chest(); 
			temp96.Id = 96; 
			temp96.Group = 5; 
		    ret.Add(96, temp96); 
             
			Chest temp97 = new Chest(); 
			temp97.Id = 97; 
			temp97.Group = 5; 
		    ret.Add(97, temp97); 
             
			Chest temp98 = new Chest(); 
			temp98.Id = 98; 
			temp98.Group = 5; 
		    ret.Add(98, temp98); 
             
			Chest temp99 = new Chest(); 
			temp99.Id = 99; 
			temp99.Group = 5; 
		    ret.Add(99, temp99); 
             
			Chest temp100 = new Chest(); 
			temp100.Id = 100; 
			temp100.Group = 5; 
		    ret.Add(100, temp100); 
             
			Chest temp101 = new Chest(); 
			temp101.Id = 101; 
			temp101.Group = 5; 
		    ret.Add(101, temp101); 
             
			Chest temp102 = new Chest(); 
			temp102.Id = 102; 
			temp102.Group = 5; 
		    ret.Add(102, temp102); 
             
			Chest temp103 = new Chest(); 
			temp103.Id = 103; 
			temp103.Group = 5; 
		    ret.Add(103, temp103); 
             
			Chest temp104 = new Chest(); 
			temp104.Id = 104; 
			temp104.Group = 5; 
		    ret.Add(104, temp104); 
             
			Chest temp105 = new Chest(); 
			temp105.Id = 105; 
			temp105.Group = 5; 
		    ret.Add(105, temp105); 
             
			Chest temp106 = new Chest(); 
			temp106.Id = 106; 
			temp106.Group = 5; 
		    ret.Add(106, temp106); 
             
			Chest temp107 = new Chest(); 
			temp107.Id = 107; 
			temp107.Group = 5; 
		    ret.Add(107, temp107); 
             
			Chest temp108 = new Chest(); 
			temp108.Id = 108; 
			temp108.Group = 5; 
		    ret.Add(108, temp108); 
             
			Chest temp109 = new Chest(); 
			temp109.Id = 109; 
			temp109.Group = 5; 
		    ret.Add(109, temp109); 
             
			Chest temp110 = new Chest(); 
			temp110.Id = 110; 
			temp110.Group = 5; 
		    ret.Add(110, temp110); 
             
			// Group 6 starts at Id 111 and runs through Id 140, which gives 30 records.
			Chest temp111 = new Chest(); 
			temp111.Id = 111; 
			temp111.Group = 6; 
		    ret.Add(111, temp111); 
             
			Chest temp112 = new Chest(); 
			temp112.Id = 112; 
			temp112.Group = 6; 
		    ret.Add(112, temp112); 
             
			Chest temp113 = new Chest(); 
			temp113.Id = 113; 
			temp113.Group = 6; 
		    ret.Add(113, temp113); 
             
			Chest temp114 = new Chest(); 
			temp114.Id = 114; 
			temp114.Group = 6; 
		    ret.Add(114, temp114); 
             
			Chest temp115 = new Chest(); 
			temp115.Id = 115; 
			temp115.Group = 6; 
		    ret.Add(115, temp115); 
             
			Chest temp116 = new Chest(); 
			temp116.Id = 116; 
			temp116.Group = 6; 
		    ret.Add(116, temp116); 
             
			Chest temp117 = new Chest(); 
			temp117.Id = 117; 
			temp117.Group = 6; 
		    ret.Add(117, temp117); 
             
			Chest temp118 = new Chest(); 
			temp118.Id = 118; 
			temp118.Group = 6; 
		    ret.Add(118, temp118); 
             
			Chest temp119 = new Chest(); 
			temp119.Id = 119; 
			temp119.Group = 6; 
		    ret.Add(119, temp119); 
             
			Chest temp120 = new Chest(); 
			temp120.Id = 120; 
			temp120.Group = 6; 
		    ret.Add(120, temp120); 
             
			Chest temp121 = new Chest(); 
			temp121.Id = 121; 
			temp121.Group = 6; 
		    ret.Add(121, temp121); 
             
			Chest temp122 = new Chest(); 
			temp122.Id = 122; 
			temp122.Group = 6; 
		    ret.Add(122, temp122); 
             
			Chest temp123 = new Chest(); 
			temp123.Id = 123; 
			temp123.Group = 6; 
		    ret.Add(123, temp123); 
             
			Chest temp124 = new Chest(); 
			temp124.Id = 124; 
			temp124.Group = 6; 
		    ret.Add(124, temp124); 
             
			Chest temp125 = new Chest(); 
			temp125.Id = 125; 
			temp125.Group = 6; 
		    ret.Add(125, temp125); 
             
			Chest temp126 = new Chest(); 
			temp126.Id = 126; 
			temp126.Group = 6; 
		    ret.Add(126, temp126); 
             
			Chest temp127 = new Chest(); 
			temp127.Id = 127; 
			temp127.Group = 6; 
		    ret.Add(127, temp127); 
             
			Chest temp128 = new Chest(); 
			temp128.Id = 128; 
			temp128.Group = 6; 
		    ret.Add(128, temp128); 
             
			Chest temp129 = new Chest(); 
			temp129.Id = 129; 
			temp129.Group = 6; 
		    ret.Add(129, temp129); 
             
			Chest temp130 = new Chest(); 
			temp130.Id = 130; 
			temp130.Group = 6; 
		    ret.Add(130, temp130); 
             
			Chest temp131 = new Chest(); 
			temp131.Id = 131; 
			temp131.Group = 6; 
		    ret.Add(131, temp131); 
             
			Chest temp132 = new Chest(); 
			temp132.Id = 132; 
			temp132.Group = 6; 
		    ret.Add(132, temp132); 
             
			Chest temp133 = new Chest(); 
			temp133.Id = 133; 
			temp133.Group = 6; 
		    ret.Add(133, temp133); 
             
			Chest temp134 = new Chest(); 
			temp134.Id = 134; 
			temp134.Group = 6; 
		    ret.Add(134, temp134); 
             
			Chest temp135 = new Chest(); 
			temp135.Id = 135; 
			temp135.Group = 6; 
		    ret.Add(135, temp135); 
             
			Chest temp136 = new Chest(); 
			temp136.Id = 136; 
			temp136.Group = 6; 
		    ret.Add(136, temp136); 
             
			Chest temp137 = new Chest(); 
			temp137.Id = 137; 
			temp137.Group = 6; 
		    ret.Add(137, temp137); 
             
			Chest temp138 = new Chest(); 
			temp138.Id = 138; 
			temp138.Group = 6; 
		    ret.Add(138, temp138); 
             
			Chest temp139 = new Chest(); 
			temp139.Id = 139; 
			temp139.Group = 6; 
		    ret.Add(139, temp139); 
             
			Chest temp140 = new Chest(); 
			temp140.Id = 140; 
			temp140.Group = 6; 
		    ret.Add(140, temp140); 
             
			// Group 7 starts at Id 141 and runs through Id 171, which gives 31 records. At Id 171
			// the running total is 171 records, still one record per Id with no gaps.
			Chest temp141 = new Chest(); 
			temp141.Id = 141; 
			temp141.Group = 7; 
		    ret.Add(141, temp141); 
             
			Chest temp142 = new Chest(); 
			temp142.Id = 142; 
			temp142.Group = 7; 
		    ret.Add(142, temp142); 
             
			Chest temp143 = new Chest(); 
			temp143.Id = 143; 
			temp143.Group = 7; 
		    ret.Add(143, temp143); 
             
			Chest temp144 = new Chest(); 
			temp144.Id = 144; 
			temp144.Group = 7; 
		    ret.Add(144, temp144); 
             
			Chest temp145 = new Chest(); 
			temp145.Id = 145; 
			temp145.Group = 7; 
		    ret.Add(145, temp145); 
             
			Chest temp146 = new Chest(); 
			temp146.Id = 146; 
			temp146.Group = 7; 
		    ret.Add(146, temp146); 
             
			Chest temp147 = new Chest(); 
			temp147.Id = 147; 
			temp147.Group = 7; 
		    ret.Add(147, temp147); 
             
			Chest temp148 = new Chest(); 
			temp148.Id = 148; 
			temp148.Group = 7; 
		    ret.Add(148, temp148); 
             
			Chest temp149 = new Chest(); 
			temp149.Id = 149; 
			temp149.Group = 7; 
		    ret.Add(149, temp149); 
             
			Chest temp150 = new Chest(); 
			temp150.Id = 150; 
			temp150.Group = 7; 
		    ret.Add(150, temp150); 
             
			Chest temp151 = new Chest(); 
			temp151.Id = 151; 
			temp151.Group = 7; 
		    ret.Add(151, temp151); 
             
			Chest temp152 = new Chest(); 
			temp152.Id = 152; 
			temp152.Group = 7; 
		    ret.Add(152, temp152); 
             
			Chest temp153 = new Chest(); 
			temp153.Id = 153; 
			temp153.Group = 7; 
		    ret.Add(153, temp153); 
             
			Chest temp154 = new Chest(); 
			temp154.Id = 154; 
			temp154.Group = 7; 
		    ret.Add(154, temp154); 
             
			Chest temp155 = new Chest(); 
			temp155.Id = 155; 
			temp155.Group = 7; 
		    ret.Add(155, temp155); 
             
			Chest temp156 = new Chest(); 
			temp156.Id = 156; 
			temp156.Group = 7; 
		    ret.Add(156, temp156); 
             
			Chest temp157 = new Chest(); 
			temp157.Id = 157; 
			temp157.Group = 7; 
		    ret.Add(157, temp157); 
             
			Chest temp158 = new Chest(); 
			temp158.Id = 158; 
			temp158.Group = 7; 
		    ret.Add(158, temp158); 
             
			Chest temp159 = new Chest(); 
			temp159.Id = 159; 
			temp159.Group = 7; 
		    ret.Add(159, temp159); 
             
			Chest temp160 = new Chest(); 
			temp160.Id = 160; 
			temp160.Group = 7; 
		    ret.Add(160, temp160); 
             
			Chest temp161 = new Chest(); 
			temp161.Id = 161; 
			temp161.Group = 7; 
		    ret.Add(161, temp161); 
             
			Chest temp162 = new Chest(); 
			temp162.Id = 162; 
			temp162.Group = 7; 
		    ret.Add(162, temp162); 
             
			Chest temp163 = new Chest(); 
			temp163.Id = 163; 
			temp163.Group = 7; 
		    ret.Add(163, temp163); 
             
			Chest temp164 = new Chest(); 
			temp164.Id = 164; 
			temp164.Group = 7; 
		    ret.Add(164, temp164); 
             
			Chest temp165 = new Chest(); 
			temp165.Id = 165; 
			temp165.Group = 7; 
		    ret.Add(165, temp165); 
             
			Chest temp166 = new Chest(); 
			temp166.Id = 166; 
			temp166.Group = 7; 
		    ret.Add(166, temp166); 
             
			Chest temp167 = new Chest(); 
			temp167.Id = 167; 
			temp167.Group = 7; 
		    ret.Add(167, temp167); 
             
			Chest temp168 = new Chest(); 
			temp168.Id = 168; 
			temp168.Group = 7; 
		    ret.Add(168, temp168); 
             
			Chest temp169 = new Chest(); 
			temp169.Id = 169; 
			temp169.Group = 7; 
		    ret.Add(169, temp169); 
             
			Chest temp170 = new Chest(); 
			temp170.Id = 170; 
			temp170.Group = 7; 
		    ret.Add(170, temp170); 
             
			Chest temp171 = new Chest(); 
			temp171.Id = 171; 
			temp171.Group = 7; 
		    ret.Add(171, temp171); 
             
			// Group 8 starts at Id 172 and runs to the last record, Id 208, which gives 37
			// records, the most of any group. The eight group sizes, 12, 22, 25, 28, 23, 30, 31
			// and 37, add up to 208, the capacity given when the dictionary was created.
			Chest temp172 = new Chest(); 
			temp172.Id = 172; 
			temp172.Group = 8; 
		    ret.Add(172, temp172); 
             
			Chest temp173 = new Chest(); 
			temp173.Id = 173; 
			temp173.Group = 8; 
		    ret.Add(173, temp173); 
             
			Chest temp174 = new Chest(); 
			temp174.Id = 174; 
			temp174.Group = 8; 
		    ret.Add(174, temp174); 
             
			Chest temp175 = new Chest(); 
			temp175.Id = 175; 
			temp175.Group = 8; 
		    ret.Add(175, temp175); 
             
			Chest temp176 = new Chest(); 
			temp176.Id = 176; 
			temp176.Group = 8; 
		    ret.Add(176, temp176); 
             
			Chest temp177 = new Chest(); 
			temp177.Id = 177; 
			temp177.Group = 8; 
		    ret.Add(177, temp177); 
             
			Chest temp178 = new Chest(); 
			temp178.Id = 178; 
			temp178.Group = 8; 
		    ret.Add(178, temp178); 
             
			Chest temp179 = new Chest(); 
			temp179.Id = 179; 
			temp179.Group = 8; 
		    ret.Add(179, temp179); 
             
			Chest temp180 = new Chest(); 
			temp180.Id = 180; 
			temp180.Group = 8; 
		    ret.Add(180, temp180); 
             
			Chest temp181 = new Chest(); 
			temp181.Id = 181; 
			temp181.Group = 8; 
		    ret.Add(181, temp181); 
             
			Chest temp182 = new Chest(); 
			temp182.Id = 182; 
			temp182.Group = 8; 
		    ret.Add(182, temp182); 
             
			Chest temp183 = new Chest(); 
			temp183.Id = 183; 
			temp183.Group = 8; 
		    ret.Add(183, temp183); 
             
			Chest temp184 = new Chest(); 
			temp184.Id = 184; 
			temp184.Group = 8; 
		    ret.Add(184, temp184); 
             
			Chest temp185 = new Chest(); 
			temp185.Id = 185; 
			temp185.Group = 8; 
		    ret.Add(185, temp185); 
             
			Chest temp186 = new Chest(); 
			temp186.Id = 186; 
			temp186.Group = 8; 
		    ret.Add(186, temp186); 
             
			Chest temp187 = new Chest(); 
			temp187.Id = 187; 
			temp187.Group = 8; 
		    ret.Add(187, temp187); 
             
			Chest temp188 = new Chest(); 
			temp188.Id = 188; 
			temp188.Group = 8; 
		    ret.Add(188, temp188); 
             
			Chest temp189 = new Chest(); 
			temp189.Id = 189; 
			temp189.Group = 8; 
		    ret.Add(189, temp189); 
             
			Chest temp190 = new Chest(); 
			temp190.Id = 190; 
			temp190.Group = 8; 
		    ret.Add(190, temp190); 
             
			Chest temp191 = new Chest(); 
			temp191.Id = 191; 
			temp191.Group = 8; 
		    ret.Add(191, temp191); 
             
			Chest temp192 = new Chest(); 
			temp192.Id = 192; 
			temp192.Group = 8; 
		    ret.Add(192, temp192); 
             
			Chest temp193 = new Chest(); 
			temp193.Id = 193; 
			temp193.Group = 8; 
		    ret.Add(193, temp193); 
             
			Chest temp194 = new Chest(); 
			temp194.Id = 194; 
			temp194.Group = 8; 
		    ret.Add(194, temp194); 
             
			Chest temp195 = new Chest(); 
			temp195.Id = 195; 
			temp195.Group = 8; 
		    ret.Add(195, temp195); 
             
			Chest temp196 = new Chest(); 
			temp196.Id = 196; 
			temp196.Group = 8; 
		    ret.Add(196, temp196); 
             
			Chest temp197 = new Chest(); 
			temp197.Id = 197; 
			temp197.Group = 8; 
		    ret.Add(197, temp197); 
             
			Chest temp198 = new Chest(); 
			temp198.Id = 198; 
			temp198.Group = 8; 
		    ret.Add(198, temp198); 
             
			Chest temp199 = new Chest(); 
			temp199.Id = 199; 
			temp199.Group = 8; 
		    ret.Add(199, temp199); 
             
			Chest temp200 = new Chest(); 
			temp200.Id = 200; 
			temp200.Group = 8; 
		    ret.Add(200, temp200); 
             
			Chest temp201 = new Chest(); 
			temp201.Id = 201; 
			temp201.Group = 8; 
		    ret.Add(201, temp201); 
             
			Chest temp202 = new Chest(); 
			temp202.Id = 202; 
			temp202.Group = 8; 
		    ret.Add(202, temp202); 
             
			Chest temp203 = new Chest(); 
			temp203.Id = 203; 
			temp203.Group = 8; 
		    ret.Add(203, temp203); 
             
			Chest temp204 = new Chest(); 
			temp204.Id = 204; 
			temp204.Group = 8; 
		    ret.Add(204, temp204); 
             
			Chest temp205 = new Chest(); 
			temp205.Id = 205; 
			temp205.Group = 8; 
		    ret.Add(205, temp205); 
             
			Chest temp206 = new Chest(); 
			temp206.Id = 206; 
			temp206.Group = 8; 
		    ret.Add(206, temp206); 
             
			Chest temp207 = new Chest(); 
			temp207.Id = 207; 
			temp207.Group = 8; 
		    ret.Add(207, temp207); 
             
			// Id 208 is the last record and the highest key. With this Add the dictionary holds
			// exactly 208 entries, keyed from 1 to 208, and reaches the capacity it was given. A
			// record added after this one would be number 209, and the capacity should be raised
			// to match.
			Chest temp208 = new Chest(); 
			temp208.Id = 208; 
			temp208.Group = 8; 
		    ret.Add(208, temp208); 
            // The table is registered only after all 208 Add calls have succeeded, so a failure
            // above leaves "Chest" unregistered rather than registering a partial table. Code that
            // reads classDataMap finds the Chest records under this exact string key. The
            // dictionary is passed to classDataMap without being copied here, so a change made
            // through either reference shows in both.
            classDataMap.Add("Chest", ret); 
		} 
	} 
} 
