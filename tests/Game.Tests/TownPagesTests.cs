/*
 * Exercises the town NPC pages in job order on the shared session: each test reaches an NPC
 * through Steps.Npc, clicks through its page, then checks the result on the screen, in the
 * client's ServerData, and on the server-side role read under the world lock. The constructor puts
 * the session in the game on the battle tab before each test, and each test ends with
 * CloseSecondPage so the next Npc call starts from the map. Items a test needs, such as bag
 * equipment, runes or frame essence, are given through the session only when the role lacks them.
 * Private helpers build hierarchy paths for storage cells and shop rows and count what the pages
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameSession;
using static Steps;

/// <summary>
/// J59–J65: the town NPC pages, reached as a player does: in a town (新手村) click the NPC (J18),
/// then click through the page; checked on the screen, on ServerData and on the stand-in server.
/// </summary>
[Collection("Game")]
[TestCaseOrderer("JobOrderer", "Game.Tests")]
public class TownPagesTests
{
    /// <summary>
    /// The shared session, used for giving items and for reading the role on the server.
    /// </summary>
    readonly GameSession s;

    /// <summary>
    /// xUnit builds a new instance for each test, so this setup runs before every test.
    /// </summary>
    public TownPagesTests(GameSession session)
    {
        s = session;
        s.InGame();
        Player.Toggle("stateUI/bottomUI/battleBtn", true);
    }

    [Fact]
    public void J59_Storage_ATapDepositsABagEquipment()
    {
        // Makes sure the bag holds at least one equipment piece to deposit.
        HaveBagEquipment();
        Npc("仓库管理员", "storagePage(Clone)");
        // The later checks take the first package cell to show this item, the first equipment in
        // the bag data.
        var item = ServerData.GetRoleData().Package.Items.First(i => i.IsEquip());
        var name = ItemName(item);
        // Counts by display name, before and after, show the one move on both panes.
        var inBag = Names("storagePage(Clone)/package").Count(n => n == name);
        var stored = Names("storagePage(Clone)/storage").Count(n => n == name);

        // A double tap shows the tapped item's detail and stores nothing.
        var cell = "storagePage(Clone)/package/Viewport/Content/row(Clone)[0]/itemSlot(Clone)[0]";
        var tapped = TextAt(cell + "/name");
        var storedTapped = Names("storagePage(Clone)/storage").Count(n => n == tapped);
        // Two quick clicks count as a double tap, which must open the detail view and deposit
        // nothing.
        Player.Click(cell);
        Player.Click(cell);
        Require(() => TextAt("itemShow(Clone)/layout/bg/top/name") == tapped, 5, "the tapped item's detail");
        // Lets a second pass so a deposit, had one been sent, would have had time to land.
        Player.RunFor(1);
        Assert.Equal(storedTapped, Names("storagePage(Clone)/storage").Count(n => n == tapped));
        Click("itemShow(Clone)/bgMask");

        // A single tap deposits the item.
        Player.Click(cell);

        // The item is matched by ItemUUID, so another piece of the same name cannot satisfy the
        // check.
        Require(() => ServerData.GetStorage().Any(i => i.ItemUUID == item.ItemUUID), 5, "stored");
        Assert.DoesNotContain(ServerData.GetRoleData().Package.Items, i => i.ItemUUID == item.ItemUUID);
        Assert.Equal(stored + 1, Names("storagePage(Clone)/storage").Count(n => n == name));
        Assert.Equal(inBag - 1, Names("storagePage(Clone)/package").Count(n => n == name));
        // The server-side role is read only while holding World.Lock, as in every test here.
        lock (s.Servers.World.Lock)
        {
            Assert.Contains(s.RoleOnServer().Storage, i => i.ItemUUID == item.ItemUUID);
        }
        CloseSecondPage();
    }

    [Fact]
    public void J60_Storage_ATapWithdraws_AndALockedCellUnlocks()
    {
        HaveBagEquipment();
        Npc("仓库管理员", "storagePage(Clone)");
        // With an empty storage, the first bag cell is deposited so there is something to
        // withdraw.
        if (ServerData.GetStorage().Count == 0)
        {
            Player.Click("storagePage(Clone)/package/Viewport/Content/row(Clone)[0]/itemSlot(Clone)[0]");
            Require(() => ServerData.GetStorage().Count == 1, 5, "an item stored");
        }
        var item = ServerData.GetStorage()[0];
        var name = ItemName(item);
        var inBag = Names("storagePage(Clone)/package").Count(n => n == name);

        Player.Click("storagePage(Clone)/storage/Viewport/Content/row(Clone)[0]/itemSlot(Clone)[0]");

        // The stored object itself must leave the storage list.
        Require(() => !ServerData.GetStorage().Contains(item), 5, "taken out");
        Assert.Contains(ServerData.GetRoleData().Package.Items, i => i.ItemUUID == item.ItemUUID);
        Assert.Equal(inBag + 1, Names("storagePage(Clone)/package").Count(n => n == name));

        // The first locked cell opens the unlock page (J30 with the storage flag); diamonds pay.
        var pack = ServerData.GetRoleData().Package;
        // The unlock row is looked up by the next unlock count: with 0 unlocks done it reads
        // config 1.
        var cnf = extendOfConfig.GetConfigById<PlanTable.PackageSlotUnlock>(pack.StorageUnlockTimes + 1);
        // The cell at StorageSize + 50 is taken as the first locked one.
        var cell = StorageCell(pack.StorageSize + 50);
        Assert.True(Visible(cell + "/locked Mark of parent"));
        Player.Click(cell);
        Require(() => Visible("unlockSlotPage(Clone)"), 5, "unlock page");
        // The diamond price shown is the second '#'-separated field of Cost2; "a#30" would give
        // "30".
        Assert.Equal(cnf.Cost2.Split('#')[1], TextAt("unlockSlotPage(Clone)/btnDiamond/val"));
        Player.Click("unlockSlotPage(Clone)/btnDiamond");

        // pack is the same object the reply updates, so polling it shows the new size from the
        // server.
        Require(() => pack.StorageSize == cnf.Backpacks, 5, "storage size from the reply");
        lock (s.Servers.World.Lock)
        {
            Assert.Equal(cnf.Backpacks, s.RoleOnServer().Info.Package.StorageSize);
        }
        // Reopening the page redraws the cells with the new size.
        Npc("仓库管理员", "storagePage(Clone)");
        Assert.False(Visible(cell + "/locked Mark of parent"));
        // The first locked cell has moved further on, since StorageSize grew.
        Assert.True(Visible(StorageCell(pack.StorageSize + 50) + "/locked Mark of parent"));
        CloseSecondPage();
    }

    [Fact]
    public void J61_Shop_BuysOneAndSeveral_ThenRefusesPastTheDailyLimit()
    {
        // 藏宝图: GroceryStore 5 of the town's shop, 3 a day.
        const int id = 5;
        Npc("杂货商", "shopSystem(Clone)");
        var row = ShopRow("藏宝图");
        // The test expects no purchases of this goods today before it starts.
        Assert.Equal("每日限购:0/3", TextAt(row + "/limitTextDay"));
        // Bag count of item 472, summed over all stacks.
        var had = ServerData.GetItemByItemId(472).Sum(i => i.Count);

        Player.Click(row);
        // The second button, btn(Clone), is waited for, so the whole dialog is built before
        // clicking.
        Require(() => Visible("itemShow(Clone)/layout/bg/btnGroup/btn(Clone)"), 5, "item dialog");
        Assert.Equal("买1个", TextAt("itemShow(Clone)/layout/bg/btnGroup/btn/val"));
        // The first button buys one.
        Player.Click("itemShow(Clone)/layout/bg/btnGroup/btn");
        Require(() => TextAt(row + "/limitTextDay") == "每日限购:1/3", 5, "bought one");
        // The one purchase also counts toward the permanent limit.
        Assert.Equal("永久限购:1/100", TextAt(row + "/limitTextForever"));

        Player.Click(row);
        Require(() => Visible("itemShow(Clone)/layout/bg/btnGroup/btn(Clone)"), 5, "item dialog");
        Assert.Equal("买N个", TextAt("itemShow(Clone)/layout/bg/btnGroup/btn(Clone)/val"));
        Player.Click("itemShow(Clone)/layout/bg/btnGroup/btn(Clone)");
        Require(() => Visible("countPage(Clone)/page/num"), 5, "count page");
        // Asks for 5 with 2 left today: 1 bought + 2 = the daily 3, so the bag gains 3 in all.
        Player.Type("countPage(Clone)/page/num", "5");
        Player.Click("countPage(Clone)/page/btn");
        // The server sells what is left of the day's 3.
        Require(() => ServerData.shopDataDaily.GetValueOrDefault(id) == 3, 5, "bought the rest");
        Require(() => ServerData.GetItemByItemId(472).Sum(i => i.Count) == had + 3, 5, "bag updated");
        lock (s.Servers.World.Lock)
        {
            Assert.Equal(3, s.RoleOnServer().ShopDaily[id]);
        }

        // Reopening the shop refreshes the row's limit text.
        Npc("杂货商", "shopSystem(Clone)");
        Assert.Equal("每日限购:3/3", TextAt(row + "/limitTextDay"));
        // The day's limit is used up, though the forever one is not: no buy dialog.
        ClickRefused(row, "商品已无法购买");
        // A refused purchase must not open the item dialog.
        Assert.False(Visible("itemShow(Clone)"));
        Assert.Equal(3, ServerData.shopDataDaily[id]);
        CloseSecondPage();
    }

    [Fact]
    public void J62_SlotStrengthening_AsksForASlot_ThenStrengthensTheWeaponSlot()
    {
        Npc("铁匠", "equipSlotPage(Clone)");
        // Strengthening with no slot selected is refused.
        ClickRefused("equipSlotPage(Clone)/bottom/btn", "请先选择格子");

        // slot is the role data's own entry, so it changes in place when the reply arrives.
        var slot = ServerData.GetRoleData().SlotList.First(x => x.Index == EquipIndex.Weapon);
        var level = slot.StrengthLevel;
        // The cost is read from the next level's config; the second '#' field is the stone count
        // shown.
        var cost = extendOfConfig.GetConfigById<PlanTable.EquipSlotStrength>(level + 1).Item.Split('#');
        Player.Click("wearingIndex/weapon");
        Require(() => TextAt("bottom/needItem/itemSlot(Clone)[0]/name") == "强化石", 5, "cost shown");
        Assert.Equal(cost[1], TextAt("bottom/needItem/itemSlot(Clone)[0]/count"));
        Player.Click("equipSlotPage(Clone)/bottom/btn");

        Require(() => TextAt("wearingIndex/weapon/LvImg/Text") == "+" + (level + 1), 5, "weapon slot +1");
        Assert.Equal(level + 1, slot.StrengthLevel);
        // Once a slot is chosen, the attribute-change panel must show a current value.
        Assert.NotEqual("", TextAt("bottom/attributeChange/old"));
        lock (s.Servers.World.Lock)
        {
            Assert.Equal(level + 1, s.RoleOnServer().Info.SlotList.First(x => x.Index == EquipIndex.Weapon).StrengthLevel);
        }
        CloseSecondPage();
    }

    [Fact]
    public void J63_Refine_AsksForAnItem_ThenRerollsItsBonusStats()
    {
        Npc("精炼师", "equipRefine(Clone)");
        // Refining with nothing selected is refused.
        ClickRefused("equipRefine(Clone)/btn", "请先选择格子");
        // When the page lists no item, an identified one is made first.
        if (!Visible("equipRefine(Clone)/ItemList/Viewport/Content/itemSlot(Clone)"))
        {
            // Only revealed stats can be refined: the identifier (鉴定师) reveals the 4-star pieces.
            if (!ServerData.GetRoleData().Package.Items.Any(i => i.IsEquip() && i.Star == 4))
            {
                // Gives equipment 156 at star 4 when the bag has no 4-star piece to identify.
                s.GiveEquip(156, 4);
            }
            Npc("鉴定师", "equipLook(Clone)");
            Player.Click("equipLook(Clone)/btn2");
            // Identification fills AttributeSuper on a 4-star piece.
            Require(() => ServerData.GetRoleData().Package.Items.Any(i => i.Star == 4 && i.AttributeSuper != null), 5, "identified");
            Npc("精炼师", "equipRefine(Clone)");
        }
        // Refinable follows the page's list order, so its first item is the one in the first cell.
        var item = Refinable().First();
        var before = item.AttributeSuper;

        Player.Click("equipRefine(Clone)/ItemList/Viewport/Content/itemSlot(Clone)");
        Require(() => Visible("ItemList/Viewport/Content/itemSlot(Clone)/check"), 5, "selected");
        Player.Click("equipRefine(Clone)/btn");

        // Waits until AttributeSuper no longer equals the value captured before the refine.
        Require(() => item.AttributeSuper != before, 5, "new bonus stats");
        Assert.NotEqual("????", TextAt("equipRefine(Clone)/attribute/Viewport/Content/Text"));
        lock (s.Servers.World.Lock)
        {
            // The piece may be in the bag or worn, so both are searched; empty equip slots give
            // null and are skipped.
            var onServer = s.RoleOnServer().Info.Package.Items.Concat(s.RoleOnServer().Info.Equip.Select(e => e.Item))
                .First(i => i != null && i.ItemUUID == item.ItemUUID);
            // Marshalling both sides compares the bonus stats by content.
            Assert.Equal(Serializer.Proto.Marshal(onServer.AttributeSuper), Serializer.Proto.Marshal(item.AttributeSuper));
        }
        CloseSecondPage();
    }

    [Fact]
    public void J64_Runes_SocketAll_UnsocketOneAndAll_RefuseWhenNoneLeft()
    {
        // red is the role data's own map, updated in place, so polling it follows the server's
        // replies.
        var red = ServerData.GetRoleData().RedStoneIndexMap;
        Npc("灵石匠", "diamondPage(Clone)");
        Player.Click("diamondPage(Clone)/btnGroup/tab");
        Assert.Equal("红色灵石", TextAt("diamondPage(Clone)/btnGroup/tab/Text"));
        // Starts from empty sockets so the counts below are exact.
        if (red.Count > 0)
        {
            Player.Click("DiamondSlotContent/btnTakeOff");
            Require(() => red.Count == 0, 5, "sockets empty");
        }
        if (RedRunesInBag() < 2)
        {
            s.Give("310#2");
            Require(() => RedRunesInBag() >= 2, 5, "runes given");
        }
        // Gives one of item 319 when the role has none.
        if (ServerData.GetItemByItemId(319).Count == 0)
        {
            s.Give("319#1");
        }
        var runes = RedRunesInBag();

        Player.Click("DiamondSlotContent/btnTakeOn");
        Require(() => red.Count > 0, 5, "socketed");
        // The totals add up every stone: the 攻击 stone's range beside the 生命 stones' hp.
        var totals = Children(Player.Find("diamondPage(Clone)/Attribute/Content").transform).Where(t => t.gameObject.activeSelf).Select(t => t.GetComponent<Text>().text).ToList();
        Assert.Contains(totals, t => t.StartsWith("攻击:"));
        Assert.Contains(totals, t => t.StartsWith("血量:"));
        Assert.True(Visible("DiamondSlotContent/slot1/itemSlot(Clone)"));
        // Each filled socket takes one rune from the bag.
        Assert.Equal(runes - red.Count, RedRunesInBag());

        Player.Click("DiamondSlotContent/slot1");
        Require(() => OpenDialogs().Any(d => Msg(d) == "是否卸载该灵石"), 5, "confirm");
        Player.Click("window/yesBtn");
        // Socket index 1 must drop out of the map.
        Require(() => !red.ContainsKey(1), 5, "slot 1 emptied");
        Assert.False(Visible("DiamondSlotContent/slot1/itemSlot(Clone)"));

        Player.Click("DiamondSlotContent/btnTakeOff");
        Require(() => red.Count == 0, 5, "all taken off");
        // Taking all off returns every rune to the bag.
        Assert.Equal(runes, RedRunesInBag());
        lock (s.Servers.World.Lock)
        {
            Assert.Empty(s.RoleOnServer().Info.RedStoneIndexMap);
        }

        // Each press fills one socket per rune stack of the colour, until the bag has none.
        for (int i = 0; i < 9 && RedRunesInBag() > 0; i++)
        {
            var n = red.Count;
            Player.Click("DiamondSlotContent/btnTakeOn");
            Require(() => red.Count > n, 5, "more socketed");
        }
        // With 2 runes, the loop ends with 2 sockets filled.
        Assert.Equal(runes, red.Count);
        ClickRefused("DiamondSlotContent/btnTakeOn", "没有可以镶嵌的灵石了");
        Player.Click("DiamondSlotContent/btnTakeOff");
        Require(() => red.Count == 0, 5, "all taken off");
        CloseSecondPage();
    }

    [Fact]
    public void J65_Fashion_FeedsWingsAndFrame_BreaksThrough_ThenLacksMaterial()
    {
        // fashion is updated in place by replies, so it can be polled.
        var fashion = ServerData.GetRoleData().FashionInfo;
        Npc("时装师", "fashionPage(Clone)");
        Player.Click("fashionPage(Clone)/btnGroup/tab");
        var wing = (fashion.WingLevel, fashion.WingExp);
        Player.Click("WingContent/Attribute/Btn");
        // A feed press changes the wing level, the experience, or both.
        Require(() => (fashion.WingLevel, fashion.WingExp) != wing, 5, "wings fed");
        // Progress is shown against the next level's required experience.
        var next = extendOfConfig.GetConfigById<PlanTable.Wing>(fashion.WingLevel + 1);
        Assert.Equal($"进度：{fashion.WingExp}/{next.Exp}", TextAt("WingContent/expBar/Progress"));

        Player.Click("fashionPage(Clone)/btnGroup/tab(Clone)");
        Assert.False(Visible("fashionPage(Clone)/WingContent"));
        Assert.Equal("投入", TextAt("FrameContent/Attribute/Btn/Text"));
        // Material for the frame up to its next breakthrough.
        var breach = fashion.FrameLevel + 1;
        var need = -fashion.FrameExp;
        for (; !extendOfConfig.GetConfigById<PlanTable.Frames>(breach).Breach; breach++)
        {
            need += extendOfConfig.GetConfigById<PlanTable.Frames>(breach).Exp;
        }
        var breachCnf = extendOfConfig.GetConfigById<PlanTable.Frames>(breach);
        need += breachCnf.Exp;
        var essence = ServerData.GetItemByItemId(492).Sum(i => i.Count);
        // Gives only the essence shortfall, together with the breakthrough's WingNeed.
        s.Give($"492#{System.Math.Max(0, need - essence)}", breachCnf.WingNeed);
        // Requires the bag to hold exactly need, so feeding uses every piece.
        Require(() => ServerData.GetItemByItemId(492).Sum(i => i.Count) == need, 5, "essence given");

        // Presses feed at most need times, stopping as soon as the button turns to the
        // breakthrough label.
        for (int i = 0; i < need && TextAt("FrameContent/Attribute/Btn/Text") == "投入"; i++)
        {
            var frame = (fashion.FrameLevel, fashion.FrameExp);
            Player.Click("FrameContent/Attribute/Btn");
            Require(() => (fashion.FrameLevel, fashion.FrameExp) != frame, 5, "frame fed");
        }
        Assert.Equal("突破", TextAt("FrameContent/Attribute/Btn/Text"));
        // Progress stands full at the breakthrough level's experience.
        Assert.Equal($"进度：{breachCnf.Exp}/{breachCnf.Exp}", TextAt("FrameContent/expBar/Progress"));
        Player.Click("FrameContent/Attribute/Btn");
        Require(() => fashion.FrameLevel == breach, 5, "broke through");
        Assert.Equal(breachCnf.WingName + "  " + breachCnf.stage, TextAt("FrameContent/expBar/Name"));
        lock (s.Servers.World.Lock)
        {
            Assert.Equal(breach, s.RoleOnServer().Info.FashionInfo.FrameLevel);
        }

        // The feeding used all the essence, so none is left in the bag.
        Assert.Empty(ServerData.GetItemByItemId(492));
        ClickRefused("FrameContent/Attribute/Btn", "材料不足");
        // The refused press leaves the frame level where it was.
        Assert.Equal(breach, fashion.FrameLevel);
        CloseSecondPage();
    }

    // ---- the way to the pages ----

    /// <summary>Clicks and waits for the refusal's float message (an older one of the same text gone first).</summary>
    static void ClickRefused(string path, string msg)
    {
        // Waits up to 3 for any earlier float with this text to clear, so Flew sees the new one.
        RunUntil(() => !Flies().Any(f => f.Contains(msg)), 3);
        Player.Click(path);
        Assert.True(Flew(msg), msg);
    }

    // ---- what the pages show ----

    static string ItemName(Item item) => extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId).Name;

    /// <summary>
    /// Storage rows hold 8 cells: index 53 gives row 6, cell 5.
    /// </summary>
    static string StorageCell(int index) =>
        $"storagePage(Clone)/storage/Viewport/Content/row(Clone)[{index / 8}]/itemSlot(Clone)[{index % 8}]";

    /// <summary>
    /// Rows can share a name, so an index is added only when duplicates exist: the second of three
    /// item(Clone) rows becomes item(Clone)[1].
    /// </summary>
    static string ShopRow(string goods)
    {
        var rows = Children(Player.Find("shopSystem(Clone)/shopList/view/con").transform).ToList();
        var row = rows.First(r => r.Find("item/itemSlot(Clone)/name").GetComponent<Text>().text == goods);
        var same = rows.Where(r => r.name == row.name).ToList();
        return "shopList/view/con/" + row.name + (same.Count > 1 ? $"[{same.IndexOf(row)}]" : "");
    }

    /// <summary>What the refine page lists, in its order: worn, then bag equipment with revealed stats.</summary>
    static IEnumerable<Item> Refinable()
    {
        var role = ServerData.GetRoleData();
        return role.Equip.Select(e => e.Item).Where(i => i != null && i.Star > 0 && i.AttributeSuper != null)
            .Concat(role.Package.Items.Where(i => i.IsEquip() && i.Star > 0 && i.AttributeSuper != null));
    }

    /// <summary>
    /// Sums the bag's counts of every rune whose config group is red, across all stacks.
    /// </summary>
    static long RedRunesInBag()
    {
        var ids = PlanTable.ConfigManager.GetConfigList<PlanTable.Runes>().Where(r => r.Group == (int)DiamondStoneType.Red).Select(r => r.RunesId).ToList();
        return ServerData.GetRoleData().Package.Items.Where(i => ids.Contains(i.ItemId)).Sum(i => i.Count);
    }

    /// <summary>
    /// Gives equipment 158 at star 0 only when the bag holds no equipment, then waits for it to
    /// arrive.
    /// </summary>
    void HaveBagEquipment()
    {
        if (!ServerData.GetRoleData().Package.Items.Any(i => i.IsEquip()))
        {
            s.GiveEquip(158, 0);
            Require(() => ServerData.GetRoleData().Package.Items.Any(i => i.IsEquip()), 5, "equipment given");
        }
    }
}
