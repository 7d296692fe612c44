/*
 * Builds every configuration table once, on first use, and then serves typed lookups from
 * ConfigData.classDataMap, where each table is found by its row class's name and each row by an
 * integer key. Every public lookup goes through GetTable, which calls Instance first, so the
 * tables are loaded before any read no matter which method a caller starts with. Loading runs
 * under a lock, and each lookup casts the stored ConfigBase rows back to the requested type.
 */
using System.Collections.Generic;

namespace PlanTable
{
    /// <summary>
    /// 配置表管理：第一次使用时创建 ConfigData.classDataMap 并执行每张表的数据创建，之后按类名查表
    /// </summary>
    public class ConfigManager
    {
        /// <summary>
        /// Assigned only after every table method has returned, so a non-null value means loading
        /// finished; if a table method throws, it stays null and the next call starts again with a
        /// new empty map.
        /// </summary>
        private static ConfigManager instance;
        // 同一进程里的服务器线程也可能最先取表
        private static readonly object loadLock = new object();

        public static ConfigManager Instance()
        {
            // The lock is taken on every call, not just the first, so a thread that arrives while
            // loading is in progress waits until instance is set instead of reading a partly
            // filled map.
            lock (loadLock)
            {
                if (instance == null)
                {
                    ConfigData.classDataMap = new Dictionary<string, Dictionary<int, ConfigBase>>();
                    ConfigData.Achieve();
                    ConfigData.BlacksmithLevel();
                    ConfigData.Buff();
                    ConfigData.Chest();
                    ConfigData.CityNpc();
                    ConfigData.Collect();
                    ConfigData.EquipSlotStrength();
                    ConfigData.Exterior();
                    ConfigData.ForceInfo();
                    ConfigData.ForceJob();
                    ConfigData.ForceLevel();
                    ConfigData.Frames();
                    ConfigData.Global();
                    ConfigData.GroceryStore();
                    ConfigData.Instance();
                    ConfigData.Item();
                    ConfigData.Lianshen();
                    ConfigData.Magic();
                    ConfigData.MainLineTask();
                    ConfigData.Monster();
                    ConfigData.PackageSlotUnlock();
                    ConfigData.Pagoda();
                    ConfigData.Region();
                    ConfigData.Retrieve();
                    ConfigData.Runes();
                    ConfigData.RunesSkill();
                    ConfigData.Sevenday();
                    ConfigData.Sign();
                    ConfigData.SystemUnlock();
                    ConfigData.Task();
                    ConfigData.TujianShow();
                    ConfigData.Upgrade();
                    ConfigData.Warorder();
                    ConfigData.Wealth();
                    ConfigData.Wing();
                    ConfigData.WlszRefresh();
                    ConfigData.WlszScroll();
                    ConfigData.Yaota();
                    ConfigData.Yszhushen();
                    ConfigData.YuanShenLevelCnf();
                    instance = new ConfigManager();
                }
                return instance;
            }
        }

        private static Dictionary<int, ConfigBase> GetTable<T>() where T : ConfigBase
        {
            Instance();
            // The key is the short class name without namespace, e.g. GetTable<Item>() looks up
            // "Item"; a missing key leaves table null rather than throwing, which the callers
            // below turn into null or an empty list.
            ConfigData.classDataMap.TryGetValue(typeof(T).Name, out var table);
            return table;
        }

        /// <summary>
        /// 按 Id 取一行，没有时返回 null
        /// </summary>
        public static T GetConfigById<T>(int id) where T : ConfigBase
        {
            var table = GetTable<T>();
            if (table == null || !table.TryGetValue(id, out var row))
            {
                return null;
            }
            // The cast throws if the row stored under this table's key is not a T.
            return (T)row;
        }

        /// <summary>
        /// 整张表按填表顺序返回，空表返回空列表
        /// </summary>
        public static List<T> GetConfigList<T>() where T : ConfigBase
        {
            var list = new List<T>();
            var table = GetTable<T>();
            if (table != null)
            {
                foreach (var row in table.Values)
                {
                    list.Add((T)row);
                }
            }
            return list;
        }

        public static Global GetGlobalData()
        {
            // Global settings are the row with key 1; the result is null if that row is absent.
            return GetConfigById<Global>(1);
        }

        /// <summary>
        /// 按名字找物品配置，没有时返回 null
        /// </summary>
        public static Item GetItemByName(string name)
        {
            // Builds the whole Item list on every call and compares with ordinal string equality,
            // so the search is linear and, when names repeat, the first row enumerated is
            // returned.
            foreach (var item in GetConfigList<Item>())
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
