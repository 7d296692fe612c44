/*
 * Drives game pages through the player console the way a user would. Each test opens a page with
 * an `open` command, then clicks paths under it. It uses Require to wait for replies that arrive
 * later, and checks the visible rows and the server-side world state, reading that state only
 * under its lock. The constructor puts the shared GameSession in game, closes dialogs and toggles
 * the battle button before each test. The helpers turn a container path into its active child rows
 * and turn a row back into a clickable console path. JoinForce returns at once when the role
 * already has a force, so J76 works whether or not an earlier test joined.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameSession;

/// <summary>
/// J73–J77: the pages that nothing in code opens (leaderboards, achievements, force, recharge
/// store). Each is opened as its editor-wired button would do it, by the player's `open PATH`, and
/// then used through the player's operations and the stand-in servers.
/// </summary>
[Collection("Game")]
[TestCaseOrderer("JobOrderer", "Game.Tests")]
public class UnopenedPagesTests
{
    readonly GameSession s;

    public UnopenedPagesTests(GameSession session)
    {
        s = session;
        // Runs before every test, so each one starts in game with no dialogs open, whatever the
        // previous test left behind.
        s.InGame();
        CloseDialogs();
        Player.Toggle("stateUI/bottomUI/battleBtn", true);
    }

    [Fact]
    public void J73_Leaderboards_LevelPowerAndKillsTabs_OwnRowMarked()
    {
        Open("Rank");
        // Rows fill in only after the ranking reply, so the test waits for more than one row
        // instead of reading the list at once.
        Require(() => Rows("Rank/page/list/view/Content").Count > 1, 5, "level ranking");
        var rows = Rows("Rank/page/list/view/Content");
        // The first row is a fixed entry with rank "1".
        Assert.Equal(("老玩家", "等级:40", "1"), Row(rows[0]));
        // Single fails if the role's name appears in no row or in several, so the own row must be
        // listed exactly once.
        var own = rows.Single(r => Row(r).Item1 == RoleName);
        Assert.Equal("等级:" + ServerData.RoleLevel(), Row(own).Item2);
        // Marking rule: only the own row is red; every other active row is white.
        Assert.All(rows, r => Assert.Equal(r == own ? Color.red : Color.white, r.GetComponent<Image>().color));

        Click("Rank/page/btnGroup/atkBtn");
        // Switching tabs refills the same container, so waiting until every row carries the new
        // prefix ensures that no rows from the level tab remain.
        Require(() => Rows("Rank/page/list/view/Content").All(r => Row(r).Item2.StartsWith("战斗力:")), 5, "power ranking");
        long power;
        lock (s.Servers.World.Lock)
        {
            // The expected power comes from the server's copy of the role. NumShowChinese formats
            // it the same way the page text does.
            power = s.RoleOnServer().Info.RoleAttribute.BattleCnt();
        }
        // The row is looked up again because the list was rebuilt for this tab.
        own = Rows("Rank/page/list/view/Content").Single(r => Row(r).Item1 == RoleName);
        Assert.Equal("战斗力:" + power.NumShowChinese(), Row(own).Item2);
        Assert.Equal(Color.red, own.GetComponent<Image>().color);

        Click("Rank/page/btnGroup/goldBtn");
        Require(() => Rows("Rank/page/list/view/Content").All(r => Row(r).Item2.StartsWith("杀敌数:")), 5, "kills ranking");
        Assert.Equal(Color.red, Rows("Rank/page/list/view/Content").Single(r => Row(r).Item1 == RoleName).GetComponent<Image>().color);

        Click("Rank/page/close");
        Assert.False(Visible("Rank"));
    }

    [Fact]
    public void J74_Achievements_ShowProgress_AndClaimACompletedOne()
    {
        Open("AchievementPage");
        Require(() => Rows("AchievementPage/page/view/Content").Count > 0, 5, "achievements");
        Assert.Contains(Rows("AchievementPage/page/view/Content"), r => Text(r, "desc") == "不加工会升指定等级(" + ServerData.RoleLevel() + "/40)" && Text(r, "takeText").Contains("未完成"));
        // First throws if no row is claimable, so the role must have at least one finished but
        // unclaimed achievement.
        var row = Rows("AchievementPage/page/view/Content").First(r => Text(r, "takeText").Contains("可领取"));
        // The row is matched to its config by name; Single requires that name to be unique among
        // achievements.
        var cnf = PlanTable.ConfigManager.GetConfigList<PlanTable.Achieve>().Single(a => a.AchieveName == Text(row, "name"));

        Click(PathOf("AchievementPage/page/view/Content", row));

        // After the claim, the same row transform shows the group's next achievement, so a change
        // of name signals that the claim went through.
        Require(() => Text(row, "name") != cnf.AchieveName, 5, "the group's next achievement");
        // The next achievement is the lowest Id in the same Group above the claimed one. For
        // example, claiming Id 101 when group 1 also holds 102 and 105 gives 102.
        var next = PlanTable.ConfigManager.GetConfigList<PlanTable.Achieve>().Where(a => a.Group == cnf.Group && a.Id > cnf.Id).OrderBy(a => a.Id).First();
        Assert.Equal(next.AchieveName, Text(row, "name"));
        lock (s.Servers.World.Lock)
        {
            Assert.Contains(cnf.Id, s.RoleOnServer().AchieveTaken);
        }
        // The expected text is built by adding the claimed reward to an empty Attribute. One line
        // of the Top attribute list must match it exactly.
        var reward = new LogicSer.Attribute();
        reward.Add(cnf.RewardAttribute.ToArray());
        Assert.Contains(Rows("AchievementPage/Top/Attribute/Viewport/Content"), t => t.GetComponent<Text>().text == reward.GetAttributeText());
        Assert.StartsWith("成就战斗力:", TextAt("AchievementPage/Top/BattleCnt/Text"));
        // The page has no close of its own in code: its editor-wired close hides it.
        Player.Find("AchievementPage").SetActive(false);
    }

    [Fact]
    public void J75_Force_BrowseAndJoin_RefusedBelowTheNeededLevel()
    {
        Open("forcePage(Clone)");
        Click(ForceSlot("沙巴克"));
        Require(() => Visible("forcePage(Clone)/enterPage"), 5, "force info");
        Assert.Equal("沙巴克", TextAt("enterPage/page/Title/Text"));
        // A needed level above the role's level is shown in red; JoinForce later expects green
        // once the role is at level 10.
        Assert.Equal("<color=red>50</color>", TextAt("enterPage/page/Need/val"));
        Assert.Equal("0", TextAt("enterPage/page/Count/val"));
        Click("enterPage/page/Button");
        // The join is refused with a flying message and the role keeps ForceId 0.
        Assert.True(Flew("等级不足"));
        Assert.Equal(0, ServerData.GetRoleData().ForceId);
        Click("enterPage/bg");
        Assert.False(Visible("forcePage(Clone)/enterPage"));

        JoinForce();
        lock (s.Servers.World.Lock)
        {
            Assert.Equal(1, s.RoleOnServer().Info.ForceId);
        }
        // Another force is only shown; the own one opens its town.
        Click(ForceSlot("比奇省"));
        Require(() => Visible("forcePage(Clone)/enterPage"), 5, "force info");
        // For a force the role is not in, the info page opens without a join button.
        Assert.False(Visible("enterPage/page/Button"));
        Click("enterPage/bg");
        // Clicking the role's own force opens its town page instead of the info page.
        Click(ForceSlot("银杏村"));
        Assert.Equal("银杏村", TextAt("townPage/page/Name"));
        var buttons = Rows("townPage/page/mapBtnList/Viewport/Content");
        Assert.Equal(new[] { "贡献商人", "势力排行", "专属副本", "地盘争夺", "势力科技", "贡献回收", "材料捐献", "开黑小队" }, buttons.Select(b => Text(b, "Name")));
        Click(PathOf("townPage/page/mapBtnList/Viewport/Content", buttons[0]));
        Assert.True(Flew("暂未开放"));
        Click("townPage/page/backBtn");
        // Nothing in code closes the force page (its bottom button is locked): hide it again.
        Player.Find("forcePage(Clone)").SetActive(false);
    }

    /// <summary>The reply is not used by the page: the seat is taken on the server, and taking it again keeps the role in that one seat.</summary>
    [Fact]
    public void J76_Force_TakeAnOfficeSeat_NotTwice()
    {
        JoinForce();
        Open("forcePage(Clone)");
        // The slot label is taken from the ForceInfo config of the role's ForceId, so the test
        // follows whichever force is held.
        Click(ForceSlot(ServerData.GetRoleData().ForceId.GetConfigById<PlanTable.ForceInfo>().Name));
        Click(PathOf("townPage/page/mapBtnList/Viewport/Content", Rows("townPage/page/mapBtnList/Viewport/Content").Single(b => Text(b, "Name") == "势力排行")));
        Require(() => Visible("townFunctionPage/contentView/forceLook"), 5, "office seats");
        // Picks the first of seats 1 to 6 whose name is empty; First throws if all six are taken.
        var seat = Enumerable.Range(1, 6).First(j => TextAt("forceLook/bg/slot" + j + "/Name") == "");

        // The seats the role holds on the server.
        List<int> Held()
        {
            lock (s.Servers.World.Lock)
            {
                // ForceJobs maps a force id to seat-to-UUID pairs. A force with no entry yields an
                // empty list.
                var jobs = s.Servers.World.ForceJobs.GetValueOrDefault(ServerData.GetRoleData().ForceId);
                return jobs == null ? new List<int>() : jobs.Where(j => j.Value == s.RoleOnServer().Info.UUID).Select(j => j.Key).ToList();
            }
        }

        Click("forceLook/bg/slot" + seat);
        // The page ignores the reply, so the test waits on the server state instead.
        Require(() => Held().Count == 1, 5, "seat taken on the server");
        Click("forceLook/bg/slot" + seat);
        // A second click on the same seat must leave the role holding exactly that one seat.
        Assert.Equal(new List<int> { seat }, Held());

        Click("townFunctionPage/back");
        Assert.False(Visible("townFunctionPage"));
        Click("townPage/page/backBtn");
        Player.Find("forcePage(Clone)").SetActive(false);
    }

    [Fact]
    public void J77_RechargeStore_TabsAndTips()
    {
        Open("GameStore");
        Assert.True(Visible("GameStore/page/chargePage"));
        Assert.False(Visible("GameStore/page/perDayPage"));
        Click("GameStore/page/btnList/2");
        Assert.True(Visible("GameStore/page/perDayPage"));
        Assert.False(Visible("GameStore/page/chargePage"));
        Click("GameStore/page/btnList/1");
        Assert.True(Visible("GameStore/page/chargePage"));
        Assert.False(Visible("GameStore/page/perDayPage"));
        Assert.False(Visible("GameStore/page/totalDiamond"));
        Click("GameStore/page/chargeInfo/tips");
        Assert.True(Visible("GameStore/page/totalDiamond"));
        Click("GameStore/page/chargeInfo/tips");
        Assert.False(Visible("GameStore/page/totalDiamond"));
        Click("GameStore/page/back");
        Assert.False(Visible("GameStore"));
        Open("GameStore");
        Click("GameStore/bg");
        Assert.False(Visible("GameStore"));
    }

    /// <summary>Joins the first force (银杏村, needs level 10); the server first grants the exp that is missing.</summary>
    void JoinForce()
    {
        // The early return is what lets several tests call this without joining twice.
        if (ServerData.GetRoleData().ForceId != 0)
        {
            return;
        }
        // LevelTo raises the role to the needed level first, and dialogs are closed again before
        // the page is opened.
        s.LevelTo(10);
        CloseDialogs();
        Open("forcePage(Clone)");
        Click(ForceSlot("银杏村"));
        Require(() => Visible("forcePage(Clone)/enterPage"), 5, "force info");
        Assert.Equal("<color=green>10</color>", TextAt("enterPage/page/Need/val"));
        Click("enterPage/page/Button");
        Require(() => ServerData.GetRoleData().ForceId == 1, 5, "joined");
        Assert.False(Visible("forcePage(Clone)/enterPage"));
    }

    static void Open(string path)
    {
        // The console must answer exactly "opened " plus the path; any other reply, such as one
        // for an unknown path, fails the test.
        Assert.Equal("opened " + path, Player.Command("open " + path));
    }

    static string ForceSlot(string name)
    {
        // Single requires exactly one active slot with that label.
        return PathOf("forcePage(Clone)/bg", Rows("forcePage(Clone)/bg").Single(r => Text(r, "Text") == name));
    }

    static List<Transform> Rows(string container)
    {
        var c = Player.Find(container);
        // A missing container gives an empty list, so conditions can poll before the page exists.
        // Inactive children are left out.
        return c == null ? new List<Transform>() : Children(c.transform).Where(t => t.gameObject.activeSelf).ToList();
    }

    /// <summary>
    /// A missing child or Text component yields null instead of throwing.
    /// </summary>
    static string Text(Transform row, string child) => row.Find(child)?.GetComponent<Text>()?.text;

    static (string, string, string) Row(Transform r) => (Text(r, "name"), Text(r, "val"), Text(r, "rank"));

    /// <summary>The console path of a list row: name, and [k] when siblings share it.</summary>
    static string PathOf(string container, Transform row)
    {
        var same = Children(row.parent).Where(t => t.name == row.name).ToList();
        // The suffix is the row's index among siblings that share its name. For example, the
        // second of three rows named "item" gives container/item[1], while a row with a unique
        // name gets no suffix.
        return container + "/" + row.name + (same.Count > 1 ? "[" + same.IndexOf(row) + "]" : "");
    }
}
