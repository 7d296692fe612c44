/*
 * Registers six ForceJob rows under "ForceJob". Before links each Id to the next higher one (1→2
 * up to 5→6) and ends at Id 6 with 0, while NeedBattle falls from 20000 at Id 1 to 2000 at Id 6.
 */
namespace PlanTable {
	using System;
	using System.Collections.Generic;
	using LitJson;
	internal partial class ConfigData {
		/// <summary>
		/// This field has no initializer, so it must be assigned before any table method runs, or
		/// their Add calls throw NullReferenceException.
		/// </summary>
		public static Dictionary<String, Dictionary<int, ConfigBase>> classDataMap;
		public static void ForceJob() {
			// Every Attribute list uses the same seven numbers before # in the same order, and the
			// number after # never grows from Id 1 toward Id 6.
			Dictionary<int, ConfigBase> ForceJob = new Dictionary<int, ConfigBase>(6) {
				{1, new ForceJob {
					Id = 1,
					Name = "首脑",
					Attribute = new List<String> {"15#6", "16#14", "4#10", "6#10", "8#10", "9#5", "11#5"},
					Before = 2,
					NeedBattle = 20000,
				}}, 
				{2, new ForceJob {
					Id = 2,
					Name = "右臂",
					Attribute = new List<String> {"15#5", "16#13", "4#8", "6#8", "8#8", "9#4", "11#4"},
					Before = 3,
					NeedBattle = 10000,
				}}, 
				{3, new ForceJob {
					Id = 3,
					Name = "左膀",
					Attribute = new List<String> {"15#4", "16#12", "4#7", "6#7", "8#7", "9#3", "11#3"},
					Before = 4,
					NeedBattle = 8000,
				}}, 
				{4, new ForceJob {
					Id = 4,
					Name = "骨干",
					Attribute = new List<String> {"15#3", "16#11", "4#6", "6#6", "8#6", "9#2", "11#2"},
					Before = 5,
					NeedBattle = 5000,
				}}, 
				{5, new ForceJob {
					Id = 5,
					Name = "先驱",
					Attribute = new List<String> {"15#2", "16#10", "4#5", "6#5", "8#5", "9#1", "11#1"},
					Before = 6,
					NeedBattle = 3000,
				}}, 
				{6, new ForceJob {
					Id = 6,
					Name = "足下",
					Attribute = new List<String> {"15#1", "16#9", "4#4", "6#4", "8#4", "9#1", "11#1"},
					Before = 0,
					NeedBattle = 2000,
				}}, 
			};
			classDataMap.Add("ForceJob", ForceJob);
		}
	}
}
