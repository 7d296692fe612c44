using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace PlanTable
{
    partial class ConfigData
    {
        public static void ForceLevel()
        {
            Dictionary<int, ConfigBase> map = new Dictionary<int, ConfigBase>(50); // 50 : 数据个数
            classDataMap.Add("ForceLevel", map); // ForceLevel : 类名

            map.Add(1, new ForceLevel() // 1 : Id
                { Id = 1// Id
                , Exp = 1000// Exp
                , Attribute = new List<string>{"1#5"// Attribute
                , "2#5"// Attribute
                , "4#1"// Attribute
                , "6#1"// Attribute
                , "8#1"// Attribute
                , "9#1"// Attribute
                , "11#1"}// Attribute属性值
            }
            );
            map.Add(2, new ForceLevel() // 2 : Id
                { Id = 2// Id
                , Exp = 5000// Exp
                , Attribute = new List<string>{"1#10"// Attribute
                , "2#10"// Attribute
                , "4#2"// Attribute
                , "6#2"// Attribute
                , "8#2"// Attribute
                , "9#1"// Attribute
                , "11#1"}// Attribute属性值
            }
            );
            map.Add(3, new ForceLevel() // 3 : Id
                { Id = 3// Id
                , Exp = 10000// Exp
                , Attribute = new List<string>{"1#15"// Attribute
                , "2#15"// Attribute
                , "4#3"// Attribute
                , "6#3"// Attribute
                , "8#3"// Attribute
                , "9#2"// Attribute
                , "11#2"}// Attribute属性值
            }
            );
            map.Add(4, new ForceLevel() // 4 : Id
                { Id = 4// Id
                , Exp = 15000// Exp
                , Attribute = new List<string>{"1#20"// Attribute
                , "2#20"// Attribute
                , "4#4"// Attribute
                , "6#4"// Attribute
                , "8#4"// Attribute
                , "9#2"// Attribute
                , "11#2"}// Attribute属性值
            }
            );
            map.Add(5, new ForceLevel() // 5 : Id
                { Id = 5// Id
                , Exp = 20000// Exp
                , Attribute = new List<string>{"1#25"// Attribute
                , "2#25"// Attribute
                , "4#5"// Attribute
                , "6#5"// Attribute
                , "8#5"// Attribute
                , "9#3"// Attribute
                , "11#3"}// Attribute属性值
            }
            );
            map.Add(6, new ForceLevel() // 6 : Id
                { Id = 6// Id
                , Exp = 30000// Exp
                , Attribute = new List<string>{"1#30"// Attribute
                , "2#30"// Attribute
                , "4#6"// Attribute
                , "6#6"// Attribute
                , "8#6"// Attribute
                , "9#3"// Attribute
                , "11#3"}// Attribute属性值
            }
            );
            map.Add(7, new ForceLevel() // 7 : Id
                { Id = 7// Id
                , Exp = 40000// Exp
                , Attribute = new List<string>{"1#35"// Attribute
                , "2#35"// Attribute
                , "4#7"// Attribute
                , "6#7"// Attribute
                , "8#7"// Attribute
                , "9#4"// Attribute
                , "11#4"}// Attribute属性值
            }
            );
            map.Add(8, new ForceLevel() // 8 : Id
                { Id = 8// Id
                , Exp = 60000// Exp
                , Attribute = new List<string>{"1#40"// Attribute
                , "2#40"// Attribute
                , "4#8"// Attribute
                , "6#8"// Attribute
                , "8#8"// Attribute
                , "9#4"// Attribute
                , "11#4"}// Attribute属性值
            }
            );
            map.Add(9, new ForceLevel() // 9 : Id
                { Id = 9// Id
                , Exp = 100000// Exp
                , Attribute = new List<string>{"1#50"// Attribute
                , "2#50"// Attribute
                , "4#9"// Attribute
                , "6#9"// Attribute
                , "8#9"// Attribute
                , "9#5"// Attribute
                , "11#5"}// Attribute属性值
            }
            );
            map.Add(10, new ForceLevel() // 10 : Id
                { Id = 10// Id
                , Exp = 200000// Exp
                , Attribute = new List<string>{"1#60"// Attribute
                , "2#60"// Attribute
                , "4#10"// Attribute
                , "6#10"// Attribute
                , "8#10"// Attribute
                , "9#5"// Attribute
                , "11#5"}// Attribute属性值
            }
            );
            map.Add(11, new ForceLevel() // 11 : Id
                { Id = 11// Id
                , Exp = 300000// Exp
                , Attribute = new List<string>{"1#70"// Attribute
                , "2#70"// Attribute
                , "4#11"// Attribute
                , "6#11"// Attribute
                , "8#11"// Attribute
                , "9#6"// Attribute
                , "11#6"}// Attribute属性值
            }
            );
            map.Add(12, new ForceLevel() // 12 : Id
                { Id = 12// Id
                , Exp = 500000// Exp
                , Attribute = new List<string>{"1#80"// Attribute
                , "2#80"// Attribute
                , "4#12"// Attribute
                , "6#12"// Attribute
                , "8#12"// Attribute
                , "9#6"// Attribute
                , "11#6"}// Attribute属性值
            }
            );
            map.Add(13, new ForceLevel() // 13 : Id
                { Id = 13// Id
                , Exp = 750000// Exp
                , Attribute = new List<string>{"1#100"// Attribute
                , "2#100"// Attribute
                , "4#13"// Attribute
                , "6#13"// Attribute
                , "8#13"// Attribute
                , "9#7"// Attribute
                , "11#7"}// Attribute属性值
            }
            );
            map.Add(14, new ForceLevel() // 14 : Id
                { Id = 14// Id
                , Exp = 1500000// Exp
                , Attribute = new List<string>{"1#120"// Attribute
                , "2#120"// Attribute
                , "4#14"// Attribute
                , "6#14"// Attribute
                , "8#14"// Attribute
                , "9#7"// Attribute
                , "11#7"}// Attribute属性值
            }
            );
            map.Add(15, new ForceLevel() // 15 : Id
                { Id = 15// Id
                , Exp = 2000000// Exp
                , Attribute = new List<string>{"1#140"// Attribute
                , "2#140"// Attribute
                , "4#15"// Attribute
                , "6#15"// Attribute
                , "8#15"// Attribute
                , "9#8"// Attribute
                , "11#8"}// Attribute属性值
            }
            );
            map.Add(16, new ForceLevel() // 16 : Id
                { Id = 16// Id
                , Exp = 2500000// Exp
                , Attribute = new List<string>{"1#160"// Attribute
                , "2#160"// Attribute
                , "4#16"// Attribute
                , "6#16"// Attribute
                , "8#16"// Attribute
                , "9#8"// Attribute
                , "11#8"}// Attribute属性值
            }
            );
            map.Add(17, new ForceLevel() // 17 : Id
                { Id = 17// Id
                , Exp = 3500000// Exp
                , Attribute = new List<string>{"1#180"// Attribute
                , "2#180"// Attribute
                , "4#17"// Attribute
                , "6#17"// Attribute
                , "8#17"// Attribute
                , "9#9"// Attribute
                , "11#9"}// Attribute属性值
            }
            );
            map.Add(18, new ForceLevel() // 18 : Id
                { Id = 18// Id
                , Exp = 5000000// Exp
                , Attribute = new List<string>{"1#200"// Attribute
                , "2#200"// Attribute
                , "4#18"// Attribute
                , "6#18"// Attribute
                , "8#18"// Attribute
                , "9#9"// Attribute
                , "11#9"}// Attribute属性值
            }
            );
            map.Add(19, new ForceLevel() // 19 : Id
                { Id = 19// Id
                , Exp = 6000000// Exp
                , Attribute = new List<string>{"1#250"// Attribute
                , "2#250"// Attribute
                , "4#19"// Attribute
                , "6#19"// Attribute
                , "8#19"// Attribute
                , "9#10"// Attribute
                , "11#10"}// Attribute属性值
            }
            );
            map.Add(20, new ForceLevel() // 20 : Id
                { Id = 20// Id
                , Exp = 7000000// Exp
                , Attribute = new List<string>{"1#300"// Attribute
                , "2#300"// Attribute
                , "4#20"// Attribute
                , "6#20"// Attribute
                , "8#20"// Attribute
                , "9#10"// Attribute
                , "11#10"}// Attribute属性值
            }
            );
            map.Add(21, new ForceLevel() // 21 : Id
                { Id = 21// Id
                , Exp = 12500000// Exp
                , Attribute = new List<string>{"1#350"// Attribute
                , "2#350"// Attribute
                , "4#21"// Attribute
                , "6#21"// Attribute
                , "8#21"// Attribute
                , "9#11"// Attribute
                , "11#11"}// Attribute属性值
            }
            );
            map.Add(22, new ForceLevel() // 22 : Id
                { Id = 22// Id
                , Exp = 15000000// Exp
                , Attribute = new List<string>{"1#400"// Attribute
                , "2#400"// Attribute
                , "4#22"// Attribute
                , "6#22"// Attribute
                , "8#22"// Attribute
                , "9#11"// Attribute
                , "11#11"}// Attribute属性值
            }
            );
            map.Add(23, new ForceLevel() // 23 : Id
                { Id = 23// Id
                , Exp = 17500000// Exp
                , Attribute = new List<string>{"1#450"// Attribute
                , "2#450"// Attribute
                , "4#23"// Attribute
                , "6#23"// Attribute
                , "8#23"// Attribute
                , "9#12"// Attribute
                , "11#12"}// Attribute属性值
            }
            );
            map.Add(24, new ForceLevel() // 24 : Id
                { Id = 24// Id
                , Exp = 20000000// Exp
                , Attribute = new List<string>{"1#500"// Attribute
                , "2#500"// Attribute
                , "4#24"// Attribute
                , "6#24"// Attribute
                , "8#24"// Attribute
                , "9#12"// Attribute
                , "11#12"}// Attribute属性值
            }
            );
            map.Add(25, new ForceLevel() // 25 : Id
                { Id = 25// Id
                , Exp = 25000000// Exp
                , Attribute = new List<string>{"1#600"// Attribute
                , "2#600"// Attribute
                , "4#25"// Attribute
                , "6#25"// Attribute
                , "8#25"// Attribute
                , "9#13"// Attribute
                , "11#13"}// Attribute属性值
            }
            );
            map.Add(26, new ForceLevel() // 26 : Id
                { Id = 26// Id
                , Exp = 35000000// Exp
                , Attribute = new List<string>{"1#700"// Attribute
                , "2#700"// Attribute
                , "4#26"// Attribute
                , "6#26"// Attribute
                , "8#26"// Attribute
                , "9#13"// Attribute
                , "11#13"}// Attribute属性值
            }
            );
            map.Add(27, new ForceLevel() // 27 : Id
                { Id = 27// Id
                , Exp = 50000000// Exp
                , Attribute = new List<string>{"1#800"// Attribute
                , "2#800"// Attribute
                , "4#27"// Attribute
                , "6#27"// Attribute
                , "8#27"// Attribute
                , "9#14"// Attribute
                , "11#14"}// Attribute属性值
            }
            );
            map.Add(28, new ForceLevel() // 28 : Id
                { Id = 28// Id
                , Exp = 70000000// Exp
                , Attribute = new List<string>{"1#900"// Attribute
                , "2#900"// Attribute
                , "4#28"// Attribute
                , "6#28"// Attribute
                , "8#28"// Attribute
                , "9#14"// Attribute
                , "11#14"}// Attribute属性值
            }
            );
            map.Add(29, new ForceLevel() // 29 : Id
                { Id = 29// Id
                , Exp = 90000000// Exp
                , Attribute = new List<string>{"1#1000"// Attribute
                , "2#1000"// Attribute
                , "4#29"// Attribute
                , "6#29"// Attribute
                , "8#29"// Attribute
                , "9#15"// Attribute
                , "11#15"}// Attribute属性值
            }
            );
            map.Add(30, new ForceLevel() // 30 : Id
                { Id = 30// Id
                , Exp = 100000000// Exp
                , Attribute = new List<string>{"1#1200"// Attribute
                , "2#1200"// Attribute
                , "4#30"// Attribute
                , "6#30"// Attribute
                , "8#30"// Attribute
                , "9#15"// Attribute
                , "11#15"}// Attribute属性值
            }
            );
            map.Add(31, new ForceLevel() // 31 : Id
                { Id = 31// Id
                , Exp = 120000000// Exp
                , Attribute = new List<string>{"1#1400"// Attribute
                , "2#1400"// Attribute
                , "4#31"// Attribute
                , "6#31"// Attribute
                , "8#31"// Attribute
                , "9#16"// Attribute
                , "11#16"}// Attribute属性值
            }
            );
            map.Add(32, new ForceLevel() // 32 : Id
                { Id = 32// Id
                , Exp = 140000000// Exp
                , Attribute = new List<string>{"1#1600"// Attribute
                , "2#1600"// Attribute
                , "4#32"// Attribute
                , "6#32"// Attribute
                , "8#32"// Attribute
                , "9#16"// Attribute
                , "11#16"}// Attribute属性值
            }
            );
            map.Add(33, new ForceLevel() // 33 : Id
                { Id = 33// Id
                , Exp = 160000000// Exp
                , Attribute = new List<string>{"1#1800"// Attribute
                , "2#1800"// Attribute
                , "4#33"// Attribute
                , "6#33"// Attribute
                , "8#33"// Attribute
                , "9#17"// Attribute
                , "11#17"}// Attribute属性值
            }
            );
            map.Add(34, new ForceLevel() // 34 : Id
                { Id = 34// Id
                , Exp = 180000000// Exp
                , Attribute = new List<string>{"1#2000"// Attribute
                , "2#2000"// Attribute
                , "4#34"// Attribute
                , "6#34"// Attribute
                , "8#34"// Attribute
                , "9#17"// Attribute
                , "11#17"}// Attribute属性值
            }
            );
            map.Add(35, new ForceLevel() // 35 : Id
                { Id = 35// Id
                , Exp = 200000000// Exp
                , Attribute = new List<string>{"1#2300"// Attribute
                , "2#2300"// Attribute
                , "4#35"// Attribute
                , "6#35"// Attribute
                , "8#35"// Attribute
                , "9#18"// Attribute
                , "11#18"}// Attribute属性值
            }
            );
            map.Add(36, new ForceLevel() // 36 : Id
                { Id = 36// Id
                , Exp = 240000000// Exp
                , Attribute = new List<string>{"1#2600"// Attribute
                , "2#2600"// Attribute
                , "4#36"// Attribute
                , "6#36"// Attribute
                , "8#36"// Attribute
                , "9#18"// Attribute
                , "11#18"}// Attribute属性值
            }
            );
            map.Add(37, new ForceLevel() // 37 : Id
                { Id = 37// Id
                , Exp = 280000000// Exp
                , Attribute = new List<string>{"1#2900"// Attribute
                , "2#2900"// Attribute
                , "4#37"// Attribute
                , "6#37"// Attribute
                , "8#37"// Attribute
                , "9#19"// Attribute
                , "11#19"}// Attribute属性值
            }
            );
            map.Add(38, new ForceLevel() // 38 : Id
                { Id = 38// Id
                , Exp = 410000000// Exp
                , Attribute = new List<string>{"1#3200"// Attribute
                , "2#3200"// Attribute
                , "4#38"// Attribute
                , "6#38"// Attribute
                , "8#38"// Attribute
                , "9#19"// Attribute
                , "11#19"}// Attribute属性值
            }
            );
            map.Add(39, new ForceLevel() // 39 : Id
                { Id = 39// Id
                , Exp = 450000000// Exp
                , Attribute = new List<string>{"1#3500"// Attribute
                , "2#3500"// Attribute
                , "4#39"// Attribute
                , "6#39"// Attribute
                , "8#39"// Attribute
                , "9#20"// Attribute
                , "11#20"}// Attribute属性值
            }
            );
            map.Add(40, new ForceLevel() // 40 : Id
                { Id = 40// Id
                , Exp = 600000000// Exp
                , Attribute = new List<string>{"1#3800"// Attribute
                , "2#3800"// Attribute
                , "4#40"// Attribute
                , "6#40"// Attribute
                , "8#40"// Attribute
                , "9#20"// Attribute
                , "11#20"}// Attribute属性值
            }
            );
            map.Add(41, new ForceLevel() // 41 : Id
                { Id = 41// Id
                , Exp = 800000000// Exp
                , Attribute = new List<string>{"1#4100"// Attribute
                , "2#4100"// Attribute
                , "4#41"// Attribute
                , "6#41"// Attribute
                , "8#41"// Attribute
                , "9#21"// Attribute
                , "11#21"}// Attribute属性值
            }
            );
            map.Add(42, new ForceLevel() // 42 : Id
                { Id = 42// Id
                , Exp = 1500000000// Exp
                , Attribute = new List<string>{"1#4400"// Attribute
                , "2#4400"// Attribute
                , "4#42"// Attribute
                , "6#42"// Attribute
                , "8#42"// Attribute
                , "9#21"// Attribute
                , "11#21"}// Attribute属性值
            }
            );
            map.Add(43, new ForceLevel() // 43 : Id
                { Id = 43// Id
                , Exp = 2500000000// Exp
                , Attribute = new List<string>{"1#4700"// Attribute
                , "2#4700"// Attribute
                , "4#43"// Attribute
                , "6#43"// Attribute
                , "8#43"// Attribute
                , "9#22"// Attribute
                , "11#22"}// Attribute属性值
            }
            );
            map.Add(44, new ForceLevel() // 44 : Id
                { Id = 44// Id
                , Exp = 4000000000// Exp
                , Attribute = new List<string>{"1#5000"// Attribute
                , "2#5000"// Attribute
                , "4#44"// Attribute
                , "6#44"// Attribute
                , "8#44"// Attribute
                , "9#22"// Attribute
                , "11#22"}// Attribute属性值
            }
            );
            map.Add(45, new ForceLevel() // 45 : Id
                { Id = 45// Id
                , Exp = 6000000000// Exp
                , Attribute = new List<string>{"1#5300"// Attribute
                , "2#5300"// Attribute
                , "4#45"// Attribute
                , "6#45"// Attribute
                , "8#45"// Attribute
                , "9#23"// Attribute
                , "11#23"}// Attribute属性值
            }
            );
            map.Add(46, new ForceLevel() // 46 : Id
                { Id = 46// Id
                , Exp = 24000000000// Exp
                , Attribute = new List<string>{"1#5600"// Attribute
                , "2#5600"// Attribute
                , "4#46"// Attribute
                , "6#46"// Attribute
                , "8#46"// Attribute
                , "9#23"// Attribute
                , "11#23"}// Attribute属性值
            }
            );
            map.Add(47, new ForceLevel() // 47 : Id
                { Id = 47// Id
                , Exp = 50000000000// Exp
                , Attribute = new List<string>{"1#5900"// Attribute
                , "2#5900"// Attribute
                , "4#47"// Attribute
                , "6#47"// Attribute
                , "8#47"// Attribute
                , "9#24"// Attribute
                , "11#24"}// Attribute属性值
            }
            );
            map.Add(48, new ForceLevel() // 48 : Id
                { Id = 48// Id
                , Exp = 70000000000// Exp
                , Attribute = new List<string>{"1#6200"// Attribute
                , "2#6200"// Attribute
                , "4#48"// Attribute
                , "6#48"// Attribute
                , "8#48"// Attribute
                , "9#24"// Attribute
                , "11#24"}// Attribute属性值
            }
            );
            map.Add(49, new ForceLevel() // 49 : Id
                { Id = 49// Id
                , Exp = 90000000000// Exp
                , Attribute = new List<string>{"1#6500"// Attribute
                , "2#6500"// Attribute
                , "4#49"// Attribute
                , "6#49"// Attribute
                , "8#49"// Attribute
                , "9#25"// Attribute
                , "11#25"}// Attribute属性值
            }
            );
            map.Add(50, new ForceLevel() // 50 : Id
                { Id = 50// Id
                , Exp = 110000000000// Exp
                , Attribute = new List<string>{"1#6800"// Attribute
                , "2#6800"// Attribute
                , "4#50"// Attribute
                , "6#50"// Attribute
                , "8#50"// Attribute
                , "9#25"// Attribute
                , "11#25"}// Attribute属性值
            }
            );
        }

    }
}
