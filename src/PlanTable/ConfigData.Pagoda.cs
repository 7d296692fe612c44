/*
 * Builds the 50-stage Pagoda table and registers it in classDataMap under "Pagoda". Each stage
 * sits in its own brace block, so the local name pagoda can be declared again for every stage. For
 * stage n, MonHp = 1000 + 500·n², MonRecovery = 10·n, Attack1 = 20 + 15·n and Defense = 10 + 10·n.
 * MonName changes every five stages, and Dropped gains extra entries on every fifth and every
 * tenth stage.
 */
using System.Collections.Generic;

namespace PlanTable
{
	partial class ConfigData
	{
		//天关
		public static void Pagoda (){
			// A capacity of 50 equals the number of stages added below, so the dictionary does not
			// grow while loading.
			Dictionary<int, ConfigBase> pagodaData = new Dictionary<int, ConfigBase>(50);
			
			{//第1关
				// Stage 1 is the base of the formulas: MonHp 1000 + 500·1 = 1500, MonRecovery 10,
				// Attack1 20 + 15 = 35 and Defense 10 + 10 = 20.
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 1;
				pagoda.MonName = "天关·守卫";
				pagoda.MonHp = 1500;
				pagoda.MonRecovery = 10;
				pagoda.Attack1 = 35;
				pagoda.Defense = 20;
				// Each Dropped entry is two numbers joined by #. The numbers before # are the same
				// on every stage, and the number after 999 is 10000·n, giving 10000 here and
				// 500000 on stage 50.
				pagoda.Dropped = new List<string>{"999#10000","509#5"};
				// The key given to Add is a literal separate from pagoda.Id, so a new stage must
				// set both to the same n; Add throws if that key already exists.
				pagodaData.Add(1,pagoda);
			}
			{//第2关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 2;
				pagoda.MonName = "天关·守卫";
				// From stage n to n + 1, MonHp rises by 500 + 1000·n, so each step is 1000 larger
				// than the one before: 1500 → 3000 (+1500), 3000 → 5500 (+2500), 5500 → 9000
				// (+3500).
				pagoda.MonHp = 3000;
				pagoda.MonRecovery = 20;
				// Unlike MonHp, these three grow in straight lines: MonRecovery by 10, Attack1 by
				// 15 and Defense by 10 per stage. Stage 25, for example, has 250, 395 and 260.
				pagoda.Attack1 = 50;
				pagoda.Defense = 30;
				// The number after 509 is 5 + n / 5 with integer division, so stages 1 to 4 give
				// 5, stage 5 gives 6, stage 10 gives 7 and stage 50 gives 15.
				pagoda.Dropped = new List<string>{"999#20000","509#5"};
				pagodaData.Add(2,pagoda);
			}
			{//第3关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 3;
				pagoda.MonName = "天关·守卫";
				pagoda.MonHp = 5500;
				pagoda.MonRecovery = 30;
				pagoda.Attack1 = 65;
				pagoda.Defense = 40;
				pagoda.Dropped = new List<string>{"999#30000","509#5"};
				pagodaData.Add(3,pagoda);
			}
			{//第4关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 4;
				pagoda.MonName = "天关·守卫";
				pagoda.MonHp = 9000;
				pagoda.MonRecovery = 40;
				pagoda.Attack1 = 80;
				pagoda.Defense = 50;
				pagoda.Dropped = new List<string>{"999#40000","509#5"};
				pagodaData.Add(4,pagoda);
			}
			{//第5关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 5;
				pagoda.MonName = "天关·守卫";
				pagoda.MonHp = 13500;
				pagoda.MonRecovery = 50;
				pagoda.Attack1 = 95;
				pagoda.Defense = 60;
				// Stage 5 is the first multiple of five, so a 511 entry appears here with n / 5 =
				// 1 after #; every fifth stage adds it, up to 511#10 on stage 50.
				pagoda.Dropped = new List<string>{"999#50000","509#6","511#1"};
				pagodaData.Add(5,pagoda);
			}
			{//第6关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 6;
				// MonName changes at stages 6, 11, 16 and so on up to 46, so each name covers five
				// stages: 1 to 5 share one, 6 to 10 the next, ten names in all.
				pagoda.MonName = "天关·先锋";
				pagoda.MonHp = 19000;
				pagoda.MonRecovery = 60;
				pagoda.Attack1 = 110;
				pagoda.Defense = 70;
				pagoda.Dropped = new List<string>{"999#60000","509#6"};
				pagodaData.Add(6,pagoda);
			}
			{//第7关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 7;
				pagoda.MonName = "天关·先锋";
				pagoda.MonHp = 25500;
				pagoda.MonRecovery = 70;
				pagoda.Attack1 = 125;
				pagoda.Defense = 80;
				pagoda.Dropped = new List<string>{"999#70000","509#6"};
				pagodaData.Add(7,pagoda);
			}
			{//第8关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 8;
				pagoda.MonName = "天关·先锋";
				pagoda.MonHp = 33000;
				pagoda.MonRecovery = 80;
				pagoda.Attack1 = 140;
				pagoda.Defense = 90;
				pagoda.Dropped = new List<string>{"999#80000","509#6"};
				pagodaData.Add(8,pagoda);
			}
			{//第9关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 9;
				pagoda.MonName = "天关·先锋";
				pagoda.MonHp = 41500;
				pagoda.MonRecovery = 90;
				pagoda.Attack1 = 155;
				pagoda.Defense = 100;
				pagoda.Dropped = new List<string>{"999#90000","509#6"};
				pagodaData.Add(9,pagoda);
			}
			{//第10关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 10;
				pagoda.MonName = "天关·先锋";
				// Check against the formula: 1000 + 500·10² = 51000.
				pagoda.MonHp = 51000;
				pagoda.MonRecovery = 100;
				pagoda.Attack1 = 170;
				pagoda.Defense = 110;
				// Stage 10 is the first multiple of ten and adds a fourth entry, 514, with n / 10
				// = 1 after #; it reaches 514#5 on stage 50. These stages list 999, 509, 511 and
				// 514 in that order.
				pagoda.Dropped = new List<string>{"999#100000","509#7","511#2","514#1"};
				pagodaData.Add(10,pagoda);
			}
			{//第11关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 11;
				pagoda.MonName = "天关·勇士";
				pagoda.MonHp = 61500;
				pagoda.MonRecovery = 110;
				pagoda.Attack1 = 185;
				pagoda.Defense = 120;
				pagoda.Dropped = new List<string>{"999#110000","509#7"};
				pagodaData.Add(11,pagoda);
			}
			{//第12关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 12;
				pagoda.MonName = "天关·勇士";
				pagoda.MonHp = 73000;
				pagoda.MonRecovery = 120;
				pagoda.Attack1 = 200;
				pagoda.Defense = 130;
				pagoda.Dropped = new List<string>{"999#120000","509#7"};
				pagodaData.Add(12,pagoda);
			}
			{//第13关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 13;
				pagoda.MonName = "天关·勇士";
				pagoda.MonHp = 85500;
				pagoda.MonRecovery = 130;
				pagoda.Attack1 = 215;
				pagoda.Defense = 140;
				pagoda.Dropped = new List<string>{"999#130000","509#7"};
				pagodaData.Add(13,pagoda);
			}
			{//第14关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 14;
				pagoda.MonName = "天关·勇士";
				pagoda.MonHp = 99000;
				pagoda.MonRecovery = 140;
				pagoda.Attack1 = 230;
				pagoda.Defense = 150;
				pagoda.Dropped = new List<string>{"999#140000","509#7"};
				pagodaData.Add(14,pagoda);
			}
			{//第15关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 15;
				pagoda.MonName = "天关·勇士";
				pagoda.MonHp = 113500;
				pagoda.MonRecovery = 150;
				pagoda.Attack1 = 245;
				pagoda.Defense = 160;
				pagoda.Dropped = new List<string>{"999#150000","509#8","511#3"};
				pagodaData.Add(15,pagoda);
			}
			{//第16关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 16;
				pagoda.MonName = "天关·统领";
				pagoda.MonHp = 129000;
				pagoda.MonRecovery = 160;
				pagoda.Attack1 = 260;
				pagoda.Defense = 170;
				pagoda.Dropped = new List<string>{"999#160000","509#8"};
				pagodaData.Add(16,pagoda);
			}
			{//第17关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 17;
				pagoda.MonName = "天关·统领";
				pagoda.MonHp = 145500;
				pagoda.MonRecovery = 170;
				pagoda.Attack1 = 275;
				pagoda.Defense = 180;
				pagoda.Dropped = new List<string>{"999#170000","509#8"};
				pagodaData.Add(17,pagoda);
			}
			{//第18关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 18;
				pagoda.MonName = "天关·统领";
				pagoda.MonHp = 163000;
				pagoda.MonRecovery = 180;
				pagoda.Attack1 = 290;
				pagoda.Defense = 190;
				pagoda.Dropped = new List<string>{"999#180000","509#8"};
				pagodaData.Add(18,pagoda);
			}
			{//第19关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 19;
				pagoda.MonName = "天关·统领";
				pagoda.MonHp = 181500;
				pagoda.MonRecovery = 190;
				pagoda.Attack1 = 305;
				pagoda.Defense = 200;
				pagoda.Dropped = new List<string>{"999#190000","509#8"};
				pagodaData.Add(19,pagoda);
			}
			{//第20关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 20;
				pagoda.MonName = "天关·统领";
				pagoda.MonHp = 201000;
				pagoda.MonRecovery = 200;
				pagoda.Attack1 = 320;
				pagoda.Defense = 210;
				// Stage 20 worked through: MonHp 1000 + 500·400 = 201000, Attack1 20 + 300 = 320,
				// Defense 10 + 200 = 210, 509 gives 5 + 4 = 9, 511 gives 4 and 514 gives 2.
				pagoda.Dropped = new List<string>{"999#200000","509#9","511#4","514#2"};
				pagodaData.Add(20,pagoda);
			}
			{//第21关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 21;
				pagoda.MonName = "天关·将军";
				pagoda.MonHp = 221500;
				pagoda.MonRecovery = 210;
				pagoda.Attack1 = 335;
				pagoda.Defense = 220;
				pagoda.Dropped = new List<string>{"999#210000","509#9"};
				pagodaData.Add(21,pagoda);
			}
			{//第22关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 22;
				pagoda.MonName = "天关·将军";
				pagoda.MonHp = 243000;
				pagoda.MonRecovery = 220;
				pagoda.Attack1 = 350;
				pagoda.Defense = 230;
				pagoda.Dropped = new List<string>{"999#220000","509#9"};
				pagodaData.Add(22,pagoda);
			}
			{//第23关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 23;
				pagoda.MonName = "天关·将军";
				pagoda.MonHp = 265500;
				pagoda.MonRecovery = 230;
				pagoda.Attack1 = 365;
				pagoda.Defense = 240;
				pagoda.Dropped = new List<string>{"999#230000","509#9"};
				pagodaData.Add(23,pagoda);
			}
			{//第24关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 24;
				pagoda.MonName = "天关·将军";
				pagoda.MonHp = 289000;
				pagoda.MonRecovery = 240;
				pagoda.Attack1 = 380;
				pagoda.Defense = 250;
				pagoda.Dropped = new List<string>{"999#240000","509#9"};
				pagodaData.Add(24,pagoda);
			}
			{//第25关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 25;
				pagoda.MonName = "天关·将军";
				pagoda.MonHp = 313500;
				pagoda.MonRecovery = 250;
				pagoda.Attack1 = 395;
				pagoda.Defense = 260;
				pagoda.Dropped = new List<string>{"999#250000","509#10","511#5"};
				pagodaData.Add(25,pagoda);
			}
			{//第26关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 26;
				pagoda.MonName = "天关·护法";
				// The step from stage 25 is 500 + 1000·25 = 25500, and 313500 + 25500 = 339000.
				pagoda.MonHp = 339000;
				pagoda.MonRecovery = 260;
				pagoda.Attack1 = 410;
				pagoda.Defense = 270;
				pagoda.Dropped = new List<string>{"999#260000","509#10"};
				pagodaData.Add(26,pagoda);
			}
			{//第27关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 27;
				pagoda.MonName = "天关·护法";
				pagoda.MonHp = 365500;
				pagoda.MonRecovery = 270;
				pagoda.Attack1 = 425;
				pagoda.Defense = 280;
				pagoda.Dropped = new List<string>{"999#270000","509#10"};
				pagodaData.Add(27,pagoda);
			}
			{//第28关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 28;
				pagoda.MonName = "天关·护法";
				pagoda.MonHp = 393000;
				pagoda.MonRecovery = 280;
				pagoda.Attack1 = 440;
				pagoda.Defense = 290;
				pagoda.Dropped = new List<string>{"999#280000","509#10"};
				pagodaData.Add(28,pagoda);
			}
			{//第29关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 29;
				pagoda.MonName = "天关·护法";
				pagoda.MonHp = 421500;
				pagoda.MonRecovery = 290;
				pagoda.Attack1 = 455;
				pagoda.Defense = 300;
				pagoda.Dropped = new List<string>{"999#290000","509#10"};
				pagodaData.Add(29,pagoda);
			}
			{//第30关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 30;
				pagoda.MonName = "天关·护法";
				pagoda.MonHp = 451000;
				pagoda.MonRecovery = 300;
				pagoda.Attack1 = 470;
				pagoda.Defense = 310;
				// Stage 30 is a multiple of both five and ten: 509 gives 5 + 6 = 11, 511 gives 30
				// / 5 = 6 and 514 gives 30 / 10 = 3.
				pagoda.Dropped = new List<string>{"999#300000","509#11","511#6","514#3"};
				pagodaData.Add(30,pagoda);
			}
			{//第31关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 31;
				// Stage 31 starts the seventh name, and its MonHp is stage 30's 451000 plus the
				// step 500 + 1000·30 = 30500, giving 481500.
				pagoda.MonName = "天关·魔将";
				pagoda.MonHp = 481500;
				pagoda.MonRecovery = 310;
				pagoda.Attack1 = 485;
				pagoda.Defense = 320;
				pagoda.Dropped = new List<string>{"999#310000","509#11"};
				pagodaData.Add(31,pagoda);
			}
			{//第32关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 32;
				pagoda.MonName = "天关·魔将";
				pagoda.MonHp = 513000;
				pagoda.MonRecovery = 320;
				pagoda.Attack1 = 500;
				pagoda.Defense = 330;
				pagoda.Dropped = new List<string>{"999#320000","509#11"};
				pagodaData.Add(32,pagoda);
			}
			{//第33关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 33;
				pagoda.MonName = "天关·魔将";
				pagoda.MonHp = 545500;
				pagoda.MonRecovery = 330;
				pagoda.Attack1 = 515;
				pagoda.Defense = 340;
				pagoda.Dropped = new List<string>{"999#330000","509#11"};
				pagodaData.Add(33,pagoda);
			}
			{//第34关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 34;
				pagoda.MonName = "天关·魔将";
				pagoda.MonHp = 579000;
				pagoda.MonRecovery = 340;
				pagoda.Attack1 = 530;
				pagoda.Defense = 350;
				pagoda.Dropped = new List<string>{"999#340000","509#11"};
				pagodaData.Add(34,pagoda);
			}
			{//第35关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 35;
				pagoda.MonName = "天关·魔将";
				pagoda.MonHp = 613500;
				pagoda.MonRecovery = 350;
				pagoda.Attack1 = 545;
				pagoda.Defense = 360;
				pagoda.Dropped = new List<string>{"999#350000","509#12","511#7"};
				pagodaData.Add(35,pagoda);
			}
			{//第36关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 36;
				pagoda.MonName = "天关·魔王";
				pagoda.MonHp = 649000;
				pagoda.MonRecovery = 360;
				pagoda.Attack1 = 560;
				pagoda.Defense = 370;
				pagoda.Dropped = new List<string>{"999#360000","509#12"};
				pagodaData.Add(36,pagoda);
			}
			{//第37关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 37;
				pagoda.MonName = "天关·魔王";
				pagoda.MonHp = 685500;
				pagoda.MonRecovery = 370;
				pagoda.Attack1 = 575;
				pagoda.Defense = 380;
				pagoda.Dropped = new List<string>{"999#370000","509#12"};
				pagodaData.Add(37,pagoda);
			}
			{//第38关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 38;
				pagoda.MonName = "天关·魔王";
				pagoda.MonHp = 723000;
				pagoda.MonRecovery = 380;
				pagoda.Attack1 = 590;
				pagoda.Defense = 390;
				pagoda.Dropped = new List<string>{"999#380000","509#12"};
				pagodaData.Add(38,pagoda);
			}
			{//第39关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 39;
				pagoda.MonName = "天关·魔王";
				pagoda.MonHp = 761500;
				pagoda.MonRecovery = 390;
				pagoda.Attack1 = 605;
				pagoda.Defense = 400;
				pagoda.Dropped = new List<string>{"999#390000","509#12"};
				pagodaData.Add(39,pagoda);
			}
			{//第40关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 40;
				pagoda.MonName = "天关·魔王";
				pagoda.MonHp = 801000;
				pagoda.MonRecovery = 400;
				pagoda.Attack1 = 620;
				pagoda.Defense = 410;
				// Stage 40: 999 gives 10000·40 = 400000, 509 gives 5 + 8 = 13, 511 gives 8 and 514
				// gives 4.
				pagoda.Dropped = new List<string>{"999#400000","509#13","511#8","514#4"};
				pagodaData.Add(40,pagoda);
			}
			{//第41关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 41;
				pagoda.MonName = "天关·妖王";
				pagoda.MonHp = 841500;
				pagoda.MonRecovery = 410;
				pagoda.Attack1 = 635;
				pagoda.Defense = 420;
				pagoda.Dropped = new List<string>{"999#410000","509#13"};
				pagodaData.Add(41,pagoda);
			}
			{//第42关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 42;
				pagoda.MonName = "天关·妖王";
				pagoda.MonHp = 883000;
				pagoda.MonRecovery = 420;
				pagoda.Attack1 = 650;
				pagoda.Defense = 430;
				pagoda.Dropped = new List<string>{"999#420000","509#13"};
				pagodaData.Add(42,pagoda);
			}
			{//第43关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 43;
				pagoda.MonName = "天关·妖王";
				pagoda.MonHp = 925500;
				pagoda.MonRecovery = 430;
				pagoda.Attack1 = 665;
				pagoda.Defense = 440;
				pagoda.Dropped = new List<string>{"999#430000","509#13"};
				pagodaData.Add(43,pagoda);
			}
			{//第44关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 44;
				pagoda.MonName = "天关·妖王";
				pagoda.MonHp = 969000;
				pagoda.MonRecovery = 440;
				pagoda.Attack1 = 680;
				pagoda.Defense = 450;
				pagoda.Dropped = new List<string>{"999#440000","509#13"};
				pagodaData.Add(44,pagoda);
			}
			{//第45关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 45;
				pagoda.MonName = "天关·妖王";
				// Stage 45 is the first whose MonHp passes one million: 1000 + 500·2025 = 1013500,
				// while stage 44 gives 1000 + 500·1936 = 969000.
				pagoda.MonHp = 1013500;
				pagoda.MonRecovery = 450;
				pagoda.Attack1 = 695;
				pagoda.Defense = 460;
				pagoda.Dropped = new List<string>{"999#450000","509#14","511#9"};
				pagodaData.Add(45,pagoda);
			}
			{//第46关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 46;
				pagoda.MonName = "天关·天王";
				pagoda.MonHp = 1059000;
				pagoda.MonRecovery = 460;
				pagoda.Attack1 = 710;
				pagoda.Defense = 470;
				pagoda.Dropped = new List<string>{"999#460000","509#14"};
				pagodaData.Add(46,pagoda);
			}
			{//第47关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 47;
				pagoda.MonName = "天关·天王";
				pagoda.MonHp = 1105500;
				pagoda.MonRecovery = 470;
				pagoda.Attack1 = 725;
				pagoda.Defense = 480;
				pagoda.Dropped = new List<string>{"999#470000","509#14"};
				pagodaData.Add(47,pagoda);
			}
			{//第48关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 48;
				pagoda.MonName = "天关·天王";
				pagoda.MonHp = 1153000;
				pagoda.MonRecovery = 480;
				pagoda.Attack1 = 740;
				pagoda.Defense = 490;
				pagoda.Dropped = new List<string>{"999#480000","509#14"};
				pagodaData.Add(48,pagoda);
			}
			{//第49关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 49;
				pagoda.MonName = "天关·天王";
				pagoda.MonHp = 1201500;
				pagoda.MonRecovery = 490;
				pagoda.Attack1 = 755;
				pagoda.Defense = 500;
				pagoda.Dropped = new List<string>{"999#490000","509#14"};
				pagodaData.Add(49,pagoda);
			}
			{//第50关
				Pagoda pagoda = new Pagoda();
				pagoda.Id = 50;
				pagoda.MonName = "天关·天王";
				// This is the largest value in the table: 1000 + 500·2500 = 1251000.
				pagoda.MonHp = 1251000;
				pagoda.MonRecovery = 500;
				pagoda.Attack1 = 770;
				pagoda.Defense = 510;
				pagoda.Dropped = new List<string>{"999#500000","509#15","511#10","514#5"};
				pagodaData.Add(50,pagoda);
			}
			// The table is registered only after all 50 stages are added, and a second call throws
			// because classDataMap already holds "Pagoda".
			classDataMap.Add("Pagoda", pagodaData);
		}
	}
}
