/*
 * Drives the gameplay hub's pages through the player's clicks, toggles and typing, and checks each
 * result in up to three places: on screen, in the client's ServerData and in the server's role
 * record. A test enters a page with Open, which dismisses dialogs and goes through the bottom
 * button and the menu, then leaves with Close, which returns to the battle tab, so the next test
 * starts from the same screen. Server state is read or changed only through OnServer, under the
 * world's lock. LevelTo only raises the level when it is below the target, and Give only adds, so
 * a test brings state up to what it needs rather than resetting it. Battles go through Fight,
 * which checks that client and server agree on the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameSession;

/// <summary>
/// J40–J58: the gameplay hub (bottom button 功能, menu of pages), run through the player's
/// operations against the stand-in servers; checked on the screen, on ServerData and on the server.
/// </summary>
[Collection("Game")]
[TestCaseOrderer("JobOrderer", "Game.Tests")]
public class GamePlayTests
{
    /// <summary>
    /// Prefix of every hub page path; Open checks it without the trailing slash
    /// ("GamePlay(Clone)/pageBg/pageContent"), and Close clicks its "close" child.
    /// </summary>
    const string Page = "GamePlay(Clone)/pageBg/pageContent/";
    readonly GameSession s;

    public GamePlayTests(GameSession session)
    {
        s = session;
        // xUnit builds a new instance for each test, so every test first brings the session into
        // the game before its own steps.
        s.InGame();
    }

    [Fact]
    public void J40_LiCai_RefusedWithoutDiamonds_ThenBoughtAndALevelRewardClaimed()
    {
        // Level 20 comes first so that the refusal checked below depends only on the diamond
        // count, which the next assert requires to be under the price of 50000.
        LevelTo(20);
        Open("成长计划");
        Assert.True(ServerData.diamondCnt < 50000);
        Click("licai/Title/buy");
        Assert.True(Flew("元宝不足"));

        // The gift must arrive before the balance is sampled: the paid price is then checked as
        // exactly 50000 less than this sampled value.
        Give("1#50000");
        var diamonds = ServerData.diamondCnt;
        Click("licai/Title/buy");
        Assert.Equal("是否确定购买理财", DialogText());
        Click("window/yesBtn");
        Assert.True(Flew("购买成功"));
        Require(() => ServerData.diamondCnt == diamonds - 50000, 5, "price paid");
        Assert.False(Visible("licai/Title/buy"));
        // The screen hides the buy button, and the server record must also hold the purchase; both
        // are needed, since the client could hide the button without the server agreeing.
        Assert.True(OnServer(r => r.Info.LiCai));

        Click("licai/Viewport/Content/day/take");
        Require(() => DialogText() == "恭喜获得", 5, "reward window");
        Click("window/confirmBtn");
        Assert.False(Visible("licai/Viewport/Content/day/take"));
        Assert.Contains(1, OnServer(r => r.Info.LiCaiRewardTake.ToList()));
        // The [0] index picks the first row named day(Clone). Its button text must contain 不达标, so
        // only the row claimed above offered a claim.
        Assert.Contains("不达标", TextAt("licai/Viewport/Content/day(Clone)[0]/take/Text"));
        Close();
        // Opened again, the claimed reward is marked taken and offers no take.
        Open("成长计划");
        Assert.Contains("已领取", TextAt("licai/Viewport/Content/day/take/Text"));
        Close();
    }

    [Fact]
    public void J41_ZhanLing_BoughtAndBothTiersOfLevelOneClaimed()
    {
        // z is fetched once; the loop and the later Require read this same object, so they see
        // whatever the client writes into it.
        var z = ServerData.GetRoleData().Zhanling;
        if (z.ZhanlingLevel < 1)
        {
            // Tasks are completed on the server first, and claims are repeated until the pass
            // reaches level 1, since the level-one rewards below need it.
            TasksDone();
            Open("日常任务");
            while (z.ZhanlingLevel < 1)
            {
                ClaimATask();
            }
            Close();
        }
        LevelTo(10);
        Open("成长计划");
        Click("chengzhangjihua/btnGroup/tab(Clone)");
        const string row = "zhanling/Viewport/Content/level(Clone)[0]/";
        Assert.Equal("1级战令", TextAt(row + "day"));
        Click("zhanling/Title/buy");
        Assert.Equal("购买荣耀战令需要花费9980元宝", DialogText());
        Click("window/yesBtn");
        Require(() => z.BuyZhanLing, 5, "premium bought");
        Assert.False(Visible("zhanling/Title/buy"));

        Click(row + "takeNormal");
        Require(() => DialogText() == "恭喜获得", 5, "normal reward");
        Click("window/confirmBtn");
        Click(row + "takeSuper");
        Require(() => DialogText() == "恭喜获得", 5, "premium reward");
        Click("window/confirmBtn");
        Assert.False(Visible(row + "takeNormal"));
        Assert.False(Visible(row + "takeSuper"));
        // The intersection holds the levels taken on both tiers; it must contain 1 after both
        // claims on the first row.
        Assert.Contains(1, OnServer(r => r.Info.Zhanling.ZhanlingNormalTake.Intersect(r.Info.Zhanling.ZhanlingSuperTake).ToList()));
        Close();
    }

    [Fact]
    public void J42_SignIn_GivesTheNextDaysReward()
    {
        Open("签到奖励");
        // The next day is SignDay + 1. Its configured Reward is split on '#', and the part before
        // the first '#' must equal the sprite name shown in the reward dialog.
        var day = ServerData.GetRoleData().SignDay + 1;
        var reward = day.GetConfigById<Sign>().Reward.Split('#');
        Click(Row("signSys/list/Viewport/Content", "day", day.ToString()));
        Require(() => DialogText() == "签到奖励", 5, "sign-in window");
        Assert.Equal(reward[0], Player.Find("window/itemList/view/con/itemSlot(Clone)/item").GetComponent<Image>().sprite.name);
        Click("window/confirmBtn");
        // The claim has to move the client's and the server's SignDay to the same day, and that
        // day's row must then show its take mark.
        Assert.Equal(day, ServerData.GetRoleData().SignDay);
        Assert.Equal(day, OnServer(r => r.Info.SignDay));
        Assert.True(Visible(Row("signSys/list/Viewport/Content", "day", day.ToString()) + "/take"));
        Close();
    }

    [Fact]
    public void J43_SevenDay_FirstDayTaken()
    {
        Open("签到奖励");
        Click("rewardPage/btnGroup/tab(Clone)[0]");
        Assert.Equal("第1天", TextAt("sevenDay/list/Viewport/Content/day/day"));
        Click("sevenDay/list/Viewport/Content/day");
        Require(() => DialogText() == "恭喜获得", 5, "reward window");
        Click("window/confirmBtn");
        Assert.True(Visible("sevenDay/list/Viewport/Content/day/take"));
        Assert.Contains(1, ServerData.GetRoleData().SevenDayTaked);
        Assert.Contains(1, OnServer(r => r.Info.SevenDayTaked.ToList()));
        Close();
    }

    [Fact]
    public void J44_Video_DoublesExpUntilNoViewsAreLeft()
    {
        Open("签到奖励");
        Click("rewardPage/btnGroup/tab(Clone)[1]");
        var role = ServerData.GetRoleData();
        // Each pass consumes one view, so the loop ends when the client's count reaches 0. For
        // example, with 3 left, the dialog starts "当前剩余3次广告" and the label then reads "当前剩余次数2/3".
        while (role.VideoTimes.ExpRateVideoTimes > 0)
        {
            var left = role.VideoTimes.ExpRateVideoTimes;
            Click("videoPage/page/Btn");
            Assert.StartsWith($"当前剩余{left}次广告", DialogText());
            Click("window/yesBtn");
            Require(() => DialogText() == "广告观看完毕，2倍经验已下发", 5, "ad watched");
            Click("window/confirmBtn");
            Assert.Equal($"当前剩余次数{left - 1}/3", TextAt("videoPage/page/Info/Text"));
            Assert.Equal(200, role.ExpRate);
            Assert.Equal(left - 1, OnServer(r => r.Info.VideoTimes.ExpRateVideoTimes));
        }
        // With no views left, the button only flies 次数不足, and no dialog may open.
        Click("videoPage/page/Btn");
        Assert.True(Flew("次数不足"));
        Assert.Null(DialogText());
        Close();
    }

    [Fact]
    public void J45_CdKey_RefusesAnEmptyKey_ThenRedeemsOne()
    {
        Open("签到奖励");
        Click("rewardPage/btnGroup/tab(Clone)[2]");
        // The empty key must be refused with 无效激活码 before any request changes the balance; the
        // second attempt then uses a key the server accepts.
        Type("CDKey/cdKey/val", "");
        Click("CDKey/cdKey/btn");
        Assert.True(Flew("无效激活码"));

        var diamonds = ServerData.diamondCnt;
        Type("CDKey/cdKey/val", "VIP888");
        Click("CDKey/cdKey/btn");
        Require(() => DialogText() == "获得奖励", 5, "reward window");
        Click("window/confirmBtn");
        Assert.Equal(diamonds + 2000, ServerData.diamondCnt);
        // Besides the 2000 added to the balance, the server keeps the key among the role's used
        // keys.
        Assert.Contains("VIP888", OnServer(r => r.UsedCdKeys.ToList()));
        Close();
    }

    [Fact]
    public void J46_Tasks_ListedByGroup_AndOneClaimed()
    {
        LevelTo(5);
        TasksDone();
        Open("日常任务");
        Assert.Equal("猎杀时刻【1】", TextAt("list/port/content/task/TaskName"));
        // Progress is measured as Exp + 10 × ZhanlingLevel, so a claim that raises the level while
        // lowering Exp still compares as a rise. For example, level 1 with Exp 8 gives 18, and
        // level 2 with Exp 0 gives 20.
        var exp = ServerData.GetRoleData().Zhanling.Exp + 10 * ServerData.GetRoleData().Zhanling.ZhanlingLevel;
        var (name, next) = ClaimATask();
        // The claimed task must leave the list while another task takes its slot; ClaimATask
        // returns null for next only if the row was hidden.
        Assert.NotNull(Row("list/port/content", "TaskName", next));
        Assert.Null(Row("list/port/content", "TaskName", name));
        var z = ServerData.GetRoleData().Zhanling;
        Assert.True(z.Exp + 10 * z.ZhanlingLevel > exp);

        Toggle("taskBtnGroup/weekly", true);
        Assert.StartsWith("结束剩余时长:", TextAt("TaskPage/Text"));
        Assert.Equal("勇者【1】", TextAt("list/port/content/task/TaskName"));
        Close();
    }

    [Fact]
    public void J47_EquipCollection_PutsAnEquipmentIn_AndShowsTheTierBonuses()
    {
        LevelTo(20);
        Give("152#1");
        Open("装备图鉴");
        Click("EquipCollection/btnGroup/tab(Clone)[2]");
        // Rows are found by their Name text rather than by index, because the tab switch refills
        // the rows in place.
        var row = Row("EquipCollection/list/Viewport/Content", "Name", "新手套装");
        // The second row held the 战士 tab's nine pieces: 魂玉收藏 shows its six alone.
        var jade = Row("EquipCollection/list/Viewport/Content", "Name", "魂玉收藏");
        Assert.Equal(6, Children(Player.Find(jade + "/equipList").transform).Count(t => t.gameObject.activeSelf));
        Assert.Equal("收集等级Lv.1", TextAt(row + "/Attribute"));
        // The second slot of the 新手套装 row is the one with a red dot; putting item 152 in must
        // clear the dot.
        var cell = row + "/equipList/itemSlot(Clone)[1]";
        Assert.True(Visible(cell + "/red dot of this parent"));
        Click(cell);
        Assert.Equal("选择投入的装备", DialogText());
        Click("window/itemList/view/con/itemSlot(Clone)");
        Click("window/yesBtn");
        // The first wait checks the server's collection 10; the second checks that the client's
        // copy read the reply. Only then are Point and its label compared.
        Require(() => OnServer(r => r.Collections.ContainsKey(10) && r.Collections[10].ItemNameList.ContainsKey("152")), 5, "put in");
        Require(() => ServerData.ResEquipCollectionInfo.CollectionInfo[10].ItemNameList.ContainsKey("152"), 5, "reply read");
        Assert.True(ServerData.ResEquipCollectionInfo.Point > 0);
        Assert.Equal($"图鉴积分:{ServerData.ResEquipCollectionInfo.Point}", TextAt("EquipCollection/top/battleCnt/Text"));
        Assert.False(Visible(cell + "/red dot of this parent"));

        Click(row + "/LookBtn");
        // The tips list the tier bonuses from the first (全白) through the fifth text line, which
        // starts 全橙.
        Assert.StartsWith("全白:血量:50", TextAt("EquipCollection/tips/page/Attribute/Text"));
        Assert.StartsWith("全橙:", TextAt("EquipCollection/tips/page/Attribute/Text(Clone)[4]"));
        Click("EquipCollection/tips/bg");
        Close();
    }

    [Fact]
    public void J48_MonsterCollection_RefusedUnexplored_ThenATierClaimed()
    {
        LevelTo(5);
        Open("区域探索");
        var row = Row("MonsterCollection/view/port/Content", "monName", "骷髅洞");
        // One filled star out of six means no tier is taken yet, so clicking the row must be
        // refused.
        Assert.Equal("★☆☆☆☆☆", TextAt(row + "/star"));
        Click(row);
        Assert.True(Flew("探索度不足"));

        // The kill count is written straight into the server record. The page is then closed and
        // opened again, so the click below sees the new exploration value.
        OnServer(r => r.TujianKill["骷髅洞"] = 20);
        Close();
        Open("区域探索");
        Click(row);
        Require(() => OnServer(r => r.TujianTake.GetValueOrDefault("骷髅洞")) == 20, 5, "tier taken");
        Require(() => TextAt(row + "/star") == "★★☆☆☆☆", 5, "next tier shown");
        // The battle power label must match the server's own total over the role's taken tiers.
        Assert.Equal("图鉴战斗力:" + OnServer(r => s.Servers.World.TujianTotal(r)).BattleCnt(), TextAt("MonsterCollection/battleCnt/Text"));
        Close();
    }

    [Fact]
    public void J49_TianGuan_ChallengeReplayed()
    {
        LevelTo(15);
        Open("天关");
        var level = ServerData.commonData.TianGuanLevel;
        Assert.Equal($"关卡{level + 1}", TextAt("tianguanBattle/StartBattle/DmgText"));
        Assert.Equal("关卡BOSS:" + (level + 1).GetConfigById<Pagoda>().MonName, TextAt("tianguanBattle/InfoPage/role/Name"));
        // Fight checks only that client and server agree, so a lost fight also passes here. The
        // asserts after it compare the stored levels and the label of the next stage.
        Fight("tianguanBattle", () => ServerData.commonData.TianGuanLevel > level, () => OnServer(r => r.Common.TianGuanLevel) > level);
        Assert.Equal(OnServer(r => r.Common.TianGuanLevel), ServerData.commonData.TianGuanLevel);
        Assert.Equal($"关卡{ServerData.commonData.TianGuanLevel + 1}", TextAt("tianguanBattle/StartBattle/DmgText"));
        Close();
    }

    [Fact]
    public void J50_WoLong_StageWonAndReplayed()
    {
        LevelTo(30);
        Open("卧龙山庄");
        var wl = ServerData.commonData.WLData;
        var stage = wl.WLStage;
        Assert.Equal($"关卡{stage + 1}", TextAt("wolongBattle/StartBattle/DmgText"));
        Fight("wolongBattle", () => wl.WLStage > stage, () => OnServer(r => r.Common.WLData.WLStage) > stage);
        // The stage must rise by exactly one per fight, and the label then names the stage after
        // that, stage + 2.
        Assert.Equal(stage + 1, OnServer(r => r.Common.WLData.WLStage));
        Assert.Equal($"关卡{stage + 2}", TextAt("wolongBattle/StartBattle/DmgText"));
        Close();
    }

    [Fact]
    public void J51_WoLong_AttackAndDefenceUpgraded()
    {
        LevelTo(25);
        Open("卧龙山庄");
        var wl = ServerData.commonData.WLData;
        var gold = ServerData.goldCnt;
        // The cost is read from the button's label before the click, and the gold spent must equal
        // it exactly. This test expects both upgrades to start at level 0, since it checks for
        // level 1 after one click.
        var cost = long.Parse(TextAt("wolongBattle/attack/Gold/val"));
        Click("wolongBattle/attack");
        Require(() => wl.WLAttackLevel == 1, 5, "attack up");
        Assert.Equal("伤害加深:10%", TextAt("wolongBattle/attack/DmgText"));
        Require(() => ServerData.goldCnt == gold - cost, 5, "gold paid");
        Click("wolongBattle/defence");
        Require(() => wl.WLDefenceLevel == 1, 5, "defence up");
        Assert.Equal("伤害减免:5%", TextAt("wolongBattle/defence/DmgText"));
        Assert.Equal((1, 1), OnServer(r => (r.Common.WLData.WLAttackLevel, r.Common.WLData.WLDefenceLevel)));
        Close();
    }

    [Fact]
    public void J52_WoLong_FiveStageRewardRefusedEarly_ThenTaken()
    {
        LevelTo(30);
        Open("卧龙山庄");
        var wl = ServerData.commonData.WLData;
        Assert.Equal("通过5关奖励", TextAt("wolongBattle/InfoPage/perfiveReward"));
        Click("wolongBattle/InfoPage/perfiveReward/btn");
        Assert.True(Flew("关卡未达到"));

        // A lost fight leaves the stage unchanged, so the loop repeats Fight until the server's
        // stage reaches 5.
        while (wl.WLStage < 5)
        {
            var stage = wl.WLStage;
            Fight("wolongBattle", () => wl.WLStage > stage, () => OnServer(r => r.Common.WLData.WLStage) > stage);
        }
        Click("wolongBattle/InfoPage/perfiveReward/btn");
        Require(() => DialogText() == "恭喜获得", 5, "reward window");
        Click("window/confirmBtn");
        Assert.Equal(1, wl.WLFiveStage);
        Assert.Equal(1, OnServer(r => r.Common.WLData.WLFiveStage));
        // Once the 5-stage reward is taken, WLFiveStage is 1 on both sides and the label moves on
        // to the next reward.
        Assert.Equal("通过10关奖励", TextAt("wolongBattle/InfoPage/perfiveReward"));
        Close();
    }

    [Fact]
    public void J53_YaoTa_FloorChallengedAndReplayed()
    {
        LevelTo(30);
        Open("九层妖塔");
        var level = ServerData.commonData.YaoTaLevel;
        Assert.Equal((level + 1).GetConfigById<Yaota>().TaName, TextAt("jiucengYaoTa/StartBattle/DmgText"));
        Fight("jiucengYaoTa", () => ServerData.commonData.YaoTaLevel > level, () => OnServer(r => r.Common.YaoTaLevel) > level);
        Assert.Equal(OnServer(r => r.Common.YaoTaLevel), ServerData.commonData.YaoTaLevel);
        Assert.Equal((ServerData.commonData.YaoTaLevel + 1).GetConfigById<Yaota>().TaName, TextAt("jiucengYaoTa/StartBattle/DmgText"));
        Close();
    }

    [Fact]
    public void J54_YaoTa_ResetOnce_ThenRefused()
    {
        LevelTo(20);
        Open("九层妖塔");
        Click("jiucengYaoTa/ResetBtn");
        Assert.Equal("确定重置九层妖塔的关卡等级吗?", DialogText());
        Click("window/yesBtn");
        // After the reset the reset flag is cleared, and the server shows level 0, whose next
        // floor is the first.
        Require(() => !ServerData.commonData.YaoTaCanReset, 5, "reset");
        Assert.Equal("妖塔·一层", TextAt("jiucengYaoTa/StartBattle/DmgText"));
        // The must-drop list follows the floor back to the first.
        Assert.Equal(1.GetConfigById<Yaota>().DropItem.Select(d => int.Parse(d.Split('#')[0]).GetConfigById<PlanTable.Item>().Name), Steps.Names("jiucengYaoTa/InfoPage/must/layout"));
        Assert.Equal((0, false), OnServer(r => (r.Common.YaoTaLevel, r.Common.YaoTaCanReset)));

        // The second reset in the same state is refused with a flying message only; no confirm
        // dialog opens.
        Click("jiucengYaoTa/ResetBtn");
        Assert.True(Flew("今日重置机会已用尽"));
        Assert.Null(DialogText());
        Close();
    }

    [Fact]
    public void J55_Trade_ListingRefusedBelowTheLimits_ThenListed()
    {
        LevelTo(20);
        Give("460#3", "509#20");
        Open("交易行");
        // Opening the page must not already fly the minimum-count message; it should appear only
        // after the click below.
        Assert.DoesNotContain(Flies(), f => f.Contains("道具最低需要上架"));
        Type("transaction/idSearch", "太阳水");
        Click("ScrollView/Viewport/Content/item/btn");
        Assert.True(Flew("道具最低需要上架10"));
        Type("transaction/idSearch", "强化石");
        Click("ScrollView/Viewport/Content/item/btn");
        Assert.True(Flew("等级需要35级才可以上架道具"));
        // Neither refused item may open the sell page.
        Assert.False(Visible("transaction/sellPage"));

        LevelTo(35);
        var bean = ListForSale();
        // The listing holds item 509, ten pieces and a price of 200, the corrected values from
        // ListForSale.
        Assert.Equal((509, 10L, 200L), (bean.Good.ItemId, bean.Good.Count, bean.Price.Count));
        Close();
    }

    [Fact]
    public void J56_Trade_BrowseAndBuy()
    {
        LevelTo(20);
        Open("交易行");
        // An empty search and the all-listings tab show the whole market, so the row is found by
        // name.
        Type("transaction/idSearch", "");
        Toggle("Btns/allSellListTag", true);
        var row = Row("ScrollView/Viewport/Content", "itemSlot/itemSlot(Clone)/name", "烈火剑法");
        Assert.Equal("元宝 :3000", TextAt(row + "/price"));
        Assert.Equal("购买", TextAt(row + "/btn/Text"));
        var diamonds = ServerData.diamondCnt;
        Click(row + "/btn");
        Assert.Equal("确定购买吗？", DialogText());
        Click("window/yesBtn");
        Assert.True(Flew("购买成功"));
        Assert.False(Visible(row));
        Require(() => ServerData.diamondCnt == diamonds - 3000, 5, "price paid");
        Assert.NotEmpty(ServerData.GetItemByItemId(465));
        // After the purchase, the bag holds item 465 and no market listing offers it any more.
        Assert.DoesNotContain(OnServer(r => s.Servers.World.Market.ToList()), b => b.Good.ItemId == 465);
        Close();
    }

    [Fact]
    public void J57_Trade_MyListingWithdrawn()
    {
        LevelTo(35);
        Give("509#20");
        Open("交易行");
        ListForSale();
        // The bag count and the number of the role's listings are taken after listing, so the
        // withdrawal is checked against them: 10 pieces back, one listing fewer.
        var count = ServerData.GetItemByItemId(509)[0].Count;
        var listed = MyListings().Count;
        Toggle("Btns/mySellingTag", true);
        var row = Row("ScrollView/Viewport/Content", "itemSlot/itemSlot(Clone)/name", "强化石");
        Assert.Equal("元宝 :200", TextAt(row + "/price"));
        Assert.Equal("撤回", TextAt(row + "/btn/Text"));
        Click(row + "/btn");
        Assert.True(Flew("成功"));
        Assert.False(Visible(row));
        Require(() => ServerData.GetItemByItemId(509)[0].Count == count + 10, 5, "back in the bag");
        Assert.Equal(listed - 1, MyListings().Count);
        Close();
    }

    [Fact]
    public void J58_Trade_MySalesHistory()
    {
        LevelTo(35);
        Give("509#20");
        Open("交易行");
        ListForSale();
        // The expected balance is the current one plus the prices of all the role's listings,
        // since Sold is expected to pay for every listing.
        var diamonds = ServerData.diamondCnt + MyListings().Sum(b => b.Price.Count);
        s.Servers.Sold();
        Require(() => ServerData.diamondCnt == diamonds, 5, "paid for the sales");
        Assert.Empty(MyListings());
        Toggle("Btns/mySellTag", true);
        var row = Row("ScrollView/Viewport/Content", "itemSlot/itemSlot(Clone)/name", "强化石");
        Assert.Equal("元宝 :200", TextAt(row + "/price"));
        // A past sale in the history tab has no button.
        Assert.False(Visible(row + "/btn"));
        Close();
    }

    // ---- helpers ----

    /// <summary>Bottom button 功能, then the menu entry of that name.</summary>
    static void Open(string menu)
    {
        // An open dialog would be in the way of the bottom button, so dialogs are dismissed first.
        CloseDialogs();
        Toggle("stateUI/bottomUI/funcBtn", true);
        // The menu entry is found by its Name/Text label, so a renamed entry gives a null path
        // rather than the wrong page.
        Click(Row("GamePlay(Clone)/pageBg/btnGroup/Viewport/Content", "Name/Text", menu));
        Assert.True(Visible(Page.TrimEnd('/')));
    }

    static void Close()
    {
        CloseDialogs();
        Click(Page + "close");
        // Going back to the battle tab leaves the screen where Open expects to start.
        Toggle("stateUI/bottomUI/battleBtn", true);
    }

    static void CloseDialogs()
    {
        // Each pass presses confirm if it is shown, and otherwise no. The 30-pass limit stops the
        // loop from running forever when a dialog never closes.
        for (int i = 0; i < 30 && OpenDialogs().Count > 0; i++)
        {
            Click(Visible("window/confirmBtn") ? "window/confirmBtn" : "window/noBtn");
        }
    }

    /// <summary>Starts the challenge, refuses a second start, skips the replay, reads the window.</summary>
    static void Fight(string page, Func<bool> won, Func<bool> serverWon)
    {
        Click(page + "/StartBattle");
        Require(() => Visible(page + "/battle/rolePool/role(Clone)"), 5, "fighters");
        Assert.StartsWith("剩余:", TextAt(page + "/battle/TimeText"));
        // A second start while the fighters are on the field must only fly 战斗还在进行.
        Click(page + "/StartBattle");
        Assert.True(Flew("战斗还在进行"));
        // This button skips the replay, so the result window opens without waiting for the fight
        // to end.
        Click(page + "/battle/Button");
        Require(() => DialogText() != null, 5, "result window");
        // The expected title follows the server's outcome, and the client's own check must agree
        // with it.
        Assert.StartsWith((serverWon() ? "通关成功" : "通关失败") + " 耗时", DialogText());
        Assert.Equal(serverWon(), won());
        Click("window/confirmBtn");
        Assert.False(Visible(page + "/battle/rolePool/role(Clone)"));
    }

    /// <summary>The role was online four hours, killed players and was killed: those groups' tasks are done.</summary>
    void TasksDone()
    {
        OnServer(r =>
        {
            // Counts for three task groups are added to the server record; the client sees them
            // only when it reads the task list again.
            s.Servers.World.AddCnt(r, 2, 240);
            s.Servers.World.AddCnt(r, 5, 200);
            s.Servers.World.AddCnt(r, 6, 200);
        });
    }

    /// <summary>Claims the first finished task on the list; returns its name and the name now in its place.</summary>
    (string, string) ClaimATask()
    {
        Toggle("TaskPage/taskBtnGroup/daily", true);
        // The first active row whose btn is active is a finished, unclaimed task; First throws if
        // none is found.
        var row = Children(Player.Find("list/port/content").transform).First(t => t.gameObject.activeSelf && t.Find("btn").gameObject.activeSelf);
        var name = row.Find("TaskName").GetComponent<Text>().text;
        var taken = OnServer(r => r.Daily.Values.Count(d => d.Take));
        Click(PathTo(row) + "/btn");
        Assert.True(Flew("领取成功"));
        // The list shows its rows again in place. EndlessScroll refills the same objects and
        // deactivates rows it drops, so the row either shows another task or is inactive.
        Require(() => !row.gameObject.activeSelf || row.Find("TaskName").GetComponent<Text>().text != name, 5, "list fetched again");
        Assert.Equal(taken + 1, OnServer(r => r.Daily.Values.Count(d => d.Take)));
        // next is null when the row was dropped, or otherwise the name now shown in that row.
        return (name, row.gameObject.activeSelf ? row.Find("TaskName").GetComponent<Text>().text : null);
    }

    /// <summary>Lists ten 强化石 at 200 on the open trade page (asking 5 at 250: the page corrects both).</summary>
    ShopSellBean ListForSale()
    {
        // The count is read before the listing; the bag has to lose exactly the 10 listed pieces.
        var count = ServerData.GetItemByItemId(509)[0].Count;
        Toggle("Btns/putOnTag", true);
        Type("transaction/idSearch", "强化石");
        Click("ScrollView/Viewport/Content/item/btn");
        Assert.Equal("强化石", TextAt("sellPage/page/Name"));
        Assert.Equal(count.ToString(), TextAt("sellPage/page/count/Count"));
        Type("sellPage/page/count", "5");
        Type("sellPage/page/price", "250");
        // The page raises the count to 10 and lowers the price to 200 from what was typed, as the
        // inputs then show.
        Assert.Equal(("10", "200"), (InputAt("sellPage/page/count"), InputAt("sellPage/page/price")));
        Click("sellPage/page/btn");
        Assert.True(Flew("成功"));
        Assert.False(Visible("ScrollView/Viewport/Content/item"));
        Require(() => ServerData.GetItemByItemId(509)[0].Count == count - 10, 5, "taken from the bag");
        // Last assumes the new listing is appended at the end of the market.
        return MyListings().Last();
    }

    /// <summary>
    /// The market maps listing ids to sellers; an id without a seller gives null and does not match
    /// the role.
    /// </summary>
    List<ShopSellBean> MyListings() => OnServer(r => s.Servers.World.Market.Where(b => s.Servers.World.MarketSeller.GetValueOrDefault(b.Id) == r).ToList());

    T OnServer<T>(Func<GameServer.Role, T> f)
    {
        lock (s.Servers.World.Lock)
        {
            // The world's lock is held for the whole call, so f sees and changes the role without
            // the server running at the same time.
            return f(s.RoleOnServer());
        }
    }

    /// <summary>
    /// An action is wrapped as a function returning 0, so both overloads take the same lock.
    /// </summary>
    void OnServer(Action<GameServer.Role> f) => OnServer(r => { f(r); return 0; });

    /// <summary>Items from the server ("id#count"), as a server gift arrives.</summary>
    void Give(params string[] items)
    {
        // Bag counts and the diamond balance are summed, so an arrival in either place counts as
        // arrived.
        var before = ServerData.GetRoleData().Package.Items.Sum(i => i.Count) + ServerData.diamondCnt;
        OnServer(r => s.Servers.World.Notify(r, s.Servers.World.Give(r, s.Servers.World.ParseItems(items))));
        Require(() => ServerData.GetRoleData().Package.Items.Sum(i => i.Count) + ServerData.diamondCnt > before, 5, "items arrived");
    }

    void LevelTo(int level)
    {
        CloseDialogs();
        OnServer(r =>
        {
            // need starts at minus the current experience and adds each level's configured exp up
            // to the target. For example, at level 3 with 40 exp, and 100 and 150 configured for
            // levels 3 and 4, LevelTo(5) gives 210.
            long need = -r.Info.CurExp;
            for (int lv = r.Info.Level; lv < level; lv++)
            {
                need += lv.GetConfigById<Upgrade>().exp;
            }
            // Nothing is sent when the role already has the level, so repeated calls do nothing.
            if (r.Info.Level < level && need > 0)
            {
                s.Servers.World.Notify(r, s.Servers.World.Give(r, new List<LogicSer.Item> { s.Servers.World.NewItem(ServerData.gameExpId, need, 1) }));
            }
        });
        Require(() => ServerData.RoleLevel() >= level, 5, "level " + level);
        // Extra frames let level-up effects appear, and the dialogs they open are dismissed after
        // them.
        Player.RunFor(0.3);
        CloseDialogs();
    }

    /// <summary>Console path of the active child of list whose text at textPath is text.</summary>
    static string Row(string list, string textPath, string text)
    {
        // The ?. steps skip rows without that child or text; null is returned when no active row
        // matches.
        var row = Children(Player.Find(list).transform).FirstOrDefault(t => t.gameObject.activeSelf && t.Find(textPath)?.GetComponent<Text>()?.text == text);
        return row == null ? null : PathTo(row);
    }
}
