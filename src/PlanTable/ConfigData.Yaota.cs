/*
 * Builds the fixed data table for a 99-floor tower as one Yaota record per floor. Each record
 * holds TaName, MonName, monster count, hit points, recovery, attack, defense, a two-entry
 * DropItem list and a '#'-joined Droppedlooks string. Every floor is filled in its own brace block
 * and stored in a local Dictionary under the same number as its Id. The finished dictionary is
 * then published once under the key "Yaota" in the static classDataMap that the partial ConfigData
 * class shares. Nothing is computed or read from outside; every value is a literal, so rebalancing
 * a floor means editing its block by hand.
 */
using System.Collections.Generic;
using LitJson;

namespace PlanTable
{
	partial class ConfigData
	{
		//塔
		public static void Yaota (){
			// Keys run from 1 to 99, and the initial capacity of 99 matches that count, so the
			// table is filled without the dictionary having to grow. Values are typed as
			// ConfigBase, the element type of the dictionary handed to classDataMap. A reader must
			// therefore cast an entry back to Yaota before it can reach fields such as MonHp or
			// DropItem.
			Dictionary<int, ConfigBase> buildingData = new Dictionary<int, ConfigBase>(99);
			
			{//一层
				// Each floor sits in its own brace block, so the local name building can be
				// declared again for the next floor without a clash. A fresh Yaota is created
				// every time. Reusing one instance across blocks would leave all 99 keys pointing
				// at a single object holding only floor 99's values.
				Yaota building = new Yaota();
				// Id repeats the dictionary key passed to Add at the end of the block. The two are
				// typed separately, so a renumbered or copied floor must change both together.
				// Otherwise a lookup by key returns a record whose own Id disagrees with it.
				building.Id = 1;
				// TaName does not count floors globally. The 99 floors form eleven tiers of nine,
				// each with its own prefix before the '·' and its own 一层 to 九层 sequence. Floor 10
				// is therefore 祭坛·一层 rather than a tenth 妖塔 floor. That is why the brace comments,
				// which count globally, and TaName, which counts within the tier, part ways from
				// floor 10 on.
				building.TaName = "妖塔·一层";
				// MonName pairs the tier prefix with one of nine ranks in a fixed order on every
				// tier: 小妖, 咯罗, 先锋, 勇士, 卫士, 统领, 魔王, 魔神, 妖王. The rank depends only on the floor's
				// position inside its tier, so floors 1, 10 and 91 all carry 小妖.
				building.MonName = "妖塔·小妖";
				// MonQuantity is constant inside a tier and rises by one per tier, always the tier
				// number plus three. It is 4 on floors 1 to 9, 5 on floors 10 to 18, and so on up
				// to 14 on floors 91 to 99.
				building.MonQuantity = 4;
				// In this first tier MonHp is 500 + 200 × (floor − 1), so floor 9 reaches 500 +
				// 200 × 8 = 2100. Later tiers use larger steps, noted where each tier begins.
				building.MonHp = 500;
				// On floors 1 to 36, MonRecovery is exactly MonHp divided by 100, here 500 / 100 =
				// 5. From floor 37 on the two are set independently and that ratio no longer
				// holds.
				building.MonRecovery = 5;
				// Attack1 rises by 3 per floor in this tier, from 12 here to 12 + 3 × 8 = 36 on
				// floor 9.
				building.Attack1 = 12;
				// Defense starts at 8 and steps by 2 to reach 10 on floor 2. From there it steps
				// by 4 per floor through floor 27, giving 38 on floor 9 and 10 + 4 × 25 = 110 on
				// floor 27.
				building.Defense = 8;
				// DropItem holds two strings, each two numbers joined by '#'. Nothing here splits
				// or checks them, so the format stays consistent only by hand. The second entry
				// often repeats the first entry of the floor five higher: "355#1" here is also
				// floor 6's first entry. Each floor gets its own new List, so changing one floor's
				// list at run time leaves the others untouched.
				building.DropItem = new List<string>{"310#1","355#1"};
				// Droppedlooks is one '#'-joined string, not a list, and only three variants
				// appear in the whole table. The first is the eleven values 319 to 409 in steps of
				// 9 used here. The second is a 22-value form that appends 320 to 410, and the
				// third a 33-value form that further appends 321 to 411. Floors 1 to 36 use only
				// the first two forms.
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				// Dictionary.Add throws ArgumentException on a duplicate key. A copied block whose
				// key was left unchanged aborts the method here, and classDataMap never receives
				// the table.
				buildingData.Add(1,building);
			}
			{//二层
				// Floor 2 shows the first tier's per-floor deltas over floor 1: MonHp +200,
				// MonRecovery +2, Attack1 +3 and Defense +2. From floor 3 on, Defense steps by 4
				// instead.
				Yaota building = new Yaota();
				building.Id = 2;
				building.TaName = "妖塔·二层";
				building.MonName = "妖塔·咯罗";
				building.MonQuantity = 4;
				building.MonHp = 700;
				building.MonRecovery = 7;
				building.Attack1 = 15;
				building.Defense = 10;
				// Both DropItem entries move forward by 9 from floor 1's pair (310 to 319 and 355
				// to 364). The two entries shift in step as the floors rise within a run.
				building.DropItem = new List<string>{"319#1","364#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(2,building);
			}
			{//三层
				// Floor 3 is the first with the steady +4 Defense step (10 to 14). MonHp 900 and
				// MonRecovery 9 keep the hundredth ratio: 900 / 100 = 9.
				Yaota building = new Yaota();
				building.Id = 3;
				building.TaName = "妖塔·三层";
				building.MonName = "妖塔·先锋";
				building.MonQuantity = 4;
				building.MonHp = 900;
				building.MonRecovery = 9;
				building.Attack1 = 18;
				building.Defense = 14;
				building.DropItem = new List<string>{"328#1","373#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(3,building);
			}
			{//四层
				Yaota building = new Yaota();
				building.Id = 4;
				building.TaName = "妖塔·四层";
				building.MonName = "妖塔·勇士";
				building.MonQuantity = 4;
				building.MonHp = 1100;
				building.MonRecovery = 11;
				building.Attack1 = 21;
				building.Defense = 18;
				building.DropItem = new List<string>{"337#1","382#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(4,building);
			}
			{//五层
				Yaota building = new Yaota();
				building.Id = 5;
				building.TaName = "妖塔·五层";
				building.MonName = "妖塔·卫士";
				building.MonQuantity = 4;
				building.MonHp = 1300;
				building.MonRecovery = 13;
				building.Attack1 = 24;
				building.Defense = 22;
				building.DropItem = new List<string>{"346#1","391#1"};
				// Floor 5 is the first floor given the 22-value Droppedlooks string. The blocks
				// are otherwise laid out alike, so the variant depends only on which literal sits
				// in this line.
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(5,building);
			}
			{//六层
				Yaota building = new Yaota();
				building.Id = 6;
				building.TaName = "妖塔·六层";
				building.MonName = "妖塔·统领";
				building.MonQuantity = 4;
				building.MonHp = 1500;
				building.MonRecovery = 15;
				building.Attack1 = 27;
				building.Defense = 26;
				building.DropItem = new List<string>{"355#1","400#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(6,building);
			}
			{//七层
				Yaota building = new Yaota();
				building.Id = 7;
				building.TaName = "妖塔·七层";
				building.MonName = "妖塔·魔王";
				building.MonQuantity = 4;
				building.MonHp = 1700;
				building.MonRecovery = 17;
				building.Attack1 = 30;
				building.Defense = 30;
				// Floor 7's first DropItem entry, 364, is floor 2's second entry. Entries pass
				// from the second slot to the first slot five floors later.
				building.DropItem = new List<string>{"364#1","409#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(7,building);
			}
			{//八层
				Yaota building = new Yaota();
				building.Id = 8;
				building.TaName = "妖塔·八层";
				building.MonName = "妖塔·魔神";
				building.MonQuantity = 4;
				building.MonHp = 1900;
				building.MonRecovery = 19;
				building.Attack1 = 33;
				building.Defense = 34;
				// Floor 8's second DropItem entry is 311 rather than a value in the 310-to-409
				// run. It matches the first entry of floor 13, where that run has already
				// restarted at 311.
				building.DropItem = new List<string>{"373#1","311#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(8,building);
			}
			{//九层
				Yaota building = new Yaota();
				building.Id = 9;
				building.TaName = "妖塔·九层";
				building.MonName = "妖塔·妖王";
				building.MonQuantity = 4;
				building.MonHp = 2100;
				building.MonRecovery = 21;
				building.Attack1 = 36;
				building.Defense = 38;
				building.DropItem = new List<string>{"382#1","320#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(9,building);
			}
			{//十层
				// Floor 10 opens the second tier (祭坛) with five monsters. MonHp jumps from floor
				// 9's 2100 to 2500 and then climbs by 500 per floor to 6500 on floor 18.
				// MonRecovery follows at one hundredth (25 to 65), and Attack1 steps by 5 from 40
				// to 80.
				Yaota building = new Yaota();
				building.Id = 10;
				building.TaName = "祭坛·一层";
				building.MonName = "祭坛·小妖";
				building.MonQuantity = 5;
				building.MonHp = 2500;
				building.MonRecovery = 25;
				building.Attack1 = 40;
				building.Defense = 42;
				building.DropItem = new List<string>{"391#1","329#1"};
				// Floor 10 carries the 22-value Droppedlooks string, as do floors 5, 15, 23, 28
				// and 33 to 36 among the first 36 floors. Every other floor up to 36 uses the
				// 11-value form.
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(10,building);
			}
			{//十一层
				Yaota building = new Yaota();
				building.Id = 11;
				building.TaName = "祭坛·二层";
				building.MonName = "祭坛·咯罗";
				building.MonQuantity = 5;
				building.MonHp = 3000;
				building.MonRecovery = 30;
				building.Attack1 = 45;
				building.Defense = 46;
				// Floor 11's pair 400 and 338 continues the +9 stepping of floor 10's 391 and 329
				// in both slots.
				building.DropItem = new List<string>{"400#1","338#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(11,building);
			}
			{//十二层
				Yaota building = new Yaota();
				building.Id = 12;
				building.TaName = "祭坛·三层";
				building.MonName = "祭坛·先锋";
				building.MonQuantity = 5;
				building.MonHp = 3500;
				building.MonRecovery = 35;
				building.Attack1 = 50;
				building.Defense = 50;
				building.DropItem = new List<string>{"409#1","347#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(12,building);
			}
			{//十三层
				Yaota building = new Yaota();
				building.Id = 13;
				building.TaName = "祭坛·四层";
				building.MonName = "祭坛·勇士";
				building.MonQuantity = 5;
				building.MonHp = 4000;
				building.MonRecovery = 40;
				building.Attack1 = 55;
				building.Defense = 54;
				// The first DropItem entry drops back here from floor 12's 409 to 311 and then
				// resumes stepping by 9. The entries run in such restarting runs for the rest of
				// the table, so a neighbouring floor is not a safe template without checking its
				// values.
				building.DropItem = new List<string>{"311#1","356#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(13,building);
			}
			{//十四层
				Yaota building = new Yaota();
				building.Id = 14;
				building.TaName = "祭坛·五层";
				building.MonName = "祭坛·卫士";
				building.MonQuantity = 5;
				building.MonHp = 4500;
				building.MonRecovery = 45;
				building.Attack1 = 60;
				building.Defense = 58;
				building.DropItem = new List<string>{"320#1","365#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(14,building);
			}
			{//十五层
				Yaota building = new Yaota();
				building.Id = 15;
				building.TaName = "祭坛·六层";
				building.MonName = "祭坛·统领";
				building.MonQuantity = 5;
				building.MonHp = 5000;
				building.MonRecovery = 50;
				building.Attack1 = 65;
				building.Defense = 62;
				// Floor 15 is the last floor below the third tier with the 22-value Droppedlooks
				// string; floors 16 to 22 all return to the 11-value form.
				building.DropItem = new List<string>{"329#1","374#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(15,building);
			}
			{//十六层
				Yaota building = new Yaota();
				building.Id = 16;
				building.TaName = "祭坛·七层";
				building.MonName = "祭坛·魔王";
				building.MonQuantity = 5;
				building.MonHp = 5500;
				building.MonRecovery = 55;
				building.Attack1 = 70;
				building.Defense = 66;
				building.DropItem = new List<string>{"338#1","383#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(16,building);
			}
			{//十七层
				Yaota building = new Yaota();
				building.Id = 17;
				building.TaName = "祭坛·八层";
				building.MonName = "祭坛·魔神";
				building.MonQuantity = 5;
				building.MonHp = 6000;
				building.MonRecovery = 60;
				building.Attack1 = 75;
				building.Defense = 70;
				building.DropItem = new List<string>{"347#1","392#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(17,building);
			}
			{//十八层
				Yaota building = new Yaota();
				building.Id = 18;
				building.TaName = "祭坛·九层";
				building.MonName = "祭坛·妖王";
				building.MonQuantity = 5;
				building.MonHp = 6500;
				building.MonRecovery = 65;
				building.Attack1 = 80;
				building.Defense = 74;
				building.DropItem = new List<string>{"356#1","401#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(18,building);
			}
			{//十九层
				// Floor 19 opens the third tier (神庙) with six monsters. MonHp continues the +500
				// step from 7000 to 11000, and MonRecovery stays at one hundredth of it. Attack1
				// keeps its +5 step from 85, and Defense keeps its +4 step from 78.
				Yaota building = new Yaota();
				building.Id = 19;
				building.TaName = "神庙·一层";
				building.MonName = "神庙·小妖";
				building.MonQuantity = 6;
				building.MonHp = 7000;
				building.MonRecovery = 70;
				building.Attack1 = 85;
				building.Defense = 78;
				building.DropItem = new List<string>{"365#1","410#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(19,building);
			}
			{//二十层
				Yaota building = new Yaota();
				building.Id = 20;
				building.TaName = "神庙·二层";
				building.MonName = "神庙·咯罗";
				building.MonQuantity = 6;
				building.MonHp = 7500;
				building.MonRecovery = 75;
				building.Attack1 = 90;
				building.Defense = 82;
				building.DropItem = new List<string>{"374#1","312#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(20,building);
			}
			{//二十一层
				Yaota building = new Yaota();
				building.Id = 21;
				building.TaName = "神庙·三层";
				building.MonName = "神庙·先锋";
				building.MonQuantity = 6;
				building.MonHp = 8000;
				building.MonRecovery = 80;
				building.Attack1 = 95;
				// Attack1 steps by 5 while Defense steps by 4, so Attack1 pulls one point further
				// ahead each floor. The gap is 85 − 78 = 7 on floor 19, 95 − 86 = 9 here and 125 −
				// 110 = 15 on floor 27.
				building.Defense = 86;
				building.DropItem = new List<string>{"383#1","321#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(21,building);
			}
			{//二十二层
				Yaota building = new Yaota();
				building.Id = 22;
				building.TaName = "神庙·四层";
				building.MonName = "神庙·勇士";
				building.MonQuantity = 6;
				building.MonHp = 8500;
				building.MonRecovery = 85;
				building.Attack1 = 100;
				building.Defense = 90;
				building.DropItem = new List<string>{"392#1","330#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(22,building);
			}
			{//二十三层
				Yaota building = new Yaota();
				building.Id = 23;
				building.TaName = "神庙·五层";
				building.MonName = "神庙·卫士";
				building.MonQuantity = 6;
				building.MonHp = 9000;
				building.MonRecovery = 90;
				building.Attack1 = 105;
				building.Defense = 94;
				building.DropItem = new List<string>{"401#1","339#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(23,building);
			}
			{//二十四层
				Yaota building = new Yaota();
				building.Id = 24;
				building.TaName = "神庙·六层";
				building.MonName = "神庙·统领";
				building.MonQuantity = 6;
				building.MonHp = 9500;
				building.MonRecovery = 95;
				building.Attack1 = 110;
				building.Defense = 98;
				building.DropItem = new List<string>{"410#1","348#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(24,building);
			}
			{//二十五层
				Yaota building = new Yaota();
				building.Id = 25;
				building.TaName = "神庙·七层";
				building.MonName = "神庙·魔王";
				building.MonQuantity = 6;
				building.MonHp = 10000;
				// Floor 25 reaches MonHp 10000, so MonRecovery is 10000 / 100 = 100.
				building.MonRecovery = 100;
				building.Attack1 = 115;
				building.Defense = 102;
				building.DropItem = new List<string>{"312#1","357#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(25,building);
			}
			{//二十六层
				Yaota building = new Yaota();
				building.Id = 26;
				building.TaName = "神庙·八层";
				building.MonName = "神庙·魔神";
				building.MonQuantity = 6;
				building.MonHp = 10500;
				building.MonRecovery = 105;
				building.Attack1 = 120;
				building.Defense = 106;
				building.DropItem = new List<string>{"321#1","366#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(26,building);
			}
			{//二十七层
				// Floor 27 is the first floor where Defense equals MonRecovery, both 110. That
				// equality holds on every later floor through 99, so changing one of the two from
				// here on breaks a pattern the rest of the table keeps.
				Yaota building = new Yaota();
				building.Id = 27;
				building.TaName = "神庙·九层";
				building.MonName = "神庙·妖王";
				building.MonQuantity = 6;
				building.MonHp = 11000;
				building.MonRecovery = 110;
				building.Attack1 = 125;
				building.Defense = 110;
				building.DropItem = new List<string>{"330#1","375#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(27,building);
			}
			{//二十八层
				// Floor 28 opens the fourth tier (深渊) with seven monsters. MonHp steps by 1000
				// from 12000 to 20000. MonRecovery and Defense, still MonHp / 100, step by 10 from
				// 120 to 200, and Attack1 steps by 10 from 135 to 215.
				Yaota building = new Yaota();
				building.Id = 28;
				building.TaName = "深渊·一层";
				building.MonName = "深渊·小妖";
				building.MonQuantity = 7;
				building.MonHp = 12000;
				building.MonRecovery = 120;
				building.Attack1 = 135;
				building.Defense = 120;
				building.DropItem = new List<string>{"339#1","384#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(28,building);
			}
			{//二十九层
				Yaota building = new Yaota();
				building.Id = 29;
				building.TaName = "深渊·二层";
				building.MonName = "深渊·咯罗";
				building.MonQuantity = 7;
				building.MonHp = 13000;
				building.MonRecovery = 130;
				building.Attack1 = 145;
				building.Defense = 130;
				building.DropItem = new List<string>{"348#1","393#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(29,building);
			}
			{//三十层
				Yaota building = new Yaota();
				building.Id = 30;
				building.TaName = "深渊·三层";
				building.MonName = "深渊·先锋";
				building.MonQuantity = 7;
				building.MonHp = 14000;
				building.MonRecovery = 140;
				building.Attack1 = 155;
				building.Defense = 140;
				building.DropItem = new List<string>{"357#1","402#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(30,building);
			}
			{//三十一层
				Yaota building = new Yaota();
				building.Id = 31;
				building.TaName = "深渊·四层";
				building.MonName = "深渊·勇士";
				building.MonQuantity = 7;
				building.MonHp = 15000;
				building.MonRecovery = 150;
				building.Attack1 = 165;
				building.Defense = 150;
				building.DropItem = new List<string>{"366#1","411#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(31,building);
			}
			{//三十二层
				Yaota building = new Yaota();
				building.Id = 32;
				building.TaName = "深渊·五层";
				building.MonName = "深渊·卫士";
				building.MonQuantity = 7;
				building.MonHp = 16000;
				building.MonRecovery = 160;
				building.Attack1 = 175;
				building.Defense = 160;
				building.DropItem = new List<string>{"375#1","312#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409";
				buildingData.Add(32,building);
			}
			{//三十三层
				Yaota building = new Yaota();
				building.Id = 33;
				building.TaName = "深渊·六层";
				building.MonName = "深渊·统领";
				building.MonQuantity = 7;
				building.MonHp = 17000;
				building.MonRecovery = 170;
				building.Attack1 = 185;
				building.Defense = 170;
				building.DropItem = new List<string>{"384#1","321#1"};
				// Floors 33 to 36 all use the 22-value Droppedlooks string. From floor 37 the
				// 11-value form never appears again, and every floor uses the 22- or 33-value
				// form.
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(33,building);
			}
			{//三十四层
				Yaota building = new Yaota();
				building.Id = 34;
				building.TaName = "深渊·七层";
				building.MonName = "深渊·魔王";
				building.MonQuantity = 7;
				building.MonHp = 18000;
				building.MonRecovery = 180;
				building.Attack1 = 195;
				building.Defense = 180;
				building.DropItem = new List<string>{"393#1","330#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(34,building);
			}
			{//三十五层
				Yaota building = new Yaota();
				building.Id = 35;
				building.TaName = "深渊·八层";
				building.MonName = "深渊·魔神";
				building.MonQuantity = 7;
				building.MonHp = 19000;
				building.MonRecovery = 190;
				building.Attack1 = 205;
				building.Defense = 190;
				building.DropItem = new List<string>{"402#1","339#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(35,building);
			}
			{//三十六层
				Yaota building = new Yaota();
				building.Id = 36;
				building.TaName = "深渊·九层";
				building.MonName = "深渊·妖王";
				building.MonQuantity = 7;
				building.MonHp = 20000;
				building.MonRecovery = 200;
				building.Attack1 = 215;
				building.Defense = 200;
				building.DropItem = new List<string>{"411#1","348#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(36,building);
			}
			{//三十七层
				// Floor 37 opens the fifth tier (魔界) with eight monsters, and here MonRecovery
				// stops tracking MonHp. MonHp jumps to 25000 and steps by 5000 to 65000, while
				// MonRecovery and Defense step only by 10 from 210 to 290. Under the old hundredth
				// rule floor 37 would give 25000 / 100 = 250, but it is set to 210. Attack1 steps
				// by 10 from 225 to 305.
				Yaota building = new Yaota();
				building.Id = 37;
				building.TaName = "魔界·一层";
				building.MonName = "魔界·小妖";
				building.MonQuantity = 8;
				building.MonHp = 25000;
				building.MonRecovery = 210;
				building.Attack1 = 225;
				building.Defense = 210;
				// This DropItem pair is identical to floor 25's, because the first-entry run
				// restarts at 312 here as it did there. Floors 37 to 43 repeat the pairs of floors
				// 25 to 31, twelve floors apart.
				building.DropItem = new List<string>{"312#1","357#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(37,building);
			}
			{//三十八层
				Yaota building = new Yaota();
				building.Id = 38;
				building.TaName = "魔界·二层";
				building.MonName = "魔界·咯罗";
				building.MonQuantity = 8;
				building.MonHp = 30000;
				building.MonRecovery = 220;
				building.Attack1 = 235;
				building.Defense = 220;
				building.DropItem = new List<string>{"321#1","366#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(38,building);
			}
			{//三十九层
				Yaota building = new Yaota();
				building.Id = 39;
				building.TaName = "魔界·三层";
				building.MonName = "魔界·先锋";
				building.MonQuantity = 8;
				building.MonHp = 35000;
				building.MonRecovery = 230;
				building.Attack1 = 245;
				building.Defense = 230;
				building.DropItem = new List<string>{"330#1","375#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(39,building);
			}
			{//四十层
				Yaota building = new Yaota();
				building.Id = 40;
				building.TaName = "魔界·四层";
				building.MonName = "魔界·勇士";
				building.MonQuantity = 8;
				building.MonHp = 40000;
				building.MonRecovery = 240;
				building.Attack1 = 255;
				building.Defense = 240;
				building.DropItem = new List<string>{"339#1","384#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(40,building);
			}
			{//四十一层
				Yaota building = new Yaota();
				building.Id = 41;
				building.TaName = "魔界·五层";
				building.MonName = "魔界·卫士";
				building.MonQuantity = 8;
				building.MonHp = 45000;
				building.MonRecovery = 250;
				building.Attack1 = 265;
				building.Defense = 250;
				building.DropItem = new List<string>{"348#1","393#1"};
				// Floor 41 is the first to carry the 33-value Droppedlooks string. The form recurs
				// on scattered floors such as 45, 50, 55, 59, 64, 69, 77, 82, 87, 91 and 96, while
				// the others keep the 22-value form.
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410#321#330#339#348#357#366#375#384#393#402#411";
				buildingData.Add(41,building);
			}
			{//四十二层
				Yaota building = new Yaota();
				building.Id = 42;
				building.TaName = "魔界·六层";
				building.MonName = "魔界·统领";
				building.MonQuantity = 8;
				building.MonHp = 50000;
				building.MonRecovery = 260;
				building.Attack1 = 275;
				building.Defense = 260;
				building.DropItem = new List<string>{"357#1","402#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(42,building);
			}
			{//四十三层
				Yaota building = new Yaota();
				building.Id = 43;
				building.TaName = "魔界·七层";
				building.MonName = "魔界·魔王";
				building.MonQuantity = 8;
				building.MonHp = 55000;
				building.MonRecovery = 270;
				building.Attack1 = 285;
				building.Defense = 270;
				building.DropItem = new List<string>{"366#1","411#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(43,building);
			}
			{//四十四层
				Yaota building = new Yaota();
				building.Id = 44;
				building.TaName = "魔界·八层";
				building.MonName = "魔界·魔神";
				building.MonQuantity = 8;
				building.MonHp = 60000;
				building.MonRecovery = 280;
				building.Attack1 = 295;
				building.Defense = 280;
				building.DropItem = new List<string>{"375#1","313#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(44,building);
			}
			{//四十五层
				Yaota building = new Yaota();
				building.Id = 45;
				building.TaName = "魔界·九层";
				building.MonName = "魔界·妖王";
				building.MonQuantity = 8;
				building.MonHp = 65000;
				building.MonRecovery = 290;
				building.Attack1 = 305;
				building.Defense = 290;
				building.DropItem = new List<string>{"384#1","322#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410#321#330#339#348#357#366#375#384#393#402#411";
				buildingData.Add(45,building);
			}
			{//四十六层
				// Floor 46 opens the sixth tier (地狱) with nine monsters. MonHp steps by 10000 from
				// 75000 to 155000, MonRecovery and Defense by 10 from 300 to 380, and Attack1 by
				// 15 from 320 to 440.
				Yaota building = new Yaota();
				building.Id = 46;
				building.TaName = "地狱·一层";
				building.MonName = "地狱·小妖";
				building.MonQuantity = 9;
				building.MonHp = 75000;
				building.MonRecovery = 300;
				building.Attack1 = 320;
				building.Defense = 300;
				building.DropItem = new List<string>{"393#1","331#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(46,building);
			}
			{//四十七层
				Yaota building = new Yaota();
				building.Id = 47;
				building.TaName = "地狱·二层";
				building.MonName = "地狱·咯罗";
				building.MonQuantity = 9;
				building.MonHp = 85000;
				building.MonRecovery = 310;
				building.Attack1 = 335;
				building.Defense = 310;
				building.DropItem = new List<string>{"402#1","340#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(47,building);
			}
			{//四十八层
				Yaota building = new Yaota();
				building.Id = 48;
				building.TaName = "地狱·三层";
				building.MonName = "地狱·先锋";
				building.MonQuantity = 9;
				building.MonHp = 95000;
				building.MonRecovery = 320;
				building.Attack1 = 350;
				building.Defense = 320;
				building.DropItem = new List<string>{"411#1","349#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(48,building);
			}
			{//四十九层
				Yaota building = new Yaota();
				building.Id = 49;
				building.TaName = "地狱·四层";
				building.MonName = "地狱·勇士";
				building.MonQuantity = 9;
				building.MonHp = 105000;
				building.MonRecovery = 330;
				building.Attack1 = 365;
				building.Defense = 330;
				// The first DropItem entry restarts here at 313 and runs by 9 to 412 on floor 60.
				// It then restarts at 313 again on floor 61, so floors 49 and 61 share the pair
				// 313 and 358.
				building.DropItem = new List<string>{"313#1","358#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(49,building);
			}
			{//五十层
				Yaota building = new Yaota();
				building.Id = 50;
				building.TaName = "地狱·五层";
				building.MonName = "地狱·卫士";
				building.MonQuantity = 9;
				building.MonHp = 115000;
				building.MonRecovery = 340;
				building.Attack1 = 380;
				building.Defense = 340;
				building.DropItem = new List<string>{"322#1","367#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410#321#330#339#348#357#366#375#384#393#402#411";
				buildingData.Add(50,building);
			}
			{//五十一层
				Yaota building = new Yaota();
				building.Id = 51;
				building.TaName = "地狱·六层";
				building.MonName = "地狱·统领";
				building.MonQuantity = 9;
				building.MonHp = 125000;
				building.MonRecovery = 350;
				building.Attack1 = 395;
				building.Defense = 350;
				building.DropItem = new List<string>{"331#1","376#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(51,building);
			}
			{//五十二层
				Yaota building = new Yaota();
				building.Id = 52;
				building.TaName = "地狱·七层";
				building.MonName = "地狱·魔王";
				building.MonQuantity = 9;
				building.MonHp = 135000;
				building.MonRecovery = 360;
				building.Attack1 = 410;
				building.Defense = 360;
				building.DropItem = new List<string>{"340#1","385#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(52,building);
			}
			{//五十三层
				Yaota building = new Yaota();
				building.Id = 53;
				building.TaName = "地狱·八层";
				building.MonName = "地狱·魔神";
				building.MonQuantity = 9;
				building.MonHp = 145000;
				building.MonRecovery = 370;
				building.Attack1 = 425;
				building.Defense = 370;
				building.DropItem = new List<string>{"349#1","394#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(53,building);
			}
			{//五十四层
				Yaota building = new Yaota();
				building.Id = 54;
				building.TaName = "地狱·九层";
				building.MonName = "地狱·妖王";
				building.MonQuantity = 9;
				building.MonHp = 155000;
				building.MonRecovery = 380;
				building.Attack1 = 440;
				building.Defense = 380;
				building.DropItem = new List<string>{"358#1","403#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(54,building);
			}
			{//五十五层
				// Floor 55 opens the seventh tier (虚空) with ten monsters. MonHp steps by 15000
				// from 170000 to 290000, MonRecovery and Defense by 20 from 400 to 560, and
				// Attack1 by 20 from 460 to 620.
				Yaota building = new Yaota();
				building.Id = 55;
				building.TaName = "虚空·一层";
				building.MonName = "虚空·小妖";
				building.MonQuantity = 10;
				building.MonHp = 170000;
				building.MonRecovery = 400;
				building.Attack1 = 460;
				building.Defense = 400;
				building.DropItem = new List<string>{"367#1","412#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410#321#330#339#348#357#366#375#384#393#402#411";
				buildingData.Add(55,building);
			}
			{//五十六层
				Yaota building = new Yaota();
				building.Id = 56;
				building.TaName = "虚空·二层";
				building.MonName = "虚空·咯罗";
				building.MonQuantity = 10;
				building.MonHp = 185000;
				building.MonRecovery = 420;
				building.Attack1 = 480;
				building.Defense = 420;
				building.DropItem = new List<string>{"376#1","313#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(56,building);
			}
			{//五十七层
				Yaota building = new Yaota();
				building.Id = 57;
				building.TaName = "虚空·三层";
				building.MonName = "虚空·先锋";
				building.MonQuantity = 10;
				building.MonHp = 200000;
				building.MonRecovery = 440;
				building.Attack1 = 500;
				building.Defense = 440;
				building.DropItem = new List<string>{"385#1","322#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(57,building);
			}
			{//五十八层
				Yaota building = new Yaota();
				building.Id = 58;
				building.TaName = "虚空·四层";
				building.MonName = "虚空·勇士";
				building.MonQuantity = 10;
				building.MonHp = 215000;
				building.MonRecovery = 460;
				building.Attack1 = 520;
				building.Defense = 460;
				building.DropItem = new List<string>{"394#1","331#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(58,building);
			}
			{//五十九层
				Yaota building = new Yaota();
				building.Id = 59;
				building.TaName = "虚空·五层";
				building.MonName = "虚空·卫士";
				building.MonQuantity = 10;
				building.MonHp = 230000;
				building.MonRecovery = 480;
				building.Attack1 = 540;
				building.Defense = 480;
				building.DropItem = new List<string>{"403#1","340#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410#321#330#339#348#357#366#375#384#393#402#411";
				buildingData.Add(59,building);
			}
			{//六十层
				Yaota building = new Yaota();
				building.Id = 60;
				building.TaName = "虚空·六层";
				building.MonName = "虚空·统领";
				building.MonQuantity = 10;
				building.MonHp = 245000;
				building.MonRecovery = 500;
				building.Attack1 = 560;
				building.Defense = 500;
				building.DropItem = new List<string>{"412#1","349#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(60,building);
			}
			{//六十一层
				Yaota building = new Yaota();
				building.Id = 61;
				building.TaName = "虚空·七层";
				building.MonName = "虚空·魔王";
				building.MonQuantity = 10;
				building.MonHp = 260000;
				building.MonRecovery = 520;
				building.Attack1 = 580;
				building.Defense = 520;
				building.DropItem = new List<string>{"313#1","358#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(61,building);
			}
			{//六十二层
				Yaota building = new Yaota();
				building.Id = 62;
				building.TaName = "虚空·八层";
				building.MonName = "虚空·魔神";
				building.MonQuantity = 10;
				building.MonHp = 275000;
				building.MonRecovery = 540;
				building.Attack1 = 600;
				building.Defense = 540;
				building.DropItem = new List<string>{"322#1","367#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(62,building);
			}
			{//六十三层
				Yaota building = new Yaota();
				building.Id = 63;
				building.TaName = "虚空·九层";
				building.MonName = "虚空·妖王";
				building.MonQuantity = 10;
				building.MonHp = 290000;
				building.MonRecovery = 560;
				building.Attack1 = 620;
				building.Defense = 560;
				building.DropItem = new List<string>{"331#1","376#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(63,building);
			}
			{//六十四层
				// Floor 64 opens the eighth tier (异界) with eleven monsters. Its MonHp step of
				// 10000 (300000 to 380000) is smaller than the previous tier's 15000. MonRecovery
				// and Defense step by 40 from 600 to 920, and Attack1 by 30 from 650 to 890.
				Yaota building = new Yaota();
				building.Id = 64;
				building.TaName = "异界·一层";
				building.MonName = "异界·小妖";
				building.MonQuantity = 11;
				building.MonHp = 300000;
				building.MonRecovery = 600;
				building.Attack1 = 650;
				building.Defense = 600;
				building.DropItem = new List<string>{"340#1","385#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410#321#330#339#348#357#366#375#384#393#402#411";
				buildingData.Add(64,building);
			}
			{//六十五层
				Yaota building = new Yaota();
				building.Id = 65;
				building.TaName = "异界·二层";
				building.MonName = "异界·咯罗";
				building.MonQuantity = 11;
				building.MonHp = 310000;
				building.MonRecovery = 640;
				building.Attack1 = 680;
				building.Defense = 640;
				building.DropItem = new List<string>{"349#1","394#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(65,building);
			}
			{//六十六层
				Yaota building = new Yaota();
				building.Id = 66;
				building.TaName = "异界·三层";
				building.MonName = "异界·先锋";
				building.MonQuantity = 11;
				building.MonHp = 320000;
				building.MonRecovery = 680;
				building.Attack1 = 710;
				building.Defense = 680;
				building.DropItem = new List<string>{"358#1","403#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(66,building);
			}
			{//六十七层
				Yaota building = new Yaota();
				building.Id = 67;
				building.TaName = "异界·四层";
				building.MonName = "异界·勇士";
				building.MonQuantity = 11;
				building.MonHp = 330000;
				building.MonRecovery = 720;
				building.Attack1 = 740;
				building.Defense = 720;
				building.DropItem = new List<string>{"367#1","412#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(67,building);
			}
			{//六十八层
				Yaota building = new Yaota();
				building.Id = 68;
				building.TaName = "异界·五层";
				building.MonName = "异界·卫士";
				building.MonQuantity = 11;
				building.MonHp = 340000;
				building.MonRecovery = 760;
				building.Attack1 = 770;
				building.Defense = 760;
				building.DropItem = new List<string>{"376#1","314#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(68,building);
			}
			{//六十九层
				Yaota building = new Yaota();
				building.Id = 69;
				building.TaName = "异界·六层";
				building.MonName = "异界·统领";
				building.MonQuantity = 11;
				building.MonHp = 350000;
				building.MonRecovery = 800;
				// Floor 69 is the only floor of this tier where MonRecovery, Attack1 and Defense
				// are all equal, at 800. Below it Attack1 is the larger (770 against 760 on floor
				// 68), and above it Defense is (830 against 840 on floor 70).
				building.Attack1 = 800;
				building.Defense = 800;
				building.DropItem = new List<string>{"385#1","323#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410#321#330#339#348#357#366#375#384#393#402#411";
				buildingData.Add(69,building);
			}
			{//七十层
				Yaota building = new Yaota();
				building.Id = 70;
				building.TaName = "异界·七层";
				building.MonName = "异界·魔王";
				building.MonQuantity = 11;
				building.MonHp = 360000;
				building.MonRecovery = 840;
				building.Attack1 = 830;
				building.Defense = 840;
				building.DropItem = new List<string>{"394#1","332#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(70,building);
			}
			{//七十一层
				Yaota building = new Yaota();
				building.Id = 71;
				building.TaName = "异界·八层";
				building.MonName = "异界·魔神";
				building.MonQuantity = 11;
				building.MonHp = 370000;
				building.MonRecovery = 880;
				building.Attack1 = 860;
				building.Defense = 880;
				building.DropItem = new List<string>{"403#1","341#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(71,building);
			}
			{//七十二层
				Yaota building = new Yaota();
				building.Id = 72;
				building.TaName = "异界·九层";
				building.MonName = "异界·妖王";
				building.MonQuantity = 11;
				building.MonHp = 380000;
				building.MonRecovery = 920;
				building.Attack1 = 890;
				building.Defense = 920;
				building.DropItem = new List<string>{"412#1","350#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(72,building);
			}
			{//七十三层
				// Floor 73 opens the ninth tier (炼狱) with twelve monsters. MonHp steps by 20000
				// from 400000 to 560000, MonRecovery and Defense by 40 from 960 to 1280, and
				// Attack1 by 30 from 920 to 1160. Defense therefore stays ahead of Attack1
				// throughout the tier, by 40 here and by 120 on floor 81.
				Yaota building = new Yaota();
				building.Id = 73;
				building.TaName = "炼狱·一层";
				building.MonName = "炼狱·小妖";
				building.MonQuantity = 12;
				building.MonHp = 400000;
				building.MonRecovery = 960;
				building.Attack1 = 920;
				building.Defense = 960;
				// The first DropItem entry restarts at 314 and runs by 9 to 413 on floor 84. It
				// then starts over at 314 on floors 85 and 97, so the pair 314 and 359 appears on
				// floors 73, 85 and 97.
				building.DropItem = new List<string>{"314#1","359#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(73,building);
			}
			{//七十四层
				Yaota building = new Yaota();
				building.Id = 74;
				building.TaName = "炼狱·二层";
				building.MonName = "炼狱·咯罗";
				building.MonQuantity = 12;
				building.MonHp = 420000;
				building.MonRecovery = 1000;
				building.Attack1 = 950;
				building.Defense = 1000;
				building.DropItem = new List<string>{"323#1","368#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(74,building);
			}
			{//七十五层
				Yaota building = new Yaota();
				building.Id = 75;
				building.TaName = "炼狱·三层";
				building.MonName = "炼狱·先锋";
				building.MonQuantity = 12;
				building.MonHp = 440000;
				building.MonRecovery = 1040;
				building.Attack1 = 980;
				building.Defense = 1040;
				building.DropItem = new List<string>{"332#1","377#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(75,building);
			}
			{//七十六层
				Yaota building = new Yaota();
				building.Id = 76;
				building.TaName = "炼狱·四层";
				building.MonName = "炼狱·勇士";
				building.MonQuantity = 12;
				building.MonHp = 460000;
				building.MonRecovery = 1080;
				building.Attack1 = 1010;
				building.Defense = 1080;
				building.DropItem = new List<string>{"341#1","386#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(76,building);
			}
			{//七十七层
				Yaota building = new Yaota();
				building.Id = 77;
				building.TaName = "炼狱·五层";
				building.MonName = "炼狱·卫士";
				building.MonQuantity = 12;
				building.MonHp = 480000;
				building.MonRecovery = 1120;
				building.Attack1 = 1040;
				building.Defense = 1120;
				building.DropItem = new List<string>{"350#1","395#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410#321#330#339#348#357#366#375#384#393#402#411";
				buildingData.Add(77,building);
			}
			{//七十八层
				Yaota building = new Yaota();
				building.Id = 78;
				building.TaName = "炼狱·六层";
				building.MonName = "炼狱·统领";
				building.MonQuantity = 12;
				building.MonHp = 500000;
				building.MonRecovery = 1160;
				building.Attack1 = 1070;
				building.Defense = 1160;
				building.DropItem = new List<string>{"359#1","404#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(78,building);
			}
			{//七十九层
				Yaota building = new Yaota();
				building.Id = 79;
				building.TaName = "炼狱·七层";
				building.MonName = "炼狱·魔王";
				building.MonQuantity = 12;
				building.MonHp = 520000;
				building.MonRecovery = 1200;
				building.Attack1 = 1100;
				building.Defense = 1200;
				building.DropItem = new List<string>{"368#1","413#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(79,building);
			}
			{//八十层
				Yaota building = new Yaota();
				building.Id = 80;
				building.TaName = "炼狱·八层";
				building.MonName = "炼狱·魔神";
				building.MonQuantity = 12;
				building.MonHp = 540000;
				building.MonRecovery = 1240;
				building.Attack1 = 1130;
				building.Defense = 1240;
				building.DropItem = new List<string>{"377#1","314#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(80,building);
			}
			{//八十一层
				Yaota building = new Yaota();
				building.Id = 81;
				building.TaName = "炼狱·九层";
				building.MonName = "炼狱·妖王";
				building.MonQuantity = 12;
				building.MonHp = 560000;
				building.MonRecovery = 1280;
				building.Attack1 = 1160;
				building.Defense = 1280;
				building.DropItem = new List<string>{"386#1","323#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(81,building);
			}
			{//八十二层
				// Floor 82 opens the tenth tier (结界) with thirteen monsters. MonHp steps by 40000
				// from 600000 to 920000, and MonRecovery and Defense by 70 from 1350 to 1910.
				// Attack1 steps by 90 from 1250 to 1970, the largest Attack1 step in the table.
				Yaota building = new Yaota();
				building.Id = 82;
				building.TaName = "结界·一层";
				building.MonName = "结界·小妖";
				building.MonQuantity = 13;
				building.MonHp = 600000;
				building.MonRecovery = 1350;
				building.Attack1 = 1250;
				building.Defense = 1350;
				building.DropItem = new List<string>{"395#1","332#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410#321#330#339#348#357#366#375#384#393#402#411";
				buildingData.Add(82,building);
			}
			{//八十三层
				Yaota building = new Yaota();
				building.Id = 83;
				building.TaName = "结界·二层";
				building.MonName = "结界·咯罗";
				building.MonQuantity = 13;
				building.MonHp = 640000;
				building.MonRecovery = 1420;
				building.Attack1 = 1340;
				building.Defense = 1420;
				building.DropItem = new List<string>{"404#1","341#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(83,building);
			}
			{//八十四层
				Yaota building = new Yaota();
				building.Id = 84;
				building.TaName = "结界·三层";
				building.MonName = "结界·先锋";
				building.MonQuantity = 13;
				building.MonHp = 680000;
				building.MonRecovery = 1490;
				// Attack1 closes on Defense by 20 per floor in this tier: the gap is 100 on floor
				// 82, 60 here (1430 against 1490) and zero on floor 87.
				building.Attack1 = 1430;
				building.Defense = 1490;
				building.DropItem = new List<string>{"413#1","350#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(84,building);
			}
			{//八十五层
				Yaota building = new Yaota();
				building.Id = 85;
				building.TaName = "结界·四层";
				building.MonName = "结界·勇士";
				building.MonQuantity = 13;
				building.MonHp = 720000;
				building.MonRecovery = 1560;
				building.Attack1 = 1520;
				building.Defense = 1560;
				building.DropItem = new List<string>{"314#1","359#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(85,building);
			}
			{//八十六层
				Yaota building = new Yaota();
				building.Id = 86;
				building.TaName = "结界·五层";
				building.MonName = "结界·卫士";
				building.MonQuantity = 13;
				building.MonHp = 760000;
				building.MonRecovery = 1630;
				building.Attack1 = 1610;
				building.Defense = 1630;
				building.DropItem = new List<string>{"323#1","368#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(86,building);
			}
			{//八十七层
				Yaota building = new Yaota();
				building.Id = 87;
				building.TaName = "结界·六层";
				building.MonName = "结界·统领";
				building.MonQuantity = 13;
				building.MonHp = 800000;
				building.MonRecovery = 1700;
				// On floor 87 MonRecovery, Attack1 and Defense meet at 1700. Because Attack1 steps
				// by 90 against Defense's 70, Attack1 is lower before this floor (1610 on floor
				// 86) and higher after it (1790 on floor 88).
				building.Attack1 = 1700;
				building.Defense = 1700;
				building.DropItem = new List<string>{"332#1","377#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410#321#330#339#348#357#366#375#384#393#402#411";
				buildingData.Add(87,building);
			}
			{//八十八层
				Yaota building = new Yaota();
				building.Id = 88;
				building.TaName = "结界·七层";
				building.MonName = "结界·魔王";
				building.MonQuantity = 13;
				building.MonHp = 840000;
				building.MonRecovery = 1770;
				building.Attack1 = 1790;
				building.Defense = 1770;
				building.DropItem = new List<string>{"341#1","386#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(88,building);
			}
			{//八十九层
				Yaota building = new Yaota();
				building.Id = 89;
				building.TaName = "结界·八层";
				building.MonName = "结界·魔神";
				building.MonQuantity = 13;
				building.MonHp = 880000;
				building.MonRecovery = 1840;
				building.Attack1 = 1880;
				building.Defense = 1840;
				building.DropItem = new List<string>{"350#1","395#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(89,building);
			}
			{//九十层
				Yaota building = new Yaota();
				building.Id = 90;
				building.TaName = "结界·九层";
				building.MonName = "结界·妖王";
				building.MonQuantity = 13;
				building.MonHp = 920000;
				building.MonRecovery = 1910;
				building.Attack1 = 1970;
				building.Defense = 1910;
				building.DropItem = new List<string>{"359#1","404#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(90,building);
			}
			{//九十一层
				// Floor 91 opens the last tier (轮回) with fourteen monsters and round values: MonHp
				// 1000000 and MonRecovery, Attack1 and Defense all 2000. From here MonHp steps by
				// 80000, MonRecovery and Defense by 90, and Attack1 only by 30. Attack1 on floor
				// 91 is thus just 30 above floor 90's 1970, while Defense rises by 90 over floor
				// 90's 1910.
				Yaota building = new Yaota();
				building.Id = 91;
				building.TaName = "轮回·一层";
				building.MonName = "轮回·小妖";
				building.MonQuantity = 14;
				building.MonHp = 1000000;
				building.MonRecovery = 2000;
				building.Attack1 = 2000;
				building.Defense = 2000;
				building.DropItem = new List<string>{"368#1","413#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410#321#330#339#348#357#366#375#384#393#402#411";
				buildingData.Add(91,building);
			}
			{//九十二层
				Yaota building = new Yaota();
				building.Id = 92;
				building.TaName = "轮回·二层";
				building.MonName = "轮回·咯罗";
				building.MonQuantity = 14;
				building.MonHp = 1080000;
				building.MonRecovery = 2090;
				building.Attack1 = 2030;
				building.Defense = 2090;
				building.DropItem = new List<string>{"377#1","314#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(92,building);
			}
			{//九十三层
				Yaota building = new Yaota();
				building.Id = 93;
				building.TaName = "轮回·三层";
				building.MonName = "轮回·先锋";
				building.MonQuantity = 14;
				building.MonHp = 1160000;
				building.MonRecovery = 2180;
				building.Attack1 = 2060;
				building.Defense = 2180;
				building.DropItem = new List<string>{"386#1","323#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(93,building);
			}
			{//九十四层
				Yaota building = new Yaota();
				building.Id = 94;
				building.TaName = "轮回·四层";
				building.MonName = "轮回·勇士";
				building.MonQuantity = 14;
				building.MonHp = 1240000;
				building.MonRecovery = 2270;
				building.Attack1 = 2090;
				building.Defense = 2270;
				building.DropItem = new List<string>{"395#1","332#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(94,building);
			}
			{//九十五层
				Yaota building = new Yaota();
				building.Id = 95;
				building.TaName = "轮回·五层";
				building.MonName = "轮回·卫士";
				building.MonQuantity = 14;
				building.MonHp = 1320000;
				building.MonRecovery = 2360;
				building.Attack1 = 2120;
				building.Defense = 2360;
				// Floor 95's pair 404 and 341 equals floor 83's, part of a twelve-floor repeat of
				// DropItem pairs that also links floors 92 to 94 with floors 80 to 82.
				building.DropItem = new List<string>{"404#1","341#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(95,building);
			}
			{//九十六层
				Yaota building = new Yaota();
				building.Id = 96;
				building.TaName = "轮回·六层";
				building.MonName = "轮回·统领";
				building.MonQuantity = 14;
				building.MonHp = 1400000;
				building.MonRecovery = 2450;
				building.Attack1 = 2150;
				building.Defense = 2450;
				building.DropItem = new List<string>{"413#1","350#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410#321#330#339#348#357#366#375#384#393#402#411";
				buildingData.Add(96,building);
			}
			{//九十七层
				Yaota building = new Yaota();
				building.Id = 97;
				building.TaName = "轮回·七层";
				building.MonName = "轮回·魔王";
				building.MonQuantity = 14;
				building.MonHp = 1480000;
				building.MonRecovery = 2540;
				building.Attack1 = 2180;
				building.Defense = 2540;
				building.DropItem = new List<string>{"314#1","359#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(97,building);
			}
			{//九十八层
				Yaota building = new Yaota();
				building.Id = 98;
				building.TaName = "轮回·八层";
				building.MonName = "轮回·魔神";
				building.MonQuantity = 14;
				building.MonHp = 1560000;
				building.MonRecovery = 2630;
				building.Attack1 = 2210;
				building.Defense = 2630;
				building.DropItem = new List<string>{"323#1","368#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				buildingData.Add(98,building);
			}
			{//九十九层
				Yaota building = new Yaota();
				building.Id = 99;
				building.TaName = "轮回·九层";
				building.MonName = "轮回·妖王";
				building.MonQuantity = 14;
				// Floor 99 holds the largest MonHp in the table: 1000000 + 80000 × 8 = 1640000.
				building.MonHp = 1640000;
				building.MonRecovery = 2720;
				// Attack1 2240 = 2000 + 30 × 8, while Defense and MonRecovery reach 2000 + 90 × 8
				// = 2720. That leaves the widest Defense-over-Attack1 gap in the table, 480.
				building.Attack1 = 2240;
				building.Defense = 2720;
				building.DropItem = new List<string>{"332#1","377#1"};
				building.Droppedlooks = "319#328#337#346#355#364#373#382#391#400#409#320#329#338#347#356#365#374#383#392#401#410";
				// This is the last floor, so the keys cover 1 to 99 with no gaps. A caller can
				// step through floors by incrementing the key and stop when a lookup fails past
				// 99.
				buildingData.Add(99,building);
			}
			// The table is published only after all 99 floors are in the local dictionary, so if
			// any earlier Add throws, classDataMap receives no partial "Yaota" table.
			// classDataMap.Add also throws if "Yaota" is already a key, so this method may run
			// only once while that key is present. The dictionary is a reference type and is
			// stored as is, so later changes made through classDataMap are seen by every holder of
			// it.
			classDataMap.Add("Yaota", buildingData);
		}
	}
}
