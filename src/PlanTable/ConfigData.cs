/*
 * Builds the fixed unlock table for package slots and publishes it in the shared classDataMap
 * under a string key. One static method creates each PackageSlotUnlock row in code and stores it
 * in a local dictionary keyed by its Id. It hands that dictionary over in a single final step, so
 * readers of the map see nothing from this table until every row has been added. Each row carries
 * two cost strings of the form "prefix#amount", a flag named Advert and a Backpacks count.
 * Backpacks and the Cost2 amount both grow with every Id.
 */
using System.Collections.Generic;
using PlanTable;


namespace PlanTable
{
	internal partial class ConfigData
	{
		/// <summary>
		/// Takes no input and returns nothing; its effect comes from the final classDataMap.Add, so
		/// code that reads the "PackageSlotUnlock" entry depends on this method having run first.
		/// Each call builds a new set of 120 row objects through object initializers rather than
		/// reusing earlier ones. A repeated key in any dic.Add throws ArgumentException before the
		/// final Add is reached, which leaves classDataMap without this table.
		/// </summary>
		public static void PackageSlotUnlock()
		{
			// Keys equal each row's Id and run from 1 to 120 with no gaps. For Ids 1 to 19, Cost1
			// uses prefix 999 with amounts rising from 50000 to 2000000. From Id 20 on it uses
			// prefix 477 with an amount of Id − 17, so Id 20 gives 3 and Id 120 gives 103. Cost2
			// always uses prefix 1; its amount is 50 for Id 1 and 100 × (Id − 1) for every other
			// Id, so Id 3 gives 200. Advert is true only for Ids 1 to 15. Backpacks is 5 × Id up
			// to 75 at Id 15. It then rises by 10 to 200 at Id 27, by 20 to 460 at Id 40, and by
			// 40 from 500 at Id 41 to 3660 at Id 120.
			Dictionary<int, ConfigBase> dic = new Dictionary<int, ConfigBase>();

			//1
			dic.Add(1, new PackageSlotUnlock() {
				Id = 1,Cost1 = "999#50000",Cost2 = "1#50",Advert = true,Backpacks = 5
			});

			//2
			dic.Add(2, new PackageSlotUnlock() {
				Id = 2,Cost1 = "999#100000",Cost2 = "1#100",Advert = true,Backpacks = 10
			});

			//3
			dic.Add(3, new PackageSlotUnlock() {
				Id = 3,Cost1 = "999#150000",Cost2 = "1#200",Advert = true,Backpacks = 15
			});

			//4
			dic.Add(4, new PackageSlotUnlock() {
				Id = 4,Cost1 = "999#200000",Cost2 = "1#300",Advert = true,Backpacks = 20
			});

			//5
			dic.Add(5, new PackageSlotUnlock() {
				Id = 5,Cost1 = "999#250000",Cost2 = "1#400",Advert = true,Backpacks = 25
			});

			//6
			dic.Add(6, new PackageSlotUnlock() {
				Id = 6,Cost1 = "999#300000",Cost2 = "1#500",Advert = true,Backpacks = 30
			});

			//7
			dic.Add(7, new PackageSlotUnlock() {
				Id = 7,Cost1 = "999#350000",Cost2 = "1#600",Advert = true,Backpacks = 35
			});

			//8
			dic.Add(8, new PackageSlotUnlock() {
				Id = 8,Cost1 = "999#400000",Cost2 = "1#700",Advert = true,Backpacks = 40
			});

			//9
			dic.Add(9, new PackageSlotUnlock() {
				Id = 9,Cost1 = "999#450000",Cost2 = "1#800",Advert = true,Backpacks = 45
			});

			//10
			dic.Add(10, new PackageSlotUnlock() {
				Id = 10,Cost1 = "999#500000",Cost2 = "1#900",Advert = true,Backpacks = 50
			});

			//11
			dic.Add(11, new PackageSlotUnlock() {
				Id = 11,Cost1 = "999#600000",Cost2 = "1#1000",Advert = true,Backpacks = 55
			});

			//12
			dic.Add(12, new PackageSlotUnlock() {
				Id = 12,Cost1 = "999#700000",Cost2 = "1#1100",Advert = true,Backpacks = 60
			});

			//13
			dic.Add(13, new PackageSlotUnlock() {
				Id = 13,Cost1 = "999#800000",Cost2 = "1#1200",Advert = true,Backpacks = 65
			});

			//14
			dic.Add(14, new PackageSlotUnlock() {
				Id = 14,Cost1 = "999#1000000",Cost2 = "1#1300",Advert = true,Backpacks = 70
			});

			//15
			dic.Add(15, new PackageSlotUnlock() {
				Id = 15,Cost1 = "999#1200000",Cost2 = "1#1400",Advert = true,Backpacks = 75
			});

			//16
			dic.Add(16, new PackageSlotUnlock() {
				Id = 16,Cost1 = "999#1400000",Cost2 = "1#1500",Advert = false,Backpacks = 90
			});

			//17
			dic.Add(17, new PackageSlotUnlock() {
				Id = 17,Cost1 = "999#1600000",Cost2 = "1#1600",Advert = false,Backpacks = 100
			});

			//18
			dic.Add(18, new PackageSlotUnlock() {
				Id = 18,Cost1 = "999#1800000",Cost2 = "1#1700",Advert = false,Backpacks = 110
			});

			//19
			dic.Add(19, new PackageSlotUnlock() {
				Id = 19,Cost1 = "999#2000000",Cost2 = "1#1800",Advert = false,Backpacks = 120
			});

			//20
			dic.Add(20, new PackageSlotUnlock() {
				Id = 20,Cost1 = "477#3",Cost2 = "1#1900",Advert = false,Backpacks = 130
			});

			//21
			dic.Add(21, new PackageSlotUnlock() {
				Id = 21,Cost1 = "477#4",Cost2 = "1#2000",Advert = false,Backpacks = 140
			});

			//22
			dic.Add(22, new PackageSlotUnlock() {
				Id = 22,Cost1 = "477#5",Cost2 = "1#2100",Advert = false,Backpacks = 150
			});

			//23
			dic.Add(23, new PackageSlotUnlock() {
				Id = 23,Cost1 = "477#6",Cost2 = "1#2200",Advert = false,Backpacks = 160
			});

			//24
			dic.Add(24, new PackageSlotUnlock() {
				Id = 24,Cost1 = "477#7",Cost2 = "1#2300",Advert = false,Backpacks = 170
			});

			//25
			dic.Add(25, new PackageSlotUnlock() {
				Id = 25,Cost1 = "477#8",Cost2 = "1#2400",Advert = false,Backpacks = 180
			});

			//26
			dic.Add(26, new PackageSlotUnlock() {
				Id = 26,Cost1 = "477#9",Cost2 = "1#2500",Advert = false,Backpacks = 190
			});

			//27
			dic.Add(27, new PackageSlotUnlock() {
				Id = 27,Cost1 = "477#10",Cost2 = "1#2600",Advert = false,Backpacks = 200
			});

			//28
			dic.Add(28, new PackageSlotUnlock() {
				Id = 28,Cost1 = "477#11",Cost2 = "1#2700",Advert = false,Backpacks = 220
			});

			//29
			dic.Add(29, new PackageSlotUnlock() {
				Id = 29,Cost1 = "477#12",Cost2 = "1#2800",Advert = false,Backpacks = 240
			});

			//30
			dic.Add(30, new PackageSlotUnlock() {
				Id = 30,Cost1 = "477#13",Cost2 = "1#2900",Advert = false,Backpacks = 260
			});

			//31
			dic.Add(31, new PackageSlotUnlock() {
				Id = 31,Cost1 = "477#14",Cost2 = "1#3000",Advert = false,Backpacks = 280
			});

			//32
			dic.Add(32, new PackageSlotUnlock() {
				Id = 32,Cost1 = "477#15",Cost2 = "1#3100",Advert = false,Backpacks = 300
			});

			//33
			dic.Add(33, new PackageSlotUnlock() {
				Id = 33,Cost1 = "477#16",Cost2 = "1#3200",Advert = false,Backpacks = 320
			});

			//34
			dic.Add(34, new PackageSlotUnlock() {
				Id = 34,Cost1 = "477#17",Cost2 = "1#3300",Advert = false,Backpacks = 340
			});

			//35
			dic.Add(35, new PackageSlotUnlock() {
				Id = 35,Cost1 = "477#18",Cost2 = "1#3400",Advert = false,Backpacks = 360
			});

			//36
			dic.Add(36, new PackageSlotUnlock() {
				Id = 36,Cost1 = "477#19",Cost2 = "1#3500",Advert = false,Backpacks = 380
			});

			//37
			dic.Add(37, new PackageSlotUnlock() {
				Id = 37,Cost1 = "477#20",Cost2 = "1#3600",Advert = false,Backpacks = 400
			});

			//38
			dic.Add(38, new PackageSlotUnlock() {
				Id = 38,Cost1 = "477#21",Cost2 = "1#3700",Advert = false,Backpacks = 420
			});

			//39
			dic.Add(39, new PackageSlotUnlock() {
				Id = 39,Cost1 = "477#22",Cost2 = "1#3800",Advert = false,Backpacks = 440
			});

			//40
			dic.Add(40, new PackageSlotUnlock() {
				Id = 40,Cost1 = "477#23",Cost2 = "1#3900",Advert = false,Backpacks = 460
			});

			//41
			dic.Add(41, new PackageSlotUnlock() {
				Id = 41,Cost1 = "477#24",Cost2 = "1#4000",Advert = false,Backpacks = 500
			});

			//42
			dic.Add(42, new PackageSlotUnlock() {
				Id = 42,Cost1 = "477#25",Cost2 = "1#4100",Advert = false,Backpacks = 540
			});

			//43
			dic.Add(43, new PackageSlotUnlock() {
				Id = 43,Cost1 = "477#26",Cost2 = "1#4200",Advert = false,Backpacks = 580
			});

			//44
			dic.Add(44, new PackageSlotUnlock() {
				Id = 44,Cost1 = "477#27",Cost2 = "1#4300",Advert = false,Backpacks = 620
			});

			//45
			dic.Add(45, new PackageSlotUnlock() {
				Id = 45,Cost1 = "477#28",Cost2 = "1#4400",Advert = false,Backpacks = 660
			});

			//46
			dic.Add(46, new PackageSlotUnlock() {
				Id = 46,Cost1 = "477#29",Cost2 = "1#4500",Advert = false,Backpacks = 700
			});

			//47
			dic.Add(47, new PackageSlotUnlock() {
				Id = 47,Cost1 = "477#30",Cost2 = "1#4600",Advert = false,Backpacks = 740
			});

			//48
			dic.Add(48, new PackageSlotUnlock() {
				Id = 48,Cost1 = "477#31",Cost2 = "1#4700",Advert = false,Backpacks = 780
			});

			//49
			dic.Add(49, new PackageSlotUnlock() {
				Id = 49,Cost1 = "477#32",Cost2 = "1#4800",Advert = false,Backpacks = 820
			});

			//50
			dic.Add(50, new PackageSlotUnlock() {
				Id = 50,Cost1 = "477#33",Cost2 = "1#4900",Advert = false,Backpacks = 860
			});

			//51
			dic.Add(51, new PackageSlotUnlock() {
				Id = 51,Cost1 = "477#34",Cost2 = "1#5000",Advert = false,Backpacks = 900
			});

			//52
			dic.Add(52, new PackageSlotUnlock() {
				Id = 52,Cost1 = "477#35",Cost2 = "1#5100",Advert = false,Backpacks = 940
			});

			//53
			dic.Add(53, new PackageSlotUnlock() {
				Id = 53,Cost1 = "477#36",Cost2 = "1#5200",Advert = false,Backpacks = 980
			});

			//54
			dic.Add(54, new PackageSlotUnlock() {
				Id = 54,Cost1 = "477#37",Cost2 = "1#5300",Advert = false,Backpacks = 1020
			});

			//55
			dic.Add(55, new PackageSlotUnlock() {
				Id = 55,Cost1 = "477#38",Cost2 = "1#5400",Advert = false,Backpacks = 1060
			});

			//56
			dic.Add(56, new PackageSlotUnlock() {
				Id = 56,Cost1 = "477#39",Cost2 = "1#5500",Advert = false,Backpacks = 1100
			});

			//57
			dic.Add(57, new PackageSlotUnlock() {
				Id = 57,Cost1 = "477#40",Cost2 = "1#5600",Advert = false,Backpacks = 1140
			});

			//58
			dic.Add(58, new PackageSlotUnlock() {
				Id = 58,Cost1 = "477#41",Cost2 = "1#5700",Advert = false,Backpacks = 1180
			});

			//59
			dic.Add(59, new PackageSlotUnlock() {
				Id = 59,Cost1 = "477#42",Cost2 = "1#5800",Advert = false,Backpacks = 1220
			});

			//60
			dic.Add(60, new PackageSlotUnlock() {
				Id = 60,Cost1 = "477#43",Cost2 = "1#5900",Advert = false,Backpacks = 1260
			});

			//61
			dic.Add(61, new PackageSlotUnlock() {
				Id = 61,Cost1 = "477#44",Cost2 = "1#6000",Advert = false,Backpacks = 1300
			});

			//62
			dic.Add(62, new PackageSlotUnlock() {
				Id = 62,Cost1 = "477#45",Cost2 = "1#6100",Advert = false,Backpacks = 1340
			});

			//63
			dic.Add(63, new PackageSlotUnlock() {
				Id = 63,Cost1 = "477#46",Cost2 = "1#6200",Advert = false,Backpacks = 1380
			});

			//64
			dic.Add(64, new PackageSlotUnlock() {
				Id = 64,Cost1 = "477#47",Cost2 = "1#6300",Advert = false,Backpacks = 1420
			});

			//65
			dic.Add(65, new PackageSlotUnlock() {
				Id = 65,Cost1 = "477#48",Cost2 = "1#6400",Advert = false,Backpacks = 1460
			});

			//66
			dic.Add(66, new PackageSlotUnlock() {
				Id = 66,Cost1 = "477#49",Cost2 = "1#6500",Advert = false,Backpacks = 1500
			});

			//67
			dic.Add(67, new PackageSlotUnlock() {
				Id = 67,Cost1 = "477#50",Cost2 = "1#6600",Advert = false,Backpacks = 1540
			});

			//68
			dic.Add(68, new PackageSlotUnlock() {
				Id = 68,Cost1 = "477#51",Cost2 = "1#6700",Advert = false,Backpacks = 1580
			});

			//69
			dic.Add(69, new PackageSlotUnlock() {
				Id = 69,Cost1 = "477#52",Cost2 = "1#6800",Advert = false,Backpacks = 1620
			});

			//70
			dic.Add(70, new PackageSlotUnlock() {
				Id = 70,Cost1 = "477#53",Cost2 = "1#6900",Advert = false,Backpacks = 1660
			});

			//71
			dic.Add(71, new PackageSlotUnlock() {
				Id = 71,Cost1 = "477#54",Cost2 = "1#7000",Advert = false,Backpacks = 1700
			});

			//72
			dic.Add(72, new PackageSlotUnlock() {
				Id = 72,Cost1 = "477#55",Cost2 = "1#7100",Advert = false,Backpacks = 1740
			});

			//73
			dic.Add(73, new PackageSlotUnlock() {
				Id = 73,Cost1 = "477#56",Cost2 = "1#7200",Advert = false,Backpacks = 1780
			});

			//74
			dic.Add(74, new PackageSlotUnlock() {
				Id = 74,Cost1 = "477#57",Cost2 = "1#7300",Advert = false,Backpacks = 1820
			});

			//75
			dic.Add(75, new PackageSlotUnlock() {
				Id = 75,Cost1 = "477#58",Cost2 = "1#7400",Advert = false,Backpacks = 1860
			});

			//76
			dic.Add(76, new PackageSlotUnlock() {
				Id = 76,Cost1 = "477#59",Cost2 = "1#7500",Advert = false,Backpacks = 1900
			});

			//77
			dic.Add(77, new PackageSlotUnlock() {
				Id = 77,Cost1 = "477#60",Cost2 = "1#7600",Advert = false,Backpacks = 1940
			});

			//78
			dic.Add(78, new PackageSlotUnlock() {
				Id = 78,Cost1 = "477#61",Cost2 = "1#7700",Advert = false,Backpacks = 1980
			});

			//79
			dic.Add(79, new PackageSlotUnlock() {
				Id = 79,Cost1 = "477#62",Cost2 = "1#7800",Advert = false,Backpacks = 2020
			});

			//80
			dic.Add(80, new PackageSlotUnlock() {
				Id = 80,Cost1 = "477#63",Cost2 = "1#7900",Advert = false,Backpacks = 2060
			});

			//81
			dic.Add(81, new PackageSlotUnlock() {
				Id = 81,Cost1 = "477#64",Cost2 = "1#8000",Advert = false,Backpacks = 2100
			});

			//82
			dic.Add(82, new PackageSlotUnlock() {
				Id = 82,Cost1 = "477#65",Cost2 = "1#8100",Advert = false,Backpacks = 2140
			});

			//83
			dic.Add(83, new PackageSlotUnlock() {
				Id = 83,Cost1 = "477#66",Cost2 = "1#8200",Advert = false,Backpacks = 2180
			});

			//84
			dic.Add(84, new PackageSlotUnlock() {
				Id = 84,Cost1 = "477#67",Cost2 = "1#8300",Advert = false,Backpacks = 2220
			});

			//85
			dic.Add(85, new PackageSlotUnlock() {
				Id = 85,Cost1 = "477#68",Cost2 = "1#8400",Advert = false,Backpacks = 2260
			});

			//86
			dic.Add(86, new PackageSlotUnlock() {
				Id = 86,Cost1 = "477#69",Cost2 = "1#8500",Advert = false,Backpacks = 2300
			});

			//87
			dic.Add(87, new PackageSlotUnlock() {
				Id = 87,Cost1 = "477#70",Cost2 = "1#8600",Advert = false,Backpacks = 2340
			});

			//88
			dic.Add(88, new PackageSlotUnlock() {
				Id = 88,Cost1 = "477#71",Cost2 = "1#8700",Advert = false,Backpacks = 2380
			});

			//89
			dic.Add(89, new PackageSlotUnlock() {
				Id = 89,Cost1 = "477#72",Cost2 = "1#8800",Advert = false,Backpacks = 2420
			});

			//90
			dic.Add(90, new PackageSlotUnlock() {
				Id = 90,Cost1 = "477#73",Cost2 = "1#8900",Advert = false,Backpacks = 2460
			});

			//91
			dic.Add(91, new PackageSlotUnlock() {
				Id = 91,Cost1 = "477#74",Cost2 = "1#9000",Advert = false,Backpacks = 2500
			});

			//92
			dic.Add(92, new PackageSlotUnlock() {
				Id = 92,Cost1 = "477#75",Cost2 = "1#9100",Advert = false,Backpacks = 2540
			});

			//93
			dic.Add(93, new PackageSlotUnlock() {
				Id = 93,Cost1 = "477#76",Cost2 = "1#9200",Advert = false,Backpacks = 2580
			});

			//94
			dic.Add(94, new PackageSlotUnlock() {
				Id = 94,Cost1 = "477#77",Cost2 = "1#9300",Advert = false,Backpacks = 2620
			});

			//95
			dic.Add(95, new PackageSlotUnlock() {
				Id = 95,Cost1 = "477#78",Cost2 = "1#9400",Advert = false,Backpacks = 2660
			});

			//96
			dic.Add(96, new PackageSlotUnlock() {
				Id = 96,Cost1 = "477#79",Cost2 = "1#9500",Advert = false,Backpacks = 2700
			});

			//97
			dic.Add(97, new PackageSlotUnlock() {
				Id = 97,Cost1 = "477#80",Cost2 = "1#9600",Advert = false,Backpacks = 2740
			});

			//98
			dic.Add(98, new PackageSlotUnlock() {
				Id = 98,Cost1 = "477#81",Cost2 = "1#9700",Advert = false,Backpacks = 2780
			});

			//99
			dic.Add(99, new PackageSlotUnlock() {
				Id = 99,Cost1 = "477#82",Cost2 = "1#9800",Advert = false,Backpacks = 2820
			});

			//100
			dic.Add(100, new PackageSlotUnlock() {
				Id = 100,Cost1 = "477#83",Cost2 = "1#9900",Advert = false,Backpacks = 2860
			});

			//101
			dic.Add(101, new PackageSlotUnlock() {
				Id = 101,Cost1 = "477#84",Cost2 = "1#10000",Advert = false,Backpacks = 2900
			});

			//102
			dic.Add(102, new PackageSlotUnlock() {
				Id = 102,Cost1 = "477#85",Cost2 = "1#10100",Advert = false,Backpacks = 2940
			});

			//103
			dic.Add(103, new PackageSlotUnlock() {
				Id = 103,Cost1 = "477#86",Cost2 = "1#10200",Advert = false,Backpacks = 2980
			});

			//104
			dic.Add(104, new PackageSlotUnlock() {
				Id = 104,Cost1 = "477#87",Cost2 = "1#10300",Advert = false,Backpacks = 3020
			});

			//105
			dic.Add(105, new PackageSlotUnlock() {
				Id = 105,Cost1 = "477#88",Cost2 = "1#10400",Advert = false,Backpacks = 3060
			});

			//106
			dic.Add(106, new PackageSlotUnlock() {
				Id = 106,Cost1 = "477#89",Cost2 = "1#10500",Advert = false,Backpacks = 3100
			});

			//107
			dic.Add(107, new PackageSlotUnlock() {
				Id = 107,Cost1 = "477#90",Cost2 = "1#10600",Advert = false,Backpacks = 3140
			});

			//108
			dic.Add(108, new PackageSlotUnlock() {
				Id = 108,Cost1 = "477#91",Cost2 = "1#10700",Advert = false,Backpacks = 3180
			});

			//109
			dic.Add(109, new PackageSlotUnlock() {
				Id = 109,Cost1 = "477#92",Cost2 = "1#10800",Advert = false,Backpacks = 3220
			});

			//110
			dic.Add(110, new PackageSlotUnlock() {
				Id = 110,Cost1 = "477#93",Cost2 = "1#10900",Advert = false,Backpacks = 3260
			});

			//111
			dic.Add(111, new PackageSlotUnlock() {
				Id = 111,Cost1 = "477#94",Cost2 = "1#11000",Advert = false,Backpacks = 3300
			});

			//112
			dic.Add(112, new PackageSlotUnlock() {
				Id = 112,Cost1 = "477#95",Cost2 = "1#11100",Advert = false,Backpacks = 3340
			});

			//113
			dic.Add(113, new PackageSlotUnlock() {
				Id = 113,Cost1 = "477#96",Cost2 = "1#11200",Advert = false,Backpacks = 3380
			});

			//114
			dic.Add(114, new PackageSlotUnlock() {
				Id = 114,Cost1 = "477#97",Cost2 = "1#11300",Advert = false,Backpacks = 3420
			});

			//115
			dic.Add(115, new PackageSlotUnlock() {
				Id = 115,Cost1 = "477#98",Cost2 = "1#11400",Advert = false,Backpacks = 3460
			});

			//116
			dic.Add(116, new PackageSlotUnlock() {
				Id = 116,Cost1 = "477#99",Cost2 = "1#11500",Advert = false,Backpacks = 3500
			});

			//117
			dic.Add(117, new PackageSlotUnlock() {
				Id = 117,Cost1 = "477#100",Cost2 = "1#11600",Advert = false,Backpacks = 3540
			});

			//118
			dic.Add(118, new PackageSlotUnlock() {
				Id = 118,Cost1 = "477#101",Cost2 = "1#11700",Advert = false,Backpacks = 3580
			});

			//119
			dic.Add(119, new PackageSlotUnlock() {
				Id = 119,Cost1 = "477#102",Cost2 = "1#11800",Advert = false,Backpacks = 3620
			});

			//120
			dic.Add(120, new PackageSlotUnlock() {
				Id = 120,Cost1 = "477#103",Cost2 = "1#11900",Advert = false,Backpacks = 3660
			});

			// The dictionary is stored under the literal class name. Its values are typed as
			// ConfigBase, so a reader that fetches this entry must cast each value back to
			// PackageSlotUnlock to reach Cost1, Cost2, Advert or Backpacks. New rows belong above
			// this line, because this call is the step that publishes the finished dictionary.
			classDataMap.Add("PackageSlotUnlock", dic);
		}
	}
}
