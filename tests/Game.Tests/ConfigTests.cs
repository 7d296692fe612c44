/*
 * Checks the configuration tables through ConfigManager. Single rows are looked up by id, either
 * as a static call or through the int extension, and an id with no row gives null. Whole lists
 * come back in table order, and items can also be found by name. The last two tests collect every
 * item and skill id that other tables refer to and require a row for each, so a table edit that
 * leaves an id pointing nowhere fails here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlanTable;
using Xunit;

namespace Game.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void GetConfigById_ReturnsRowOfTableWithExistingData()
        {
            Assert.Equal("鸡", ConfigManager.GetConfigById<Monster>(1).Name);
            Assert.Equal("新手村", ConfigManager.GetConfigById<Instance>(188).Name);
            Assert.Equal(300L, 1.GetConfigById<YuanShenLevelCnf>().exp);
            // The global row's Resurrection is an item id, and it is checked again among the item
            // references below.
            Assert.Equal(545, ConfigManager.GetGlobalData().Resurrection);
        }

        [Fact]
        public void GetConfigById_ReturnsRowOfNewTables()
        {
            Assert.Equal("金币", 999.GetConfigById<Item>().Name);
            Assert.Equal("元宝", 1.GetConfigById<Item>().Name);
            Assert.Equal(1, 454.GetConfigById<Item>().Mac);
            Assert.Equal("7#100", 546.GetConfigById<Item>().Shape);
            Assert.Equal("普通攻击", 1.GetConfigById<Magic>().MagName);
            Assert.Equal(1021, 1020.GetConfigById<Magic>().Upgrade);
            Assert.Equal("中毒", 1.GetConfigById<PlanTable.Buff>().Name);
            Assert.NotNull(1.GetConfigById<MainLineTask>().NeeTitle);
            Assert.Equal("天关·守卫", 1.GetConfigById<Pagoda>().MonName);
            // Every SystemType value needs a SystemUnlock row whose id is that value's number.
            foreach (UIManager.SystemType tp in Enum.GetValues(typeof(UIManager.SystemType)))
            {
                Assert.NotNull(((int)tp).GetConfigById<SystemUnlock>());
            }
        }

        [Fact]
        public void GetConfigById_ReturnsNullForMissingId()
        {
            // An id with no row returns null instead of throwing, for both the static call and the
            // extension.
            Assert.Null(ConfigManager.GetConfigById<Item>(0));
            Assert.Null(ConfigManager.GetConfigById<Monster>(100000));
            Assert.Null(0.GetConfigById<Magic>());
        }

        [Fact]
        public void GetConfigList_ReturnsTableRowsInOrder()
        {
            var store = ConfigManager.GetConfigList<GroceryStore>();
            // 154 rows with ids 1 to 154, in order and with no gaps.
            Assert.Equal(154, store.Count);
            Assert.Equal(Enumerable.Range(1, 154), store.Select(s => s.Id));

            // Instances of Kind 6 are matched by their Grouping to CityNpc rows, whose Function
            // values must be exactly 1 to 7.
            var towns = ConfigManager.GetConfigList<Instance>().Where(m => m.Kind == 6).ToList();
            var npcs = ConfigManager.GetConfigList<CityNpc>();
            foreach (var town in towns)
            {
                Assert.Equal(Enumerable.Range(1, 7), npcs.Where(n => n.CityType == town.Grouping).Select(n => n.Function).OrderBy(f => f));
            }
            // The Collect table covers job classes 1 to 4, and no others.
            Assert.Equal(new[] { 1, 2, 3, 4 }, ConfigManager.GetConfigList<Collect>().Select(c => c.JobClass).Distinct().OrderBy(j => j));
        }

        [Fact]
        public void GetItemByName_FindsItemOrNull()
        {
            Assert.Equal(451, ConfigManager.GetItemByName("金创药(小)").Id);
            Assert.Null(ConfigManager.GetItemByName("不存在的物品"));
        }

        [Fact]
        public void EveryItemIdTheTablesReferToHasAnItemRow()
        {
            // References are gathered as strings, either "id#count" or a bare id; only the part
            // before '#' is checked.
            var refs = new List<string>();
            refs.AddRange(ConfigManager.GetConfigList<Sign>().Select(c => c.Reward));
            refs.AddRange(ConfigManager.GetConfigList<Sevenday>().SelectMany(c => c.Reward));
            refs.AddRange(ConfigManager.GetConfigList<Wealth>().SelectMany(c => c.Reward));
            refs.AddRange(ConfigManager.GetConfigList<Task>().SelectMany(c => c.RewardItem));
            refs.AddRange(ConfigManager.GetConfigList<Warorder>().SelectMany(c => c.Reward2.Append(c.Reward1)));
            refs.AddRange(ConfigManager.GetConfigList<WlszRefresh>().SelectMany(c => c.Dropped.Concat(c.Dropped1)));
            refs.AddRange(ConfigManager.GetConfigList<WlszScroll>().Select(c => c.Items));
            refs.AddRange(ConfigManager.GetConfigList<Yaota>().SelectMany(c => c.DropItem));
            refs.AddRange(ConfigManager.GetConfigList<Pagoda>().SelectMany(c => c.Dropped));
            refs.AddRange(ConfigManager.GetConfigList<EquipSlotStrength>().Select(c => c.Item));
            refs.AddRange(ConfigManager.GetConfigList<PackageSlotUnlock>().SelectMany(c => new[] { c.Cost1, c.Cost2 }));
            // An empty WingNeed is skipped, since int.Parse below would throw on it.
            refs.AddRange(ConfigManager.GetConfigList<Wing>().Select(c => c.WingNeed).Where(s => s != ""));
            refs.AddRange(ConfigManager.GetConfigList<Magic>().SelectMany(c => c.Needitem));
            refs.AddRange(ConfigManager.GetConfigList<Collect>().SelectMany(c => c.EquipNeeds));
            refs.AddRange(ConfigManager.GetConfigList<Runes>().Select(c => c.RunesId.ToString()));
            refs.AddRange(ConfigManager.GetConfigList<Yszhushen>().Select(c => c.NeedItem.ToString()));
            // GoodsInfo is split on '#', and its first and third fields are item ids.
            foreach (var goods in ConfigManager.GetConfigList<GroceryStore>().Select(c => c.GoodsInfo.Split('#')))
            {
                refs.Add(goods[0]);
                refs.Add(goods[2]);
            }
            var global = ConfigManager.GetGlobalData();
            refs.AddRange(new[] { global.RefineNeed, global.AppraisalNeed, global.FrameItem.ToString(), global.WingItem1.ToString(), global.Resurrection.ToString() });

            // Distinct ids with no Item row. For "999#100" the id checked is 999, so the expected
            // result is an empty list.
            var missing = refs.Select(r => int.Parse(r.Split('#')[0])).Distinct().Where(id => id.GetConfigById<Item>() == null);
            Assert.Empty(missing);
        }

        [Fact]
        public void EverySkillTheMonstersAndUpgradesUseHasAMagicRow()
        {
            // Skill id 0 is filtered out of both the monster skills and the Magic upgrades before
            // any lookup.
            var ids = ConfigManager.GetConfigList<Monster>().SelectMany(m => m.Skill).Where(id => id != 0)
                .Concat(ConfigManager.GetConfigList<Magic>().Select(m => m.Upgrade).Where(id => id != 0));
            Assert.Empty(ids.Distinct().Where(id => id.GetConfigById<Magic>() == null));
        }
    }
}
