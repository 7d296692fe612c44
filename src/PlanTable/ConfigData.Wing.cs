/*
 * Builds the Wing lookup table of 50 literal rows and registers it in classDataMap under "Wing".
 * The rows form ten runs of five consecutive Ids (1–5, 6–10, up to 46–50). Each run shares one
 * WingName and steps through five stage texts, and only the fifth row of each run has Breach true
 * and a non-empty WingNeed. Exp rises with every Id, and the attribute values grow by fixed
 * patterns, noted at the rows where the steps change. Every value is inline data, so edits here
 * change the table directly.
 */
using System.Collections.Generic;


namespace PlanTable
{
    partial class ConfigData
    {
        /// <summary>
        /// Creates each Wing with an object initializer and adds it to a local dictionary keyed by
        /// its own Id. It then registers the finished dictionary once at the end and, like
        /// SystemUnlock(), keeps no state between calls.
        /// </summary>
        public static void Wing()
	    {
		    // Capacity 50 matches the 50 rows below, so no resize happens while filling.
		    // Dictionary.Add throws ArgumentException if two rows share an Id, which ends the
		    // method before the table is registered.
		    var data = new Dictionary<int, ConfigBase>(50);

		    {
			    // Each row sits in its own brace block so the local name item can be declared
			    // again for the next row. Without the blocks, the repeated var item declarations
			    // in one scope would not compile.
			    var item = new Wing()
			    {
				    Id= 1,
				    Exp= 10,
				    attribute= new () {"1#20","2#20","3#1","5#1","7#1","4#1","6#1","8#1",},
				    Breach= false,
				    WingNeed= "",
				    WingName="强者之翼",
				    stage="1阶段",
				    style1= 0,
				    style= 0,
			    };
			    // Keying by item.Id rather than a separate literal keeps the dictionary key and
			    // the stored Id equal by construction.
			    data.Add(item.Id, item);
		    }

		    {
			    // The value under keys 3, 5 and 7 follows ceil(Id/2), and the value under keys 4,
			    // 6 and 8 follows Id/2 + 1 with integer division, so the two groups take turns
			    // rising. Id 2 gives 1 and 2, Id 3 gives 2 and 2, and Id 4 gives 2 and 3; the
			    // pattern holds through Id 50 (25 and 26).
			    var item = new Wing()
			    {
				    Id= 2,
				    Exp= 20,
				    attribute= new () {"1#40","2#40","3#1","5#1","7#1","4#2","6#2","8#2",},
				    Breach= false,
				    WingNeed= "",
				    WingName="强者之翼",
				    stage="2阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 3,
				    Exp= 30,
				    attribute= new () {"1#60","2#60","3#2","5#2","7#2","4#2","6#2","8#2",},
				    Breach= false,
				    WingNeed= "",
				    WingName="强者之翼",
				    stage="3阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 4,
				    Exp= 50,
				    attribute= new () {"1#80","2#80","3#2","5#2","7#2","4#3","6#3","8#3",},
				    Breach= false,
				    WingNeed= "",
				    WingName="强者之翼",
				    stage="4阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    // This is the fifth row of the first run: Breach is true and stage carries the
			    // "(MAX)" marker. The same pairing recurs at Ids 10, 15, 20, 25, 30, 35, 40, 45
			    // and 50 and nowhere else.
			    var item = new Wing()
			    {
				    Id= 5,
				    Exp= 70,
				    attribute= new () {"1#100","2#100","3#3","5#3","7#3","4#3","6#3","8#3",},
				    Breach= true,
				    WingNeed= "513#1",
				    WingName="强者之翼",
				    stage="5阶段(MAX)",
				    style1= 0,
				    style= 0,
			    };
			    // WingNeed uses the same "number#number" form as attribute. Across the ten Breach
			    // rows the first number stays 513 while the second goes 1, 2, 3, 5, 10, 15, 20,
			    // 30, 40, 50, and every non-Breach row holds an empty string instead.
			    data.Add(item.Id, item);
		    }

		    {
			    // A new WingName starts at Id 6 and stage returns to the first stage text, yet Exp
			    // and attribute keep climbing from Id 5 instead of restarting (70 to 90, and 100
			    // to 120 for keys 1 and 2). Values therefore follow the global Id, not the
			    // position within a run.
			    var item = new Wing()
			    {
				    Id= 6,
				    Exp= 90,
				    attribute= new () {"1#120","2#120","3#3","5#3","7#3","4#4","6#4","8#4",},
				    Breach= false,
				    WingNeed= "",
				    WingName="比翼双飞",
				    stage="1阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 7,
				    Exp= 110,
				    attribute= new () {"1#140","2#140","3#4","5#4","7#4","4#4","6#4","8#4",},
				    Breach= false,
				    WingNeed= "",
				    WingName="比翼双飞",
				    stage="2阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 8,
				    Exp= 150,
				    attribute= new () {"1#160","2#160","3#4","5#4","7#4","4#5","6#5","8#5",},
				    Breach= false,
				    WingNeed= "",
				    WingName="比翼双飞",
				    stage="3阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 9,
				    Exp= 190,
				    attribute= new () {"1#180","2#180","3#5","5#5","7#5","4#5","6#5","8#5",},
				    Breach= false,
				    WingNeed= "",
				    WingName="比翼双飞",
				    stage="4阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 10,
				    Exp= 230,
				    attribute= new () {"1#200","2#200","3#5","5#5","7#5","4#6","6#6","8#6",},
				    Breach= true,
				    WingNeed= "513#2",
				    WingName="比翼双飞",
				    stage="5阶段(MAX)",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 11,
				    Exp= 300,
				    attribute= new () {"1#220","2#220","3#6","5#6","7#6","4#6","6#6","8#6",},
				    Breach= false,
				    WingNeed= "",
				    WingName="魔翼",
				    stage="1阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 12,
				    Exp= 400,
				    attribute= new () {"1#240","2#240","3#6","5#6","7#6","4#7","6#7","8#7",},
				    Breach= false,
				    WingNeed= "",
				    WingName="魔翼",
				    stage="2阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 13,
				    Exp= 500,
				    attribute= new () {"1#260","2#260","3#7","5#7","7#7","4#7","6#7","8#7",},
				    Breach= false,
				    WingNeed= "",
				    WingName="魔翼",
				    stage="3阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 14,
				    Exp= 600,
				    attribute= new () {"1#280","2#280","3#7","5#7","7#7","4#8","6#8","8#8",},
				    Breach= false,
				    WingNeed= "",
				    WingName="魔翼",
				    stage="4阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 15,
				    Exp= 700,
				    attribute= new () {"1#300","2#300","3#8","5#8","7#8","4#8","6#8","8#8",},
				    Breach= true,
				    WingNeed= "513#3",
				    WingName="魔翼",
				    stage="5阶段(MAX)",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    // Exp jumps from 700 at Id 15 to 1000 here. Across the table it strictly increases
			    // with Id but follows no single formula, with step sizes changing both between and
			    // within runs.
			    var item = new Wing()
			    {
				    Id= 16,
				    Exp= 1000,
				    attribute= new () {"1#320","2#320","3#8","5#8","7#8","4#9","6#9","8#9",},
				    Breach= false,
				    WingNeed= "",
				    WingName="神魔之主",
				    stage="1阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 17,
				    Exp= 1300,
				    attribute= new () {"1#340","2#340","3#9","5#9","7#9","4#9","6#9","8#9",},
				    Breach= false,
				    WingNeed= "",
				    WingName="神魔之主",
				    stage="2阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 18,
				    Exp= 1600,
				    attribute= new () {"1#360","2#360","3#9","5#9","7#9","4#10","6#10","8#10",},
				    Breach= false,
				    WingNeed= "",
				    WingName="神魔之主",
				    stage="3阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 19,
				    Exp= 1900,
				    attribute= new () {"1#380","2#380","3#10","5#10","7#10","4#10","6#10","8#10",},
				    Breach= false,
				    WingNeed= "",
				    WingName="神魔之主",
				    stage="4阶段",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 20,
				    Exp= 2500,
				    attribute= new () {"1#400","2#400","3#10","5#10","7#10","4#11","6#11","8#11",},
				    Breach= true,
				    WingNeed= "513#5",
				    WingName="神魔之主",
				    stage="5阶段(MAX)",
				    style1= 0,
				    style= 0,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    // From Id 21 on, style is non-zero and changes with each run (7, 8, 9, 10, 11, 12
			    // for Ids 21–25 through 46–50); the first four runs all use 0. style1 is 0 in
			    // every row.
			    var item = new Wing()
			    {
				    Id= 21,
				    Exp= 3000,
				    attribute= new () {"1#420","2#420","3#11","5#11","7#11","4#11","6#11","8#11",},
				    Breach= false,
				    WingNeed= "",
				    WingName="极光闪灵",
				    stage="1阶段",
				    style1= 0,
				    style= 7,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 22,
				    Exp= 3500,
				    attribute= new () {"1#440","2#440","3#11","5#11","7#11","4#12","6#12","8#12",},
				    Breach= false,
				    WingNeed= "",
				    WingName="极光闪灵",
				    stage="2阶段",
				    style1= 0,
				    style= 7,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 23,
				    Exp= 4000,
				    attribute= new () {"1#460","2#460","3#12","5#12","7#12","4#12","6#12","8#12",},
				    Breach= false,
				    WingNeed= "",
				    WingName="极光闪灵",
				    stage="3阶段",
				    style1= 0,
				    style= 7,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 24,
				    Exp= 4500,
				    attribute= new () {"1#480","2#480","3#12","5#12","7#12","4#13","6#13","8#13",},
				    Breach= false,
				    WingNeed= "",
				    WingName="极光闪灵",
				    stage="4阶段",
				    style1= 0,
				    style= 7,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 25,
				    Exp= 5000,
				    attribute= new () {"1#500","2#500","3#13","5#13","7#13","4#13","6#13","8#13",},
				    Breach= true,
				    WingNeed= "513#10",
				    WingName="极光闪灵",
				    stage="5阶段(MAX)",
				    style1= 0,
				    style= 7,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 26,
				    Exp= 6000,
				    attribute= new () {"1#520","2#520","3#13","5#13","7#13","4#14","6#14","8#14",},
				    Breach= false,
				    WingNeed= "",
				    WingName="炽蝶粉翼",
				    stage="1阶段",
				    style1= 0,
				    style= 8,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 27,
				    Exp= 7000,
				    attribute= new () {"1#540","2#540","3#14","5#14","7#14","4#14","6#14","8#14",},
				    Breach= false,
				    WingNeed= "",
				    WingName="炽蝶粉翼",
				    stage="2阶段",
				    style1= 0,
				    style= 8,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 28,
				    Exp= 8000,
				    attribute= new () {"1#560","2#560","3#14","5#14","7#14","4#15","6#15","8#15",},
				    Breach= false,
				    WingNeed= "",
				    WingName="炽蝶粉翼",
				    stage="3阶段",
				    style1= 0,
				    style= 8,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 29,
				    Exp= 9000,
				    attribute= new () {"1#580","2#580","3#15","5#15","7#15","4#15","6#15","8#15",},
				    Breach= false,
				    WingNeed= "",
				    WingName="炽蝶粉翼",
				    stage="4阶段",
				    style1= 0,
				    style= 8,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 30,
				    Exp= 10000,
				    attribute= new () {"1#600","2#600","3#15","5#15","7#15","4#16","6#16","8#16",},
				    Breach= true,
				    WingNeed= "513#15",
				    WingName="炽蝶粉翼",
				    stage="5阶段(MAX)",
				    style1= 0,
				    style= 8,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 31,
				    Exp= 12000,
				    attribute= new () {"1#620","2#620","3#16","5#16","7#16","4#16","6#16","8#16",},
				    Breach= false,
				    WingNeed= "",
				    WingName="毒王魔翼",
				    stage="1阶段",
				    style1= 0,
				    style= 9,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 32,
				    Exp= 14000,
				    attribute= new () {"1#640","2#640","3#16","5#16","7#16","4#17","6#17","8#17",},
				    Breach= false,
				    WingNeed= "",
				    WingName="毒王魔翼",
				    stage="2阶段",
				    style1= 0,
				    style= 9,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 33,
				    Exp= 16000,
				    attribute= new () {"1#660","2#660","3#17","5#17","7#17","4#17","6#17","8#17",},
				    Breach= false,
				    WingNeed= "",
				    WingName="毒王魔翼",
				    stage="3阶段",
				    style1= 0,
				    style= 9,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 34,
				    Exp= 18000,
				    attribute= new () {"1#680","2#680","3#17","5#17","7#17","4#18","6#18","8#18",},
				    Breach= false,
				    WingNeed= "",
				    WingName="毒王魔翼",
				    stage="4阶段",
				    style1= 0,
				    style= 9,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 35,
				    Exp= 20000,
				    attribute= new () {"1#700","2#700","3#18","5#18","7#18","4#18","6#18","8#18",},
				    Breach= true,
				    WingNeed= "513#20",
				    WingName="毒王魔翼",
				    stage="5阶段(MAX)",
				    style1= 0,
				    style= 9,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    // From Id 36, keys 1 and 2 rise by 40 per Id instead of 20, so Id 36 gets 700 + 40
			    // = 740. Up to Id 35 they equal 20 × Id (Id 35 gives 700), and this +40 step
			    // continues to 1100 at Id 45.
			    var item = new Wing()
			    {
				    Id= 36,
				    Exp= 25000,
				    attribute= new () {"1#740","2#740","3#18","5#18","7#18","4#19","6#19","8#19",},
				    Breach= false,
				    WingNeed= "",
				    WingName="至尊魔翼",
				    stage="1阶段",
				    style1= 0,
				    style= 10,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 37,
				    Exp= 30000,
				    attribute= new () {"1#780","2#780","3#19","5#19","7#19","4#19","6#19","8#19",},
				    Breach= false,
				    WingNeed= "",
				    WingName="至尊魔翼",
				    stage="2阶段",
				    style1= 0,
				    style= 10,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 38,
				    Exp= 35000,
				    attribute= new () {"1#820","2#820","3#19","5#19","7#19","4#20","6#20","8#20",},
				    Breach= false,
				    WingNeed= "",
				    WingName="至尊魔翼",
				    stage="3阶段",
				    style1= 0,
				    style= 10,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 39,
				    Exp= 40000,
				    attribute= new () {"1#860","2#860","3#20","5#20","7#20","4#20","6#20","8#20",},
				    Breach= false,
				    WingNeed= "",
				    WingName="至尊魔翼",
				    stage="4阶段",
				    style1= 0,
				    style= 10,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 40,
				    Exp= 50000,
				    attribute= new () {"1#900","2#900","3#20","5#20","7#20","4#21","6#21","8#21",},
				    Breach= true,
				    WingNeed= "513#30",
				    WingName="至尊魔翼",
				    stage="5阶段(MAX)",
				    style1= 0,
				    style= 10,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 41,
				    Exp= 60000,
				    attribute= new () {"1#940","2#940","3#21","5#21","7#21","4#21","6#21","8#21",},
				    Breach= false,
				    WingNeed= "",
				    WingName="冰火双灵",
				    stage="1阶段",
				    style1= 0,
				    style= 11,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 42,
				    Exp= 70000,
				    attribute= new () {"1#980","2#980","3#21","5#21","7#21","4#22","6#22","8#22",},
				    Breach= false,
				    WingNeed= "",
				    WingName="冰火双灵",
				    stage="2阶段",
				    style1= 0,
				    style= 11,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 43,
				    Exp= 80000,
				    attribute= new () {"1#1020","2#1020","3#22","5#22","7#22","4#22","6#22","8#22",},
				    Breach= false,
				    WingNeed= "",
				    WingName="冰火双灵",
				    stage="3阶段",
				    style1= 0,
				    style= 11,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 44,
				    Exp= 100000,
				    attribute= new () {"1#1060","2#1060","3#22","5#22","7#22","4#23","6#23","8#23",},
				    Breach= false,
				    WingNeed= "",
				    WingName="冰火双灵",
				    stage="4阶段",
				    style1= 0,
				    style= 11,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 45,
				    Exp= 120000,
				    attribute= new () {"1#1100","2#1100","3#23","5#23","7#23","4#23","6#23","8#23",},
				    Breach= true,
				    WingNeed= "513#40",
				    WingName="冰火双灵",
				    stage="5阶段(MAX)",
				    style1= 0,
				    style= 11,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    // From Id 46, keys 1 and 2 step by 100 per Id (1100 at Id 45, then 1200 up to
			    // 1600). Keys 3 to 8 keep the same ceil(Id/2) and Id/2 + 1 patterns as before.
			    var item = new Wing()
			    {
				    Id= 46,
				    Exp= 140000,
				    attribute= new () {"1#1200","2#1200","3#23","5#23","7#23","4#24","6#24","8#24",},
				    Breach= false,
				    WingNeed= "",
				    WingName="深空幻想",
				    stage="1阶段",
				    style1= 0,
				    style= 12,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 47,
				    Exp= 160000,
				    attribute= new () {"1#1300","2#1300","3#24","5#24","7#24","4#24","6#24","8#24",},
				    Breach= false,
				    WingNeed= "",
				    WingName="深空幻想",
				    stage="2阶段",
				    style1= 0,
				    style= 12,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 48,
				    Exp= 180000,
				    attribute= new () {"1#1400","2#1400","3#24","5#24","7#24","4#25","6#25","8#25",},
				    Breach= false,
				    WingNeed= "",
				    WingName="深空幻想",
				    stage="3阶段",
				    style1= 0,
				    style= 12,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    var item = new Wing()
			    {
				    Id= 49,
				    Exp= 200000,
				    attribute= new () {"1#1500","2#1500","3#25","5#25","7#25","4#25","6#25","8#25",},
				    Breach= false,
				    WingNeed= "",
				    WingName="深空幻想",
				    stage="4阶段",
				    style1= 0,
				    style= 12,
			    };
			    data.Add(item.Id, item);
		    }

		    {
			    // This last row's Exp of 9999999 is far off the climb seen elsewhere, set against
			    // 200000 at Id 49 and 180000 at Id 48.
			    var item = new Wing()
			    {
				    Id= 50,
				    Exp= 9999999,
				    attribute= new () {"1#1600","2#1600","3#25","5#25","7#25","4#26","6#26","8#26",},
				    Breach= true,
				    WingNeed= "513#50",
				    WingName="深空幻想",
				    stage="5阶段(MAX)",
				    style1= 0,
				    style= 12,
			    };
			    data.Add(item.Id, item);
		    }

		    // The dictionary is handed to classDataMap under "Wing" only after all 50 rows are in,
		    // so the shared map never holds a partial Wing table. An exception from any Add above
		    // leaves the key unregistered.
		    classDataMap.Add("Wing", data);
	    }
    }
}
