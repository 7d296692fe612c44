/*
 * Registers six buff rows in classDataMap under "Buff", keyed by Id 1 to 6; each effectId string
 * is 3000 plus the Id, so Id 4 gives "3004".
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        public static void Buff()
        {
            Dictionary<int, ConfigBase> dic = new Dictionary<int, ConfigBase>(6);

            dic.Add(1, new Buff(){Id = 1, Name = "中毒", effectId = "3001"});
            dic.Add(2, new Buff(){Id = 2, Name = "防御下降", effectId = "3002"});
            dic.Add(3, new Buff(){Id = 3, Name = "魔法盾", effectId = "3003"});
            dic.Add(4, new Buff(){Id = 4, Name = "麻痹", effectId = "3004"});
            dic.Add(5, new Buff(){Id = 5, Name = "冰冻", effectId = "3005"});
            dic.Add(6, new Buff(){Id = 6, Name = "灼烧", effectId = "3006"});

            classDataMap.Add("Buff", dic);
        }
    }
}
