/*
 * Plays the role page through the GameSession and Steps helpers, then compares the screen with the
 * client state in ServerData and with the role the session's world holds, reading that world under
 * World.Lock. The constructor puts the session in the game and Dispose closes overlays and
 * switches back to battleBtn, so each job starts from the same screen. Jobs that need items, money
 * or levels get them first through s.Give, s.GiveEquip or LevelTo. The helpers at the end find
 * list cells, dialog buttons and text rows by path and shown text, and turn item ids into config
 * names and prices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameSession;
using static Steps;

/// <summary>
/// J25–J39: the role page (bag, item dialog, paper doll, character panel, skills, recycling, hero),
/// opened with the bottom roleBtn and clicked through as at the console; checked on the screen, on
/// ServerData and on the stand-in server. What a job needs the server gives first, as a drop would.
/// </summary>
[Collection("Game")]
public class RolePageTests : IDisposable
{
    readonly GameSession s;

    /// <summary>
    /// xunit builds a new instance for each job, so InGame runs before every job.
    /// </summary>
    public RolePageTests(GameSession session)
    {
        s = session;
        s.InGame();
    }

    public void Dispose()
    {
        CloseOverlays();
        Player.Toggle("stateUI/bottomUI/battleBtn", true);
        Player.RunFor(0.3);
    }

    [Fact]
    public void J25_Bag_TabsListEquipmentPropsAndSundries_WithTheCapacity()
    {
        // Item 3 is given first, so the third tab has at least the entry named 贡献.
        s.Give("3#100");
        Open("packBtn");
        var bag = ServerData.GetRoleData().Package;

        BagTab(0);
        var equips = bag.Items.Where(i => i.IsEquip()).ToList();
        Assert.Equal(Sorted(equips), Sorted(Names(Bag)));
        // The capacity label is the equipment count over 50 + PackageSize; for example, 12 pieces
        // with PackageSize 60 show 12/110.
        Assert.Equal($"{equips.Count}/{50 + bag.PackageSize}", TextAt("PackageContent/AddBtn/Cnt"));
        BagTab(1);
        Assert.Equal(Sorted(bag.Items.Where(i => !i.IsEquip() && i.ItemType != EquipType.ItemTypeRUBBISH)), Sorted(Names(Bag)));
        BagTab(2);
        Assert.Contains("贡献", Names(Bag));
        Assert.Equal(Sorted(bag.Items.Where(i => i.ItemType == EquipType.ItemTypeRUBBISH)), Sorted(Names(Bag)));
    }

    [Fact]
    public void J26_UseItem_OneExpScroll_AndSeveralPills()
    {
        s.Give("461#2", "499#3");
        Open("packBtn");
        BagTab(1);
        var role = ServerData.GetRoleData();
        // Exp is counted as the total over all levels, so a level-up during the job still shows as
        // a gain.
        long scrolls = Count(461), pills = Count(499), exp = role.CurExp + TotalExp(role.Level);

        Item("双倍经验卷");
        ClickBtn("用1个");
        Require(() => Count(461) == scrolls - 1, 5, "one scroll used");
        // The scroll sets the rate to 200 and a remaining time close to an hour past now.
        Assert.Equal(200, role.ExpRate);
        Assert.True(role.LeftRateTime > UtilsExtend.CurTimeOfSeconds() + 3500);
        // The cell's count label is blank for a single item and shows the number otherwise. Using
        // one of two scrolls leaves a blank label.
        Assert.Equal(Count(461) > 1 ? Count(461).ToString() : "", TextAt(Cell(Bag, "双倍经验卷") + "/count"));

        Item("经验丹(小)");
        ClickBtn("用N个");
        Require(() => Visible("countPage(Clone)/page/num"), 5, "count page");
        // The count page opens filled with the whole stack.
        Assert.Equal(pills.ToString(), InputAt("countPage(Clone)/page/num"));
        Type("countPage(Clone)/page/num", "2");
        Click("countPage(Clone)/page/btn");
        Require(() => Count(499) == pills - 2, 5, "two pills used");
        Require(() => DialogText() == "恭喜获得", 5, "the gains shown");
        Assert.True(role.CurExp + TotalExp(role.Level) >= exp + 1000);
        // The world's role is read under its Lock, as in every server-side check below.
        lock (s.Servers.World.Lock)
        {
            Assert.Equal(pills - 2, s.Servers.World.CountOf(s.RoleOnServer(), 499));
        }
    }

    [Fact]
    public void J27_Sell_AnEquipment_PartOfAStack_AndAllOfAPotion()
    {
        s.GiveEquip(171, 0);
        s.Give("509#30", "454#5");
        Open("packBtn");
        var rate = ServerData.GetRoleData().Package.RecycleRate;

        BagTab(0);
        long gold = ServerData.goldCnt;
        Item("海魂");
        ClickBtn("出售");
        Confirm("确定出售吗？");
        Require(() => !ServerData.GetRoleData().Package.Items.Any(i => i.ItemId == 171), 5, "sold");
        // The sale pays 2100 scaled by RecycleRate percent, using integer division. For a rate of
        // 80, that is 2100 * 80 / 100 = 1680.
        Assert.Equal(gold + 2100 * rate / 100, ServerData.goldCnt);
        Assert.DoesNotContain("海魂", Names(Bag));

        BagTab(1);
        gold = ServerData.goldCnt;
        long stones = Count(509);
        Item("强化石");
        ClickBtn("出售");
        // Selling from a stack opens the count page filled with the whole stack; it is cut to 10
        // before the confirm.
        Require(() => InputAt("countPage(Clone)/page/num") == stones.ToString(), 5, "count page, all by default");
        Type("countPage(Clone)/page/num", "10");
        Click("countPage(Clone)/page/btn");
        Confirm("确定出售吗？");
        Require(() => Count(509) == stones - 10, 5, "ten sold");
        // Stack sales pay Price1 for each item, with no rate applied.
        Assert.Equal(gold + 10 * Price(509), ServerData.goldCnt);

        gold = ServerData.goldCnt;
        long potions = Count(454);
        Item("魔法药(小)");
        // This potion's dialog offers only 全售, which sells the whole stack after one confirm.
        Assert.Equal(new[] { "全售" }, Buttons());
        ClickBtn("全售");
        Confirm("确定出售吗？");
        Require(() => Count(454) == 0, 5, "all sold");
        Assert.Equal(gold + potions * Price(454), ServerData.goldCnt);
        Assert.DoesNotContain("魔法药(小)", Names(Bag));
        lock (s.Servers.World.Lock)
        {
            Assert.Equal(0, s.Servers.World.CountOf(s.RoleOnServer(), 454));
        }
    }

    [Fact]
    public void J28_Equip_TheWeapon_ARingRight_AndABraceletLeft()
    {
        LevelTo(20);
        s.GiveEquip(181, 1);
        s.GiveEquip(177, 1);
        s.GiveEquip(176, 1);
        Open("packBtn");
        BagTab(0);

        Wear("银蛇", "装备", EquipIndex.Weapon, "weapon");
        Item("蛇眼戒指");
        // Rings and bracelets offer a left and a right button instead of 装备. The label chosen
        // decides the EquipIndex checked in Wear.
        Assert.Equal(new[] { "出售", "左指", "右指" }, Buttons());
        Wear("蛇眼戒指", "右指", EquipIndex.RingTwo, "ring2");
        Item("死神手套");
        Assert.Equal(new[] { "出售", "左手", "右手" }, Buttons());
        Wear("死神手套", "左手", EquipIndex.HandOne, "hand1");
    }

    [Fact]
    public void J29_TakeOff_TheWornWeapon()
    {
        Open("packBtn");
        // If no weapon is worn, for example when J28 did not run, one is given and worn first, so
        // the take-off always has something to remove.
        if (Worn(EquipIndex.Weapon) == null)
        {
            s.GiveEquip(151, 0);
            BagTab(0);
            Wear("木剑", "装备", EquipIndex.Weapon, "weapon");
        }
        var worn = Worn(EquipIndex.Weapon);

        // Clicking the doll's slot opens the worn item's dialog, and its only button is 卸下.
        Click("roleLook/weapon/itemSlot");
        Require(() => Buttons().SequenceEqual(new[] { "卸下" }), 5, "the worn item's dialog");
        ClickBtn("卸下");

        Require(() => Worn(EquipIndex.Weapon) == null, 5, "taken off");
        // An empty doll slot hides itemSlot and shows its Text label instead.
        Assert.False(Visible("roleLook/weapon/itemSlot"));
        Assert.True(Visible("roleLook/weapon/Text"));
        Require(() => ServerData.GetRoleData().Package.Items.Any(i => i.ItemUUID == worn.ItemUUID), 5, "back in the bag");
        lock (s.Servers.World.Lock)
        {
            Assert.DoesNotContain(s.RoleOnServer().Info.Equip, e => e.Index == EquipIndex.Weapon);
        }
    }

    [Fact]
    public void J30_Capacity_BagByGoldDiamondAndAds_ThenNoAdLeft_AndStorageByGold()
    {
        // Enough of both currencies is given first, so the gold and diamond unlocks cannot fail
        // for want of funds.
        s.Give("999#2000000", "1#2000");
        Open("packBtn");
        var pack = ServerData.GetRoleData().Package;
        var video = ServerData.GetRoleData().VideoTimes;

        foreach (var how in new[] { "btnGold", "btnDiamond" })
        {
            // The next unlock's config is read by PackUnlockTimes + 1 before the click. Its Cost1
            // and Cost2 are id#amount strings, and the amount is what the page shows and what is
            // charged.
            var cnf = extendOfConfig.GetConfigById<PlanTable.PackageSlotUnlock>(pack.PackUnlockTimes + 1);
            long gold = ServerData.goldCnt, diamonds = ServerData.diamondCnt;
            Click("PackageContent/AddBtn");
            Require(() => Visible("unlockSlotPage(Clone)"), 5, "unlock page");
            Assert.Equal(cnf.Cost1.Split('#')[1], TextAt("unlockSlotPage(Clone)/btnGold/val"));
            Assert.Equal(cnf.Cost2.Split('#')[1], TextAt("unlockSlotPage(Clone)/btnDiamond/val"));
            Click("unlockSlotPage(Clone)/" + how);
            Require(() => pack.PackageSize == cnf.Backpacks, 5, "bag size from the reply");
            Assert.False(Visible("unlockSlotPage(Clone)"));
            Assert.EndsWith("/" + (50 + cnf.Backpacks), TextAt("PackageContent/AddBtn/Cnt"));
            // Only the chosen currency drops, and by exactly its config amount.
            Assert.Equal(how == "btnGold" ? gold - long.Parse(cnf.Cost1.Split('#')[1]) : gold, ServerData.goldCnt);
            Assert.Equal(how == "btnDiamond" ? diamonds - long.Parse(cnf.Cost2.Split('#')[1]) : diamonds, ServerData.diamondCnt);
        }
        // Each ad unlock lowers PackageVideoTimes, so the loop ends once none are left. The
        // confirm text carries the count read before the click.
        while (video.PackageVideoTimes > 0)
        {
            var cnf = extendOfConfig.GetConfigById<PlanTable.PackageSlotUnlock>(pack.PackUnlockTimes + 1);
            Click("PackageContent/AddBtn");
            Click("unlockSlotPage(Clone)/btnAd");
            Confirm($"当前剩余{video.PackageVideoTimes}次广告机会");
            Require(() => pack.PackageSize == cnf.Backpacks, 5, "bag size after the ad");
        }
        Click("PackageContent/AddBtn");
        Click("unlockSlotPage(Clone)/btnAd");
        // With no ads left, the button only flies the 次数不足 message.
        Assert.True(Flew("次数不足"));
        lock (s.Servers.World.Lock)
        {
            Assert.Equal(pack.PackageSize, s.RoleOnServer().Info.Package.PackageSize);
        }
        CloseOverlays();

        // The storage uses the same unlock table, indexed by its own StorageUnlockTimes + 1.
        var storage = extendOfConfig.GetConfigById<PlanTable.PackageSlotUnlock>(pack.StorageUnlockTimes + 1);
        ToTown();
        Npc("仓库管理员", "storagePage(Clone)");
        // The first locked storage slot comes right after the StorageSize + 50 open ones, in rows
        // of 8. With StorageSize 0, index 50 is row 6, slot 2.
        int first = pack.StorageSize + 50;
        Click($"storagePage(Clone)/storage/Viewport/Content/row(Clone)[{first / 8}]/itemSlot(Clone)[{first % 8}]");
        Require(() => Visible("unlockSlotPage(Clone)"), 5, "unlock page for the storage");
        Click("unlockSlotPage(Clone)/btnGold");
        Require(() => pack.StorageSize == storage.Backpacks, 5, "storage size from the reply");
        lock (s.Servers.World.Lock)
        {
            Assert.Equal(storage.Backpacks, s.RoleOnServer().Info.Package.StorageSize);
        }
    }

    [Fact]
    public void J31_Identify_FromTheBag_AndOnTheIdentifyPage()
    {
        LevelTo(20);
        s.Give("519#2");
        s.GiveEquip(186, 4);
        s.GiveEquip(196, 5);
        s.GiveEquip(151, 0);
        Open("packBtn");
        BagTab(0);
        // A 4-star piece arrives unidentified: its cell shows the unlock mark, and its first
        // attribute row ends in ???.
        Assert.True(Visible(Cell(Bag, "道士手镯") + "/unlock"));

        Item("道士手镯");
        Assert.Equal(new[] { "鉴定" }, Buttons());
        Assert.EndsWith(" (<color=#7e7e7e>???</color>)", TextAt("itemShow(Clone)/layout/bg/attribute1/Content/Text"));
        ClickBtn("鉴定");
        // The same Item object is polled afterwards, so the reply must fill in AttributeSuper on
        // the object already in the bag.
        var bracelet = ServerData.GetRoleData().Package.Items.First(i => i.ItemId == 186);
        Require(() => bracelet.AttributeSuper != null, 5, "revealed");
        Require(() => Visible("itemShow(Clone)/layout/bg"), 5, "the dialog again");
        Assert.DoesNotContain("???", TextAt("itemShow(Clone)/layout/bg/attribute1/Content/Text"));
        Assert.True(Rows().Length > 1);
        Assert.False(Visible(Cell(Bag, "道士手镯") + "/unlock"));
        CloseOverlays();
        // The next dialog shows only its own rows.
        Item("木剑");
        Assert.Equal(new[] { "攻击:2-5" }, Rows());
        CloseOverlays();

        ToTown();
        Npc("鉴定师", "equipLook(Clone)");
        const string list = "equipLook(Clone)/ItemList";
        Click("equipLook(Clone)/btn1");
        // btn1 with nothing selected flies 未选择装备 and sends nothing.
        Assert.True(Flew("未选择装备"));
        var before = Names(list);
        // The page lists only unidentified pieces: the bracelet identified above is gone, and the
        // new 骑士手镯 is there.
        Assert.Contains("骑士手镯", before);
        Assert.DoesNotContain("道士手镯", before);
        Click(Cell(list, "骑士手镯"));
        Assert.True(Visible(Cell(list, "骑士手镯") + "/check"));
        Click("equipLook(Clone)/btn1");
        var knight = ServerData.GetRoleData().Package.Items.First(i => i.ItemId == 196);
        Require(() => knight.AttributeSuper != null, 5, "revealed on the page");
        // Identifying removes exactly that piece from the list and leaves the others as they were.
        Assert.Equal(Sorted(before.Where(n => n != "骑士手镯")), Sorted(Names(list)));
        lock (s.Servers.World.Lock)
        {
            Assert.NotNull(s.Servers.World.FindUid(s.RoleOnServer(), knight.ItemUUID).AttributeSuper);
        }

        // A selected item that the five-star button reveals is not sent again.
        s.Give("519#10");
        s.GiveEquip(196, 5);
        // Closing and opening the page again redraws the list with the second 骑士手镯.
        CloseSecondPage();
        Npc("鉴定师", "equipLook(Clone)");
        Click(Cell(list, "骑士手镯"));
        Click("equipLook(Clone)/btn3");
        Require(() => !Names(list).Contains("骑士手镯"), 5, "revealed by star");
        // After the star button has revealed the selected piece, the selection is gone, so btn1
        // reports that nothing is selected.
        Click("equipLook(Clone)/btn1");
        Assert.True(Flew("未选择装备"));
    }

    [Fact]
    public void J32_CharacterPanel_StatsPowerAndExpRateTime()
    {
        s.Give("461#1");
        Open("packBtn");
        BagTab(1);
        Item("双倍经验卷");
        ClickBtn("用1个");
        var role = ServerData.GetRoleData();
        // The exp rate is turned on first, so the panel has a remaining double-exp time to show.
        Require(() => role.ExpRate == 200 && role.LeftRateTime > UtilsExtend.CurTimeOfSeconds(), 5, "exp rate on");

        Toggle("roleExtraPage/toggle1", true);
        // Switching toggle1 off hides the paper doll and shows statePage; switching it on again
        // restores the doll.
        Toggle("roleExtraPage/toggle1", false);
        Assert.False(Visible("roleExtraPage/roleLook"));
        // Battle power uses the same NumShowChinese formatting that is checked in OwnRulesTests.
        Assert.Equal("战斗力:" + UtilsExtend.NumShowChinese(role.RoleAttribute.BattleCnt()), TextAt("statePage/battleCnt"));
        Assert.Equal($"血量:{role.RoleAttribute.Hp}", TextAt("statePage/attribute/Text"));
        // The time label is filled a little later than the other stats, so it is waited for.
        Require(() => TextAt("statePage/doubleTime").StartsWith("2倍剩余:"), 3, "the exp-rate time");
        Toggle("roleExtraPage/toggle1", true);
        Assert.True(Visible("roleExtraPage/roleLook"));
    }

    [Fact]
    public void J33_Skills_LevelUpTwice_ThenAtTheTop()
    {
        s.Give("560#3", "999#30000");
        Open("skillBtn");
        Require(() => SkillRow("基本剑术") != null, 5, "the skill list");
        // SkillId / 10 matches the skill at any level (1010, 1011, 1012 all give 101), and the
        // same object is read after each upgrade.
        var skill = ServerData.GetRoleData().SkillList.First(k => k.SkillId / 10 == 101);
        foreach (var (from, to) in new[] { ("一级", "二级"), ("二级", "三级") })
        {
            Assert.Equal($"基本剑术({from})", TextAt(SkillRow("基本剑术") + "/nameSlot/name"));
            Click(SkillRow("基本剑术") + "/info/lvup");
            Require(() => DialogText() == $"升级基本剑术({from})至基本剑术({to})需要下列道具", 5, "the needed items");
            Click("window/yesBtn");
            Assert.True(Flew("升级成功"));
            Assert.Equal($"基本剑术({to})", TextAt(SkillRow("基本剑术") + "/nameSlot/name"));
        }
        // Two upgrades from level one take the id from 1010 to 1012.
        Assert.Equal(1012, skill.SkillId);
        lock (s.Servers.World.Lock)
        {
            Assert.Contains(s.RoleOnServer().Info.SkillList, k => k.SkillId == 1012);
        }
        Click(SkillRow("基本剑术") + "/info/lvup");
        // At the third level, lvup only flies 技能无法继续升级.
        Assert.True(Flew("技能无法继续升级"));
    }

    [Fact]
    public void J34_Skills_SwitchOffAndOn()
    {
        Open("skillBtn");
        Require(() => SkillRow("基本剑术") != null, 5, "the skill list");
        var state = SkillRow("基本剑术") + "/info/SkillState";
        var skill = ServerData.GetRoleData().SkillList.First(k => k.SkillId / 10 == 101);
        // The switch is set on before the loop, so it starts from a known state.
        Toggle(state, true);
        foreach (var on in new[] { false, true })
        {
            Toggle(state, on);
            // Each change flies a message naming the new state, and the server's IsOn must match
            // it.
            Assert.True(Flew("技能设置" + (on ? "开启" : "关闭")));
            lock (s.Servers.World.Lock)
            {
                Assert.Equal(on, s.RoleOnServer().Info.SkillList.First(k => k.SkillId == skill.SkillId).IsOn);
            }
        }
    }

    [Fact]
    public void J35_Recycle_ATierByQuality_WithThePredictedRewards()
    {
        LevelTo(5);
        // Pieces at star 2 and 3 are given, so both the 稀有 and the 极品 tiers have something to
        // recycle.
        s.GiveEquip(158, 2);
        s.GiveEquip(155, 3);
        Open("recycleBtn");
        var rate = ServerData.GetRoleData().Package.RecycleRate;

        var tier = Tier("稀有装备");
        var rare = Tiered(2);
        Assert.Equal($"稀有装备:  {rare.Count}", TextAt(tier + "/Title"));
        // The prediction is the sum of Price1 times 5, scaled by the rate. For prices 100 and 200
        // at a rate of 80, that is 300 * 5 * 80 / 100 = 1200.
        long gold = RecycleGold(rare, rate), had = ServerData.goldCnt;
        Assert.Equal(gold.ToString(), TextAt(tier + "/RewardContent/reward/val"));
        Click(tier + "/btn");
        Require(() => Tiered(2).Count == 0, 5, "the tier recycled");
        Require(() => TextAt(tier + "/Title") == "稀有装备:  0", 5, "the page redrawn");
        Assert.Equal(had + gold, ServerData.goldCnt);

        tier = Tier("极品装备");
        // Unlike the star-2 tier, the star-3 tier asks for a confirm first.
        Click(tier + "/btn");
        Confirm("是否确定回收?");
        Require(() => Tiered(3).Count == 0, 5, "the confirmed tier recycled");
        lock (s.Servers.World.Lock)
        {
            // The server's own IsEquip decides which items count as equipment here.
            Assert.DoesNotContain(s.RoleOnServer().Info.Package.Items, i => GameServer.World.IsEquip(i) && i.Star == 3);
        }
    }

    [Fact]
    public void J36_RecycleRate_Reset_ExtendByAds_ThenNoAdLeft()
    {
        LevelTo(5);
        s.GiveEquip(158, 2);
        Open("recycleBtn");
        var pack = ServerData.GetRoleData().Package;
        var video = ServerData.GetRoleData().VideoTimes;

        Click("recyclePage/extraPage/btn");
        // Reset stamps LastRecycleChangeTimeSec with the current time, within one second.
        Require(() => Math.Abs(pack.LastRecycleChangeTimeSec - UtilsExtend.CurTimeOfSeconds()) <= 1, 5, "reset");
        lock (s.Servers.World.Lock)
        {
            Assert.Equal(s.RoleOnServer().Info.Package.RecycleRate, pack.RecycleRate);
        }
        // The tiers predict their rewards at the new rate.
        long gold = RecycleGold(Tiered(2), pack.RecycleRate);
        Require(() => TextAt(Tier("稀有装备") + "/RewardContent/reward/val") == gold.ToString(), 5, "tiers at the new rate");
        Assert.Equal($"当前回收比例: {pack.RecycleRate}%", TextAt("extraPage/ChangeInfo"));
        // The countdown shows either one hour or 59 minutes, depending on whether a second has
        // passed since the reset.
        Assert.Matches("^剩余系统重置 (1小时0分|59分)", TextAt("extraPage/btn/Time"));

        while (video.RecycleRateVideoTimes > 0)
        {
            int left = video.RecycleRateVideoTimes;
            long end = pack.LastRecycleChangeTimeSec;
            Click("recyclePage/extraPage/adBtn");
            Confirm($"即将播放广告,剩余{left}次");
            Assert.True(Flew("延长成功"));
            // Each ad pushes the reset time one hour further, so with ads left the countdown then
            // shows hours.
            Assert.Equal(end + UtilsExtend.OneHourSec, pack.LastRecycleChangeTimeSec);
        }
        Assert.StartsWith("剩余系统重置 ", TextAt("extraPage/btn/Time"));
        Assert.Contains("小时", TextAt("extraPage/btn/Time"));
        Click("recyclePage/extraPage/adBtn");
        Assert.True(Flew("次数不足"));
    }

    [Fact]
    public void J37_Hero_FedAnExpPill_ShowsLevelExpAndStats()
    {
        LevelTo(15);
        s.Give("546#3");
        Open("yunshenBtn");
        var hero = ServerData.GetHeroData();
        long pills = Count(546), exp = hero.CurExp;
        // The label is the level, the current exp and the exp that level needs from
        // YuanShenLevelCnf.
        Assert.Equal($"Lv.{hero.Lv}  经验 {hero.CurExp}/{extendOfConfig.GetConfigById<PlanTable.YuanShenLevelCnf>(hero.Lv).exp}", TextAt("HeroPage/expBar/Text"));
        Assert.Equal($"HP:{hero.RoleAttribute.Hp}", TextAt("HeroPage/Attribute/Text"));
        Assert.Equal($"继承:{hero.AttributeRateMap[1]}%", TextAt("HeroPage/Attribute/Text(Clone)[0]"));

        Click(Cell("expBar/ItemList", "元神丹(小)"));
        Require(() => Count(546) == pills - 1, 5, "a pill fed");
        // A pill adds 100 exp unless the hero's level is above 1, in which case exp may have
        // rolled over.
        Assert.True(hero.CurExp == exp + 100 || hero.Lv > 1);
        Assert.Equal($"Lv.{hero.Lv}  经验 {hero.CurExp}/{extendOfConfig.GetConfigById<PlanTable.YuanShenLevelCnf>(hero.Lv).exp}", TextAt("HeroPage/expBar/Text"));
        lock (s.Servers.World.Lock)
        {
            Assert.Equal(hero.CurExp, s.RoleOnServer().Info.HeroData.CurExp);
        }
    }

    [Fact]
    public void J38_Hero_WearsAndTakesOffABelt_AndWearsFromItsBagList()
    {
        LevelTo(15);
        s.GiveEquip(158, 1);
        Open("yunshenBtn");
        var hero = ServerData.GetHeroData();

        Click("heroLook/blet");
        // The empty belt slot opens a picker; confirming it with nothing chosen flies 请先选择物品.
        Require(() => DialogText() == "选择穿戴装备", 5, "the picker");
        Click("window/yesBtn");
        Assert.True(Flew("请先选择物品"));
        Click(Cell("tipPage(Clone)/window/itemList", "布带"));
        Click("window/yesBtn");
        Require(() => hero.Equip.Any(e => e.Index == EquipIndex.Belt), 5, "the belt worn");
        Assert.True(Visible("heroLook/blet/itemSlot"));
        var belt = hero.Equip.First(e => e.Index == EquipIndex.Belt).Item;
        // Wearing moves the belt out of the role's bag, and taking it off puts it back.
        Require(() => !ServerData.GetRoleData().Package.Items.Any(i => i.ItemUUID == belt.ItemUUID), 5, "out of the bag");

        Click("heroLook/blet/itemSlot");
        ClickBtn("卸下");
        Require(() => !hero.Equip.Any(e => e.Index == EquipIndex.Belt), 5, "the belt taken off");
        Assert.True(Visible("heroLook/blet/Text"));
        Require(() => ServerData.GetRoleData().Package.Items.Any(i => i.ItemUUID == belt.ItemUUID), 5, "back in the bag");

        // The page's own bag list (drawn when the page first opened): a plain piece still in the bag.
        var listed = Names("HeroPage/PackageContent");
        // The piece must appear once in the list and once in the bag, below 4 stars, within the
        // role's level, and not a ring or bracelet (those offer left or right buttons instead of
        // 装备). Clicking by name then finds exactly it.
        var item = ServerData.GetRoleData().Package.Items.FirstOrDefault(i => i.IsEquip() && i.Star < 4 && i.ItemType != EquipType.ItemTypeRING && i.ItemType != EquipType.ItemTypeHAND
            && listed.Count(n => n == Name(i)) == 1 && ServerData.GetRoleData().Package.Items.Count(o => o.ItemId == i.ItemId) == 1
            && extendOfConfig.GetConfigById<PlanTable.Item>(i.ItemId).NeedLevel <= ServerData.RoleLevel());
        Assert.NotNull(item);
        Item(Name(item), "HeroPage/PackageContent");
        ClickBtn("装备");
        Require(() => hero.Equip.Any(e => e.Item?.ItemUUID == item.ItemUUID), 5, "worn from the list");
        lock (s.Servers.World.Lock)
        {
            Assert.Contains(s.RoleOnServer().Info.HeroData.Equip, e => e.Item.ItemUUID == item.ItemUUID);
        }
    }

    [Fact]
    public void J39_Hero_ZhuHun_RaisesAnInheritanceRate()
    {
        LevelTo(15);
        s.Give("514#2");
        Open("yunshenBtn");
        Toggle("YuanShenPage/btnGroup/zhuHun", true);
        var map = ServerData.GetHeroData().AttributeRateMap;
        // The rates are compared by their sum, so a stone may raise any one of them.
        int sum = map.Values.Sum();
        long stones = Count(514);

        Click(Cell("ZhuHunPage/MaterialList", "铸魂石(一级)"));
        Require(() => Count(514) == stones - 1, 5, "a stone used");
        map = ServerData.GetHeroData().AttributeRateMap;
        Assert.True(map.Values.Sum() > sum);
        // Rate keys 1 to 5 map in order to these node names; key 1 is hp.
        var nodes = new[] { "hp", "mp", "def", "mdef", "dmg" };
        for (int k = 1; k <= 5; k++)
        {
            Assert.Equal($"属性转化率{map[k]}%", TextAt($"ZhuHunPage/{nodes[k - 1]}/Text"));
        }
        lock (s.Servers.World.Lock)
        {
            Assert.Equal(map.Values.Sum(), s.RoleOnServer().Info.HeroData.AttributeRateMap.Values.Sum());
        }
        // Switched back off so the hero page opens on its first view next time.
        Toggle("YuanShenPage/btnGroup/zhuHun", false);
    }

    // ---- the player's operations ----

    const string Bag = "package/PackageContent/Viewport/Content";

    /// <summary>
    /// Goes to town, opens the role page, closes whatever it shows, then picks the tab.
    /// </summary>
    void Open(string tab)
    {
        ToTown();
        Toggle("stateUI/bottomUI/roleBtn", true);
        Require(() => Visible("uiGroup/RolePage(Clone)"), 5, "role page");
        CloseOverlays();
        Toggle("titleBtnGroup/" + tab, true);
    }

    /// <summary>
    /// The first tab is named tab and the later ones are its clones, so k = 2 is tab(Clone)[1].
    /// </summary>
    static void BagTab(int k) => Toggle("package/PackageContent/titleBtnGroup/" + (k == 0 ? "tab" : $"tab(Clone)[{k - 1}]"), true);

    static void Item(string name, string list = Bag)
    {
        Click(Cell(list, name));
        Require(() => Visible("itemShow(Clone)/layout/bg"), 5, "the item dialog of " + name);
    }

    /// <summary>
    /// Waits until the button is shown, then clicks the active button whose val text equals label.
    /// </summary>
    static void ClickBtn(string label)
    {
        Require(() => Buttons().Contains(label), 5, "button " + label);
        var group = Player.Find("itemShow(Clone)/layout/bg/btnGroup").transform;
        Click(PathTo(Children(group).First(b => b.gameObject.activeSelf && b.Find("val").GetComponent<Text>().text == label)));
    }

    static string[] Buttons()
    {
        var group = Player.Find("itemShow(Clone)/layout/bg/btnGroup");
        // Returns an empty array when no item dialog is open, so it can be polled.
        return group == null ? new string[0] : Children(group.transform).Where(b => b.gameObject.activeSelf).Select(b => b.Find("val").GetComponent<Text>().text).ToArray();
    }

    static string[] Rows() => Children(Player.Find("itemShow(Clone)/layout/bg/attribute1/Content").transform)
        .Where(r => r.gameObject.activeSelf).Select(r => r.GetComponent<Text>().text).ToArray();

    static void Confirm(string msg)
    {
        Require(() => DialogText() == msg, 5, msg);
        Click("window/yesBtn");
    }

    void Wear(string name, string label, EquipIndex index, string doll)
    {
        // The bag item is found by name before the click, so its ItemUUID can be checked on the
        // doll and on the server afterwards.
        var item = ServerData.GetRoleData().Package.Items.First(i => Name(i) == name);
        Item(name);
        ClickBtn(label);
        Require(() => Worn(index)?.ItemUUID == item.ItemUUID, 5, name + " worn");
        Require(() => !Names(Bag).Contains(name), 5, name + " out of the bag list");
        // The last space-separated token of the slot's tree text must name the item's id as the
        // sprite.
        Assert.Equal("sprite=" + item.ItemId, Player.Tree("roleLook/" + doll + "/itemSlot/item").Split(' ').Last().Trim());
        lock (s.Servers.World.Lock)
        {
            Assert.Contains(s.RoleOnServer().Info.Equip, e => e.Index == index && e.Item.ItemUUID == item.ItemUUID);
        }
    }

    /// <summary>Back to the town (新手村) on the map page, where no monster drops gold or exp into the checks.</summary>
    static void ToTown()
    {
        CloseOverlays();
        // Switches to the battle tab first, so Steps.ToTown starts from the map page.
        Toggle("stateUI/bottomUI/battleBtn", true);
        Steps.ToTown();
    }

    static void CloseOverlays()
    {
        // The item dialog is closed first, then the second page. After that, stacked dialogs are
        // closed newest first, with confirmBtn when one is shown and noBtn otherwise, re-reading
        // the list after each click.
        if (Visible("itemShow(Clone)/bgMask"))
        {
            Click("itemShow(Clone)/bgMask");
        }
        if (Visible("root(Clone)/SecondPage"))
        {
            Click("root(Clone)/SecondPage/bgMask");
        }
        for (var open = OpenDialogs(); open.Count > 0; open = OpenDialogs())
        {
            var dialog = PathTo(open.Last());
            Click(dialog + (Visible(dialog + "/window/confirmBtn") ? "/window/confirmBtn" : "/window/noBtn"));
        }
    }

    // ---- what the screen and the state show ----

    static string Cell(string list, string name)
    {
        // Waits until a slot with that name text is shown, then returns the path of the first
        // match, so with duplicate names the first slot wins.
        Require(() => Slots(Player.Find(list).transform).Any(t => t.Find("name").GetComponent<Text>().text == name), 5, name + " in " + list);
        return PathTo(Slots(Player.Find(list).transform).First(t => t.Find("name").GetComponent<Text>().text == name));
    }

    static string SkillRow(string skill)
    {
        var rows = Children(Player.Find("skillList/Viewport/Content").transform);
        // Matched by prefix because the shown name carries the level, such as 基本剑术(一级). Returns
        // null while the row is not drawn.
        var row = rows.FirstOrDefault(r => r.gameObject.activeSelf && r.Find("nameSlot/name").GetComponent<Text>().text.StartsWith(skill));
        return row == null ? null : PathTo(row);
    }

    /// <summary>
    /// The title also carries the tier's count, so it is matched by prefix.
    /// </summary>
    static string Tier(string title) => PathTo(Children(Player.Find("recyclePage/itemSellPage").transform).First(t => t.Find("Title").GetComponent<Text>().text.StartsWith(title)));

    /// <summary>
    /// Jewels are left out, so the result matches what a recycle tier lists.
    /// </summary>
    static List<LogicSer.Item> Tiered(int star) => ServerData.GetRoleData().Package.Items.Where(i => i.IsEquip() && i.Star == star && i.ItemType != EquipType.ItemTypeJEWEL).ToList();

    /// <summary>
    /// Null when nothing is worn at that index.
    /// </summary>
    static LogicSer.Item Worn(EquipIndex index) => ServerData.GetRoleData().Equip.FirstOrDefault(e => e.Index == index)?.Item;

    /// <summary>
    /// Sums every stack of the id.
    /// </summary>
    static long Count(int itemId) => ServerData.GetItemByItemId(itemId).Sum(i => i.Count);

    static int Price(int itemId) => extendOfConfig.GetConfigById<PlanTable.Item>(itemId).Price1;

    /// <summary>The gold a recycle tier predicts for its items at the rate (percent).</summary>
    static long RecycleGold(List<LogicSer.Item> items, int rate) => items.Sum(i => (long)Price(i.ItemId)) * 5 * rate / 100;

    static string Name(LogicSer.Item item) => extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId).Name;

    /// <summary>
    /// The two currency ids are dropped, so the bag comparisons only cover listed items.
    /// </summary>
    static List<string> Sorted(IEnumerable<LogicSer.Item> items) => Sorted(items.Where(i => i.ItemId != ServerData.gameCoinId && i.ItemId != ServerData.gameGoldId).Select(Name));

    static List<string> Sorted(IEnumerable<string> names) => names.OrderBy(n => n, StringComparer.Ordinal).ToList();

    /// <summary>
    /// Sums the exp needed for levels 1 to level - 1: level 1 gives 0, and level 3 gives the exp
    /// for levels 1 and 2.
    /// </summary>
    static long TotalExp(int level) => Enumerable.Range(1, level - 1).Sum(lv => (long)extendOfConfig.GetConfigById<PlanTable.Upgrade>(lv).exp);

    /// <summary>The server gives the exp to reach the level; the unlock notices are closed.</summary>
    void LevelTo(int level)
    {
        s.LevelTo(level);
        // Levelling up opens unlock notices, which would otherwise cover the page.
        CloseOverlays();
    }
}
