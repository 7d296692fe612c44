using System.Collections.Generic;

namespace PlanTable
{
  partial class ConfigData
  {
    public static void WlszScroll() {
      Dictionary<int, ConfigBase> map = new Dictionary<int, ConfigBase>(26);
      map.Add(1, new WlszScroll() {
        Id = 1,// 表格序号
        type = 1,// 卷轴类型
        Level = 1,// 卷轴等级
        Attribute = new List<string> { "14#5" },// 强化属性
        Items = "999#10000",// 强化消耗药材
      });
      map.Add(2, new WlszScroll() {
        Id = 2,// 表格序号
        type = 1,// 卷轴类型
        Level = 2,// 卷轴等级
        Attribute = new List<string> { "14#10" },// 强化属性
        Items = "999#20000",// 强化消耗药材
      });
      map.Add(3, new WlszScroll() {
        Id = 3,// 表格序号
        type = 1,// 卷轴类型
        Level = 3,// 卷轴等级
        Attribute = new List<string> { "14#15" },// 强化属性
        Items = "999#50000",// 强化消耗药材
      });
      map.Add(4, new WlszScroll() {
        Id = 4,// 表格序号
        type = 1,// 卷轴类型
        Level = 4,// 卷轴等级
        Attribute = new List<string> { "14#20" },// 强化属性
        Items = "999#100000",// 强化消耗药材
      });
      map.Add(5, new WlszScroll() {
        Id = 5,// 表格序号
        type = 1,// 卷轴类型
        Level = 5,// 卷轴等级
        Attribute = new List<string> { "14#25" },// 强化属性
        Items = "1#100",// 强化消耗药材
      });
      map.Add(6, new WlszScroll() {
        Id = 6,// 表格序号
        type = 1,// 卷轴类型
        Level = 6,// 卷轴等级
        Attribute = new List<string> { "14#30" },// 强化属性
        Items = "1#200",// 强化消耗药材
      });
      map.Add(7, new WlszScroll() {
        Id = 7,// 表格序号
        type = 1,// 卷轴类型
        Level = 7,// 卷轴等级
        Attribute = new List<string> { "14#35" },// 强化属性
        Items = "1#500",// 强化消耗药材
      });
      map.Add(8, new WlszScroll() {
        Id = 8,// 表格序号
        type = 1,// 卷轴类型
        Level = 8,// 卷轴等级
        Attribute = new List<string> { "14#40" },// 强化属性
        Items = "1#1000",// 强化消耗药材
      });
      map.Add(9, new WlszScroll() {
        Id = 9,// 表格序号
        type = 1,// 卷轴类型
        Level = 9,// 卷轴等级
        Attribute = new List<string> { "14#50" },// 强化属性
        Items = "1#2000",// 强化消耗药材
      });
      map.Add(10, new WlszScroll() {
        Id = 10,// 表格序号
        type = 1,// 卷轴类型
        Level = 10,// 卷轴等级
        Attribute = new List<string> { "14#60" },// 强化属性
        Items = "1#5000",// 强化消耗药材
      });
      map.Add(11, new WlszScroll() {
        Id = 11,// 表格序号
        type = 1,// 卷轴类型
        Level = 11,// 卷轴等级
        Attribute = new List<string> { "14#70" },// 强化属性
        Items = "1#10000",// 强化消耗药材
      });
      map.Add(12, new WlszScroll() {
        Id = 12,// 表格序号
        type = 1,// 卷轴类型
        Level = 12,// 卷轴等级
        Attribute = new List<string> { "14#80" },// 强化属性
        Items = "1#20000",// 强化消耗药材
      });
      map.Add(13, new WlszScroll() {
        Id = 13,// 表格序号
        type = 1,// 卷轴类型
        Level = 13,// 卷轴等级
        Attribute = new List<string> { "14#90" },// 强化属性
        Items = "1#50000",// 强化消耗药材
      });
      map.Add(14, new WlszScroll() {
        Id = 14,// 表格序号
        type = 2,// 卷轴类型
        Level = 1,// 卷轴等级
        Attribute = new List<string> { "13#10" },// 强化属性
        Items = "999#10000",// 强化消耗药材
      });
      map.Add(15, new WlszScroll() {
        Id = 15,// 表格序号
        type = 2,// 卷轴类型
        Level = 2,// 卷轴等级
        Attribute = new List<string> { "13#20" },// 强化属性
        Items = "999#20000",// 强化消耗药材
      });
      map.Add(16, new WlszScroll() {
        Id = 16,// 表格序号
        type = 2,// 卷轴类型
        Level = 3,// 卷轴等级
        Attribute = new List<string> { "13#30" },// 强化属性
        Items = "999#50000",// 强化消耗药材
      });
      map.Add(17, new WlszScroll() {
        Id = 17,// 表格序号
        type = 2,// 卷轴类型
        Level = 4,// 卷轴等级
        Attribute = new List<string> { "13#50" },// 强化属性
        Items = "999#100000",// 强化消耗药材
      });
      map.Add(18, new WlszScroll() {
        Id = 18,// 表格序号
        type = 2,// 卷轴类型
        Level = 5,// 卷轴等级
        Attribute = new List<string> { "13#80" },// 强化属性
        Items = "1#100",// 强化消耗药材
      });
      map.Add(19, new WlszScroll() {
        Id = 19,// 表格序号
        type = 2,// 卷轴类型
        Level = 6,// 卷轴等级
        Attribute = new List<string> { "13#100" },// 强化属性
        Items = "1#200",// 强化消耗药材
      });
      map.Add(20, new WlszScroll() {
        Id = 20,// 表格序号
        type = 2,// 卷轴类型
        Level = 7,// 卷轴等级
        Attribute = new List<string> { "13#150" },// 强化属性
        Items = "1#500",// 强化消耗药材
      });
      map.Add(21, new WlszScroll() {
        Id = 21,// 表格序号
        type = 2,// 卷轴类型
        Level = 8,// 卷轴等级
        Attribute = new List<string> { "13#200" },// 强化属性
        Items = "1#1000",// 强化消耗药材
      });
      map.Add(22, new WlszScroll() {
        Id = 22,// 表格序号
        type = 2,// 卷轴类型
        Level = 9,// 卷轴等级
        Attribute = new List<string> { "13#300" },// 强化属性
        Items = "1#2000",// 强化消耗药材
      });
      map.Add(23, new WlszScroll() {
        Id = 23,// 表格序号
        type = 2,// 卷轴类型
        Level = 10,// 卷轴等级
        Attribute = new List<string> { "13#400" },// 强化属性
        Items = "1#5000",// 强化消耗药材
      });
      map.Add(24, new WlszScroll() {
        Id = 24,// 表格序号
        type = 2,// 卷轴类型
        Level = 11,// 卷轴等级
        Attribute = new List<string> { "13#600" },// 强化属性
        Items = "1#10000",// 强化消耗药材
      });
      map.Add(25, new WlszScroll() {
        Id = 25,// 表格序号
        type = 2,// 卷轴类型
        Level = 12,// 卷轴等级
        Attribute = new List<string> { "13#1000" },// 强化属性
        Items = "1#20000",// 强化消耗药材
      });
      map.Add(26, new WlszScroll() {
        Id = 26,// 表格序号
        type = 2,// 卷轴类型
        Level = 13,// 卷轴等级
        Attribute = new List<string> { "13#1500" },// 强化属性
        Items = "1#50000",// 强化消耗药材
      });
      classDataMap.Add("WlszScroll", map);
    }
  }
}
