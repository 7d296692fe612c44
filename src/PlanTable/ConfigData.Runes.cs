/*
 * Builds a fixed table of 108 Runes records in code and registers it in classDataMap under the
 * name "Runes". The single static method fills a dictionary keyed by each record's Id, then adds
 * that dictionary to classDataMap as its last step. The records form twelve chains of nine steps
 * each. Within a chain, Needlevel runs from 1 to 9, and each NeedItem names the RunesId of the
 * next step, except the ninth step, which holds "-1". Chains one to four are Group 1, five to
 * eight are Group 2, and nine to twelve are Group 3.
 */
namespace PlanTable
{
using System.Collections.Generic;//引入链表头文件
using UnityEngine;
using System.IO;//引入流头文件
using LitJson;
    internal partial class ConfigData
    {		
		
			/// <summary>
			/// The method returns nothing; its only lasting effect is the one Add into classDataMap
			/// at the end, so the "Runes" entry exists there only after this method has run. Each
			/// record is built inside its own brace block, which lets the locals key and data be
			/// declared again 108 times without a name clash. The blocks share only tableData.
			/// </summary>
			public static void Runes ()
            {
				// The capacity of 108 equals the number of records added below, so the dictionary
				// does not have to grow while it is filled. Values are stored as ConfigBase, so a
				// reader must cast an entry back to Runes to reach RunesId, NeedItem, Group and
				// Needlevel. The brace at the end of this line opens the first record block.
				Dictionary<int, ConfigBase> tableData = new Dictionary<int, ConfigBase>(108);				{
					// Each block uses a key equal to the Id of the record it builds, so a lookup
					// by key returns the record with that Id. Dictionary.Add throws
					// ArgumentException on a duplicate key, so two blocks that share a key make
					// this method fail instead of one record replacing the other.
					int key = 1;
					// Across the table, RunesId is Id plus 309: Id 1 gives 310 and Id 108 gives
					// 417, so the RunesIds cover 310 to 417 with no gaps. NeedItem holds one
					// string; before Needlevel 9 it has the form "<RunesId>#5", and the number
					// before '#' is the RunesId of the next record. Here 310 has "311#5", and 311
					// is the RunesId of Id 2.
					Runes data = new Runes()
					{
						Id=1,
						RunesId=310,
						NeedItem= new List<string>(){"311#5"},
						Group=1,
						Needlevel=1,
					};
					// Records are added in ascending key order, but Dictionary enumeration order
					// is not guaranteed, so a reader should find a record by its key rather than
					// by its position.
					tableData.Add(key, data);
				}
				{
					int key = 2;
					Runes data = new Runes()
					{
						Id=2,
						RunesId=311,
						NeedItem= new List<string>(){"312#5"},
						Group=1,
						Needlevel=2,
					};
					tableData.Add(key, data);
				}
				{
					int key = 3;
					Runes data = new Runes()
					{
						Id=3,
						RunesId=312,
						NeedItem= new List<string>(){"313#5"},
						Group=1,
						Needlevel=3,
					};
					tableData.Add(key, data);
				}
				{
					int key = 4;
					Runes data = new Runes()
					{
						Id=4,
						RunesId=313,
						NeedItem= new List<string>(){"314#5"},
						Group=1,
						Needlevel=4,
					};
					tableData.Add(key, data);
				}
				{
					int key = 5;
					Runes data = new Runes()
					{
						Id=5,
						RunesId=314,
						NeedItem= new List<string>(){"315#5"},
						Group=1,
						Needlevel=5,
					};
					tableData.Add(key, data);
				}
				{
					int key = 6;
					Runes data = new Runes()
					{
						Id=6,
						RunesId=315,
						NeedItem= new List<string>(){"316#5"},
						Group=1,
						Needlevel=6,
					};
					tableData.Add(key, data);
				}
				{
					int key = 7;
					Runes data = new Runes()
					{
						Id=7,
						RunesId=316,
						NeedItem= new List<string>(){"317#5"},
						Group=1,
						Needlevel=7,
					};
					tableData.Add(key, data);
				}
				{
					// The second-to-last step of the first chain points at 318, the last RunesId
					// of this chain, through "318#5".
					int key = 8;
					Runes data = new Runes()
					{
						Id=8,
						RunesId=317,
						NeedItem= new List<string>(){"318#5"},
						Group=1,
						Needlevel=8,
					};
					tableData.Add(key, data);
				}
				{
					// Needlevel 9 ends the first chain, which covers RunesIds 310 to 318. Its
					// NeedItem is "-1" and has no '#', so splitting it on '#' yields the whole
					// string. Every Needlevel 9 record in this table holds exactly this value, and
					// no record's NeedItem names 319.
					int key = 9;
					Runes data = new Runes()
					{
						Id=9,
						RunesId=318,
						NeedItem= new List<string>(){"-1"},
						Group=1,
						Needlevel=9,
					};
					tableData.Add(key, data);
				}
				{
					// A second chain starts here. Needlevel goes back to 1 while RunesId carries
					// on from 318 to 319 without a gap. The step of any RunesId r in this table is
					// (r - 310) % 9 + 1. For example, 318 gives 8 % 9 + 1 = 9, and 319 gives 9 % 9
					// + 1 = 1.
					int key = 10;
					Runes data = new Runes()
					{
						Id=10,
						RunesId=319,
						NeedItem= new List<string>(){"320#5"},
						Group=1,
						Needlevel=1,
					};
					tableData.Add(key, data);
				}
				{
					int key = 11;
					Runes data = new Runes()
					{
						Id=11,
						RunesId=320,
						NeedItem= new List<string>(){"321#5"},
						Group=1,
						Needlevel=2,
					};
					tableData.Add(key, data);
				}
				{
					int key = 12;
					Runes data = new Runes()
					{
						Id=12,
						RunesId=321,
						NeedItem= new List<string>(){"322#5"},
						Group=1,
						Needlevel=3,
					};
					tableData.Add(key, data);
				}
				{
					int key = 13;
					Runes data = new Runes()
					{
						Id=13,
						RunesId=322,
						NeedItem= new List<string>(){"323#5"},
						Group=1,
						Needlevel=4,
					};
					tableData.Add(key, data);
				}
				{
					int key = 14;
					Runes data = new Runes()
					{
						Id=14,
						RunesId=323,
						NeedItem= new List<string>(){"324#5"},
						Group=1,
						Needlevel=5,
					};
					tableData.Add(key, data);
				}
				{
					int key = 15;
					Runes data = new Runes()
					{
						Id=15,
						RunesId=324,
						NeedItem= new List<string>(){"325#5"},
						Group=1,
						Needlevel=6,
					};
					tableData.Add(key, data);
				}
				{
					int key = 16;
					Runes data = new Runes()
					{
						Id=16,
						RunesId=325,
						NeedItem= new List<string>(){"326#5"},
						Group=1,
						Needlevel=7,
					};
					tableData.Add(key, data);
				}
				{
					int key = 17;
					Runes data = new Runes()
					{
						Id=17,
						RunesId=326,
						NeedItem= new List<string>(){"327#5"},
						Group=1,
						Needlevel=8,
					};
					tableData.Add(key, data);
				}
				{
					// The second chain, RunesIds 319 to 327, ends here with "-1" at Needlevel 9.
					int key = 18;
					Runes data = new Runes()
					{
						Id=18,
						RunesId=327,
						NeedItem= new List<string>(){"-1"},
						Group=1,
						Needlevel=9,
					};
					tableData.Add(key, data);
				}
				{
					// The third chain of Group 1 covers RunesIds 328 to 336 and Ids 19 to 27. Its
					// first Id is 9 × 2 + 1, since each earlier chain took nine Ids.
					int key = 19;
					Runes data = new Runes()
					{
						Id=19,
						RunesId=328,
						NeedItem= new List<string>(){"329#5"},
						Group=1,
						Needlevel=1,
					};
					tableData.Add(key, data);
				}
				{
					int key = 20;
					Runes data = new Runes()
					{
						Id=20,
						RunesId=329,
						NeedItem= new List<string>(){"330#5"},
						Group=1,
						Needlevel=2,
					};
					tableData.Add(key, data);
				}
				{
					int key = 21;
					Runes data = new Runes()
					{
						Id=21,
						RunesId=330,
						NeedItem= new List<string>(){"331#5"},
						Group=1,
						Needlevel=3,
					};
					tableData.Add(key, data);
				}
				{
					int key = 22;
					Runes data = new Runes()
					{
						Id=22,
						RunesId=331,
						NeedItem= new List<string>(){"332#5"},
						Group=1,
						Needlevel=4,
					};
					tableData.Add(key, data);
				}
				{
					int key = 23;
					Runes data = new Runes()
					{
						Id=23,
						RunesId=332,
						NeedItem= new List<string>(){"333#5"},
						Group=1,
						Needlevel=5,
					};
					tableData.Add(key, data);
				}
				{
					int key = 24;
					Runes data = new Runes()
					{
						Id=24,
						RunesId=333,
						NeedItem= new List<string>(){"334#5"},
						Group=1,
						Needlevel=6,
					};
					tableData.Add(key, data);
				}
				{
					int key = 25;
					Runes data = new Runes()
					{
						Id=25,
						RunesId=334,
						NeedItem= new List<string>(){"335#5"},
						Group=1,
						Needlevel=7,
					};
					tableData.Add(key, data);
				}
				{
					int key = 26;
					Runes data = new Runes()
					{
						Id=26,
						RunesId=335,
						NeedItem= new List<string>(){"336#5"},
						Group=1,
						Needlevel=8,
					};
					tableData.Add(key, data);
				}
				{
					// The third chain ends at RunesId 336. The step formula gives (336 - 310) % 9
					// + 1 = 26 % 9 + 1 = 9, which matches Needlevel 9.
					int key = 27;
					Runes data = new Runes()
					{
						Id=27,
						RunesId=336,
						NeedItem= new List<string>(){"-1"},
						Group=1,
						Needlevel=9,
					};
					tableData.Add(key, data);
				}
				{
					// The fourth and last chain of Group 1 covers RunesIds 337 to 345 and Ids 28
					// to 36.
					int key = 28;
					Runes data = new Runes()
					{
						Id=28,
						RunesId=337,
						NeedItem= new List<string>(){"338#5"},
						Group=1,
						Needlevel=1,
					};
					tableData.Add(key, data);
				}
				{
					int key = 29;
					Runes data = new Runes()
					{
						Id=29,
						RunesId=338,
						NeedItem= new List<string>(){"339#5"},
						Group=1,
						Needlevel=2,
					};
					tableData.Add(key, data);
				}
				{
					int key = 30;
					Runes data = new Runes()
					{
						Id=30,
						RunesId=339,
						NeedItem= new List<string>(){"340#5"},
						Group=1,
						Needlevel=3,
					};
					tableData.Add(key, data);
				}
				{
					int key = 31;
					Runes data = new Runes()
					{
						Id=31,
						RunesId=340,
						NeedItem= new List<string>(){"341#5"},
						Group=1,
						Needlevel=4,
					};
					tableData.Add(key, data);
				}
				{
					int key = 32;
					Runes data = new Runes()
					{
						Id=32,
						RunesId=341,
						NeedItem= new List<string>(){"342#5"},
						Group=1,
						Needlevel=5,
					};
					tableData.Add(key, data);
				}
				{
					int key = 33;
					Runes data = new Runes()
					{
						Id=33,
						RunesId=342,
						NeedItem= new List<string>(){"343#5"},
						Group=1,
						Needlevel=6,
					};
					tableData.Add(key, data);
				}
				{
					int key = 34;
					Runes data = new Runes()
					{
						Id=34,
						RunesId=343,
						NeedItem= new List<string>(){"344#5"},
						Group=1,
						Needlevel=7,
					};
					tableData.Add(key, data);
				}
				{
					int key = 35;
					Runes data = new Runes()
					{
						Id=35,
						RunesId=344,
						NeedItem= new List<string>(){"345#5"},
						Group=1,
						Needlevel=8,
					};
					tableData.Add(key, data);
				}
				{
					// Id 36 closes Group 1 after four full chains of nine, since 4 × 9 = 36.
					int key = 36;
					Runes data = new Runes()
					{
						Id=36,
						RunesId=345,
						NeedItem= new List<string>(){"-1"},
						Group=1,
						Needlevel=9,
					};
					tableData.Add(key, data);
				}
				{
					// Group changes from 1 to 2 at Id 37. Across the table, Group equals (Id - 1)
					// / 36 + 1 with integer division. Id 36 gives 35 / 36 + 1 = 1, and Id 37 gives
					// 36 / 36 + 1 = 2. The chain pattern itself does not change: this record still
					// has Needlevel 1 and points at the next RunesId, 347.
					int key = 37;
					Runes data = new Runes()
					{
						Id=37,
						RunesId=346,
						NeedItem= new List<string>(){"347#5"},
						Group=2,
						Needlevel=1,
					};
					tableData.Add(key, data);
				}
				{
					int key = 38;
					Runes data = new Runes()
					{
						Id=38,
						RunesId=347,
						NeedItem= new List<string>(){"348#5"},
						Group=2,
						Needlevel=2,
					};
					tableData.Add(key, data);
				}
				{
					int key = 39;
					Runes data = new Runes()
					{
						Id=39,
						RunesId=348,
						NeedItem= new List<string>(){"349#5"},
						Group=2,
						Needlevel=3,
					};
					tableData.Add(key, data);
				}
				{
					int key = 40;
					Runes data = new Runes()
					{
						Id=40,
						RunesId=349,
						NeedItem= new List<string>(){"350#5"},
						Group=2,
						Needlevel=4,
					};
					tableData.Add(key, data);
				}
				{
					int key = 41;
					Runes data = new Runes()
					{
						Id=41,
						RunesId=350,
						NeedItem= new List<string>(){"351#5"},
						Group=2,
						Needlevel=5,
					};
					tableData.Add(key, data);
				}
				{
					int key = 42;
					Runes data = new Runes()
					{
						Id=42,
						RunesId=351,
						NeedItem= new List<string>(){"352#5"},
						Group=2,
						Needlevel=6,
					};
					tableData.Add(key, data);
				}
				{
					int key = 43;
					Runes data = new Runes()
					{
						Id=43,
						RunesId=352,
						NeedItem= new List<string>(){"353#5"},
						Group=2,
						Needlevel=7,
					};
					tableData.Add(key, data);
				}
				{
					int key = 44;
					Runes data = new Runes()
					{
						Id=44,
						RunesId=353,
						NeedItem= new List<string>(){"354#5"},
						Group=2,
						Needlevel=8,
					};
					tableData.Add(key, data);
				}
				{
					// The first chain of Group 2, RunesIds 346 to 354, ends here with "-1".
					int key = 45;
					Runes data = new Runes()
					{
						Id=45,
						RunesId=354,
						NeedItem= new List<string>(){"-1"},
						Group=2,
						Needlevel=9,
					};
					tableData.Add(key, data);
				}
				{
					// The second chain of Group 2 covers RunesIds 355 to 363. Its first RunesId
					// follows straight after the previous chain's last one, as in every other
					// chain here.
					int key = 46;
					Runes data = new Runes()
					{
						Id=46,
						RunesId=355,
						NeedItem= new List<string>(){"356#5"},
						Group=2,
						Needlevel=1,
					};
					tableData.Add(key, data);
				}
				{
					int key = 47;
					Runes data = new Runes()
					{
						Id=47,
						RunesId=356,
						NeedItem= new List<string>(){"357#5"},
						Group=2,
						Needlevel=2,
					};
					tableData.Add(key, data);
				}
				{
					int key = 48;
					Runes data = new Runes()
					{
						Id=48,
						RunesId=357,
						NeedItem= new List<string>(){"358#5"},
						Group=2,
						Needlevel=3,
					};
					tableData.Add(key, data);
				}
				{
					int key = 49;
					Runes data = new Runes()
					{
						Id=49,
						RunesId=358,
						NeedItem= new List<string>(){"359#5"},
						Group=2,
						Needlevel=4,
					};
					tableData.Add(key, data);
				}
				{
					int key = 50;
					Runes data = new Runes()
					{
						Id=50,
						RunesId=359,
						NeedItem= new List<string>(){"360#5"},
						Group=2,
						Needlevel=5,
					};
					tableData.Add(key, data);
				}
				{
					int key = 51;
					Runes data = new Runes()
					{
						Id=51,
						RunesId=360,
						NeedItem= new List<string>(){"361#5"},
						Group=2,
						Needlevel=6,
					};
					tableData.Add(key, data);
				}
				{
					int key = 52;
					Runes data = new Runes()
					{
						Id=52,
						RunesId=361,
						NeedItem= new List<string>(){"362#5"},
						Group=2,
						Needlevel=7,
					};
					tableData.Add(key, data);
				}
				{
					int key = 53;
					Runes data = new Runes()
					{
						Id=53,
						RunesId=362,
						NeedItem= new List<string>(){"363#5"},
						Group=2,
						Needlevel=8,
					};
					tableData.Add(key, data);
				}
				{
					// The second chain of Group 2 ends with "-1" at RunesId 363. The step formula
					// gives (363 - 310) % 9 + 1 = 53 % 9 + 1 = 9.
					int key = 54;
					Runes data = new Runes()
					{
						Id=54,
						RunesId=363,
						NeedItem= new List<string>(){"-1"},
						Group=2,
						Needlevel=9,
					};
					tableData.Add(key, data);
				}
				{
					// The third chain of Group 2 covers RunesIds 364 to 372 and Ids 55 to 63.
					int key = 55;
					Runes data = new Runes()
					{
						Id=55,
						RunesId=364,
						NeedItem= new List<string>(){"365#5"},
						Group=2,
						Needlevel=1,
					};
					tableData.Add(key, data);
				}
				{
					int key = 56;
					Runes data = new Runes()
					{
						Id=56,
						RunesId=365,
						NeedItem= new List<string>(){"366#5"},
						Group=2,
						Needlevel=2,
					};
					tableData.Add(key, data);
				}
				{
					int key = 57;
					Runes data = new Runes()
					{
						Id=57,
						RunesId=366,
						NeedItem= new List<string>(){"367#5"},
						Group=2,
						Needlevel=3,
					};
					tableData.Add(key, data);
				}
				{
					int key = 58;
					Runes data = new Runes()
					{
						Id=58,
						RunesId=367,
						NeedItem= new List<string>(){"368#5"},
						Group=2,
						Needlevel=4,
					};
					tableData.Add(key, data);
				}
				{
					int key = 59;
					Runes data = new Runes()
					{
						Id=59,
						RunesId=368,
						NeedItem= new List<string>(){"369#5"},
						Group=2,
						Needlevel=5,
					};
					tableData.Add(key, data);
				}
				{
					int key = 60;
					Runes data = new Runes()
					{
						Id=60,
						RunesId=369,
						NeedItem= new List<string>(){"370#5"},
						Group=2,
						Needlevel=6,
					};
					tableData.Add(key, data);
				}
				{
					int key = 61;
					Runes data = new Runes()
					{
						Id=61,
						RunesId=370,
						NeedItem= new List<string>(){"371#5"},
						Group=2,
						Needlevel=7,
					};
					tableData.Add(key, data);
				}
				{
					int key = 62;
					Runes data = new Runes()
					{
						Id=62,
						RunesId=371,
						NeedItem= new List<string>(){"372#5"},
						Group=2,
						Needlevel=8,
					};
					tableData.Add(key, data);
				}
				{
					int key = 63;
					Runes data = new Runes()
					{
						Id=63,
						RunesId=372,
						NeedItem= new List<string>(){"-1"},
						Group=2,
						Needlevel=9,
					};
					tableData.Add(key, data);
				}
				{
					// The fourth and last chain of Group 2 covers RunesIds 373 to 381 and Ids 64
					// to 72.
					int key = 64;
					Runes data = new Runes()
					{
						Id=64,
						RunesId=373,
						NeedItem= new List<string>(){"374#5"},
						Group=2,
						Needlevel=1,
					};
					tableData.Add(key, data);
				}
				{
					int key = 65;
					Runes data = new Runes()
					{
						Id=65,
						RunesId=374,
						NeedItem= new List<string>(){"375#5"},
						Group=2,
						Needlevel=2,
					};
					tableData.Add(key, data);
				}
				{
					int key = 66;
					Runes data = new Runes()
					{
						Id=66,
						RunesId=375,
						NeedItem= new List<string>(){"376#5"},
						Group=2,
						Needlevel=3,
					};
					tableData.Add(key, data);
				}
				{
					int key = 67;
					Runes data = new Runes()
					{
						Id=67,
						RunesId=376,
						NeedItem= new List<string>(){"377#5"},
						Group=2,
						Needlevel=4,
					};
					tableData.Add(key, data);
				}
				{
					int key = 68;
					Runes data = new Runes()
					{
						Id=68,
						RunesId=377,
						NeedItem= new List<string>(){"378#5"},
						Group=2,
						Needlevel=5,
					};
					tableData.Add(key, data);
				}
				{
					int key = 69;
					Runes data = new Runes()
					{
						Id=69,
						RunesId=378,
						NeedItem= new List<string>(){"379#5"},
						Group=2,
						Needlevel=6,
					};
					tableData.Add(key, data);
				}
				{
					int key = 70;
					Runes data = new Runes()
					{
						Id=70,
						RunesId=379,
						NeedItem= new List<string>(){"380#5"},
						Group=2,
						Needlevel=7,
					};
					tableData.Add(key, data);
				}
				{
					int key = 71;
					Runes data = new Runes()
					{
						Id=71,
						RunesId=380,
						NeedItem= new List<string>(){"381#5"},
						Group=2,
						Needlevel=8,
					};
					tableData.Add(key, data);
				}
				{
					// Id 72 closes Group 2. It is the 72nd record and ends the eighth chain, since
					// 8 × 9 = 72.
					int key = 72;
					Runes data = new Runes()
					{
						Id=72,
						RunesId=381,
						NeedItem= new List<string>(){"-1"},
						Group=2,
						Needlevel=9,
					};
					tableData.Add(key, data);
				}
				{
					// Group changes to 3 at Id 73, because (73 - 1) / 36 + 1 = 72 / 36 + 1 = 3.
					// From here to the end of the table, every record is in Group 3.
					int key = 73;
					Runes data = new Runes()
					{
						Id=73,
						RunesId=382,
						NeedItem= new List<string>(){"383#5"},
						Group=3,
						Needlevel=1,
					};
					tableData.Add(key, data);
				}
				{
					int key = 74;
					Runes data = new Runes()
					{
						Id=74,
						RunesId=383,
						NeedItem= new List<string>(){"384#5"},
						Group=3,
						Needlevel=2,
					};
					tableData.Add(key, data);
				}
				{
					int key = 75;
					Runes data = new Runes()
					{
						Id=75,
						RunesId=384,
						NeedItem= new List<string>(){"385#5"},
						Group=3,
						Needlevel=3,
					};
					tableData.Add(key, data);
				}
				{
					int key = 76;
					Runes data = new Runes()
					{
						Id=76,
						RunesId=385,
						NeedItem= new List<string>(){"386#5"},
						Group=3,
						Needlevel=4,
					};
					tableData.Add(key, data);
				}
				{
					int key = 77;
					Runes data = new Runes()
					{
						Id=77,
						RunesId=386,
						NeedItem= new List<string>(){"387#5"},
						Group=3,
						Needlevel=5,
					};
					tableData.Add(key, data);
				}
				{
					int key = 78;
					Runes data = new Runes()
					{
						Id=78,
						RunesId=387,
						NeedItem= new List<string>(){"388#5"},
						Group=3,
						Needlevel=6,
					};
					tableData.Add(key, data);
				}
				{
					int key = 79;
					Runes data = new Runes()
					{
						Id=79,
						RunesId=388,
						NeedItem= new List<string>(){"389#5"},
						Group=3,
						Needlevel=7,
					};
					tableData.Add(key, data);
				}
				{
					int key = 80;
					Runes data = new Runes()
					{
						Id=80,
						RunesId=389,
						NeedItem= new List<string>(){"390#5"},
						Group=3,
						Needlevel=8,
					};
					tableData.Add(key, data);
				}
				{
					int key = 81;
					Runes data = new Runes()
					{
						Id=81,
						RunesId=390,
						NeedItem= new List<string>(){"-1"},
						Group=3,
						Needlevel=9,
					};
					tableData.Add(key, data);
				}
				{
					// The second chain of Group 3 covers RunesIds 391 to 399 and Ids 82 to 90.
					int key = 82;
					Runes data = new Runes()
					{
						Id=82,
						RunesId=391,
						NeedItem= new List<string>(){"392#5"},
						Group=3,
						Needlevel=1,
					};
					tableData.Add(key, data);
				}
				{
					int key = 83;
					Runes data = new Runes()
					{
						Id=83,
						RunesId=392,
						NeedItem= new List<string>(){"393#5"},
						Group=3,
						Needlevel=2,
					};
					tableData.Add(key, data);
				}
				{
					int key = 84;
					Runes data = new Runes()
					{
						Id=84,
						RunesId=393,
						NeedItem= new List<string>(){"394#5"},
						Group=3,
						Needlevel=3,
					};
					tableData.Add(key, data);
				}
				{
					int key = 85;
					Runes data = new Runes()
					{
						Id=85,
						RunesId=394,
						NeedItem= new List<string>(){"395#5"},
						Group=3,
						Needlevel=4,
					};
					tableData.Add(key, data);
				}
				{
					int key = 86;
					Runes data = new Runes()
					{
						Id=86,
						RunesId=395,
						NeedItem= new List<string>(){"396#5"},
						Group=3,
						Needlevel=5,
					};
					tableData.Add(key, data);
				}
				{
					int key = 87;
					Runes data = new Runes()
					{
						Id=87,
						RunesId=396,
						NeedItem= new List<string>(){"397#5"},
						Group=3,
						Needlevel=6,
					};
					tableData.Add(key, data);
				}
				{
					int key = 88;
					Runes data = new Runes()
					{
						Id=88,
						RunesId=397,
						NeedItem= new List<string>(){"398#5"},
						Group=3,
						Needlevel=7,
					};
					tableData.Add(key, data);
				}
				{
					int key = 89;
					Runes data = new Runes()
					{
						Id=89,
						RunesId=398,
						NeedItem= new List<string>(){"399#5"},
						Group=3,
						Needlevel=8,
					};
					tableData.Add(key, data);
				}
				{
					int key = 90;
					Runes data = new Runes()
					{
						Id=90,
						RunesId=399,
						NeedItem= new List<string>(){"-1"},
						Group=3,
						Needlevel=9,
					};
					tableData.Add(key, data);
				}
				{
					// The third chain of Group 3 covers RunesIds 400 to 408. NeedItem strings keep
					// the same form as RunesId passes 400, so this record holds "401#5".
					int key = 91;
					Runes data = new Runes()
					{
						Id=91,
						RunesId=400,
						NeedItem= new List<string>(){"401#5"},
						Group=3,
						Needlevel=1,
					};
					tableData.Add(key, data);
				}
				{
					int key = 92;
					Runes data = new Runes()
					{
						Id=92,
						RunesId=401,
						NeedItem= new List<string>(){"402#5"},
						Group=3,
						Needlevel=2,
					};
					tableData.Add(key, data);
				}
				{
					int key = 93;
					Runes data = new Runes()
					{
						Id=93,
						RunesId=402,
						NeedItem= new List<string>(){"403#5"},
						Group=3,
						Needlevel=3,
					};
					tableData.Add(key, data);
				}
				{
					int key = 94;
					Runes data = new Runes()
					{
						Id=94,
						RunesId=403,
						NeedItem= new List<string>(){"404#5"},
						Group=3,
						Needlevel=4,
					};
					tableData.Add(key, data);
				}
				{
					int key = 95;
					Runes data = new Runes()
					{
						Id=95,
						RunesId=404,
						NeedItem= new List<string>(){"405#5"},
						Group=3,
						Needlevel=5,
					};
					tableData.Add(key, data);
				}
				{
					int key = 96;
					Runes data = new Runes()
					{
						Id=96,
						RunesId=405,
						NeedItem= new List<string>(){"406#5"},
						Group=3,
						Needlevel=6,
					};
					tableData.Add(key, data);
				}
				{
					int key = 97;
					Runes data = new Runes()
					{
						Id=97,
						RunesId=406,
						NeedItem= new List<string>(){"407#5"},
						Group=3,
						Needlevel=7,
					};
					tableData.Add(key, data);
				}
				{
					int key = 98;
					Runes data = new Runes()
					{
						Id=98,
						RunesId=407,
						NeedItem= new List<string>(){"408#5"},
						Group=3,
						Needlevel=8,
					};
					tableData.Add(key, data);
				}
				{
					int key = 99;
					Runes data = new Runes()
					{
						Id=99,
						RunesId=408,
						NeedItem= new List<string>(){"-1"},
						Group=3,
						Needlevel=9,
					};
					tableData.Add(key, data);
				}
				{
					// The last chain covers RunesIds 409 to 417 and Ids 100 to 108. Its first Id
					// fits the pattern 9 × 11 + 1 = 100.
					int key = 100;
					Runes data = new Runes()
					{
						Id=100,
						RunesId=409,
						NeedItem= new List<string>(){"410#5"},
						Group=3,
						Needlevel=1,
					};
					tableData.Add(key, data);
				}
				{
					int key = 101;
					Runes data = new Runes()
					{
						Id=101,
						RunesId=410,
						NeedItem= new List<string>(){"411#5"},
						Group=3,
						Needlevel=2,
					};
					tableData.Add(key, data);
				}
				{
					int key = 102;
					Runes data = new Runes()
					{
						Id=102,
						RunesId=411,
						NeedItem= new List<string>(){"412#5"},
						Group=3,
						Needlevel=3,
					};
					tableData.Add(key, data);
				}
				{
					int key = 103;
					Runes data = new Runes()
					{
						Id=103,
						RunesId=412,
						NeedItem= new List<string>(){"413#5"},
						Group=3,
						Needlevel=4,
					};
					tableData.Add(key, data);
				}
				{
					int key = 104;
					Runes data = new Runes()
					{
						Id=104,
						RunesId=413,
						NeedItem= new List<string>(){"414#5"},
						Group=3,
						Needlevel=5,
					};
					tableData.Add(key, data);
				}
				{
					int key = 105;
					Runes data = new Runes()
					{
						Id=105,
						RunesId=414,
						NeedItem= new List<string>(){"415#5"},
						Group=3,
						Needlevel=6,
					};
					tableData.Add(key, data);
				}
				{
					int key = 106;
					Runes data = new Runes()
					{
						Id=106,
						RunesId=415,
						NeedItem= new List<string>(){"416#5"},
						Group=3,
						Needlevel=7,
					};
					tableData.Add(key, data);
				}
				{
					int key = 107;
					Runes data = new Runes()
					{
						Id=107,
						RunesId=416,
						NeedItem= new List<string>(){"417#5"},
						Group=3,
						Needlevel=8,
					};
					tableData.Add(key, data);
				}
				{
					// This final record uses the 108th key, matching the capacity given to
					// tableData. Its RunesId is 108 + 309 = 417, the highest in the table, and it
					// has Needlevel 9 with "-1" like every other chain end.
					int key = 108;
					Runes data = new Runes()
					{
						Id=108,
						RunesId=417,
						NeedItem= new List<string>(){"-1"},
						Group=3,
						Needlevel=9,
					};
					tableData.Add(key, data);
				}
				// Registration runs only after all 108 Add calls have succeeded, so "Runes" never
				// refers to a partly filled table. If any of those Add calls throws, this line is
				// not reached and no "Runes" entry is added by this method. The string "Runes" is
				// the name a reader must use to find this table in classDataMap.
				classDataMap.Add("Runes", tableData);
			}
    }
}
