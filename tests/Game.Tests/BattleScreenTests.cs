using System.Collections.Generic;
using System.Linq;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;
using static GameSession;

/// <summary>Job order, but J15 (it raises the role to level 20) last, after J19 saw the public area locked.</summary>
public class BattleScreenOrder : ITestCaseOrderer
{
    public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
    {
        // OrderBy on the bool puts false before true, so J15 sorts after every other test; ThenBy
        // with ordinal comparison keeps the rest in name order, giving J11, J12, J13, J14, J16 …
        // J24, then J15.
        return testCases.OrderBy(t => t.TestMethod.Method.Name.StartsWith("J15")).ThenBy(t => t.TestMethod.Method.Name, System.StringComparer.Ordinal);
    }
}

/// <summary>
/// J11–J24: the main battle screen and the server's pushes, through the player's operations and the
/// stand-in server's console operations, on the one game session.
/// </summary>
[Collection("Game")]
[TestCaseOrderer("BattleScreenOrder", "Game.Tests")]
public class BattleScreenTests
{
    readonly GameSession s;

    public BattleScreenTests(GameSession session)
    {
        s = session;
        // xUnit makes a new instance for each test, so this runs before every test, and a test
        // that ends on another tab or with a dialog open doesn't pass that on to the next.
        s.InGame();
        ToBattle();
    }

    [Fact]
    public void J11_AutoBattle_SpawnsRolesHitsKillsAndDrops()
    {
        EnterMap("新手图", "新手村外");
        var data = ServerData.GetRoleData();
        // Snapshot taken before the fight, so the later checks see only what this battle added.
        long gold = ServerData.goldCnt, exp = data.CurExp, level = data.Level;
        // Message count now; the exp check below skips these older lines.
        int lines = ChatPage.SystemMsgCollection.Count;

        // The role's own name label and either of the two monster names must appear on the map.
        Require(() => RoleNamed(data.Name) != null && (RoleNamed("鸡") ?? RoleNamed("鹿")) != null, 10, "own role and monsters");
        Require(() => Children(Player.Find("BattlePage(Clone)/map").transform).Any(t => t.name.StartsWith("battle_hit") && t.GetComponent<Text>().text.StartsWith("-")), 10, "damage text");
        Require(() => ChatPage.SystemMsgCollection.Skip(lines).Any(l => l.Contains("获得经验")), 30, "a kill's exp");
        Require(() => ServerData.goldCnt > gold, 30, "gold dropped into the bag");
        // A kill may also level the role up, so either a changed CurExp or a higher Level counts
        // as exp gained.
        Assert.True(data.CurExp != exp || data.Level > level);
        // The drop log also gets an entry under the exp id; J14 reuses this log when it is not
        // empty.
        Assert.True(BattleInstance.dropItemMap.ContainsKey(ServerData.gameExpId));
        ToTown();
    }

    [Fact]
    public void J12_MainTask_HandsInMetTasks_AndAlertsTheUnmetOne()
    {
        s.LevelTo(5, pushMainTask: true);
        CloseDialogs();
        var data = ServerData.GetRoleData();
        int handedIn = 0;
        // Hands in tasks only while every listed main task is met; handedIn caps this at 10
        // rounds, so a task that never advances can't loop forever.
        while (data.MainlineTask.Count > 0 && data.MainlineTask.All(t => t.Count >= t.Need) && handedIn < 10)
        {
            var cnf = data.MainlineTask[0].CnfId;
            Assert.Contains("任务已完成", TextAt("TaskNode/mainTask/Text"));
            Click("BattlePage(Clone)/TaskNode");
            // A hand-in counts as done once the list is empty or its first task has a different
            // CnfId.
            Require(() => data.MainlineTask.Count == 0 || data.MainlineTask[0].CnfId != cnf, 5, "the next task");
            CloseDialogs();
            handedIn++;
        }
        Assert.True(handedIn > 0);
        // After the loop, the first task is the unmet one the rest of the test checks; an empty
        // list here would throw on the index.
        var task = data.MainlineTask[0].CnfId.GetConfigById<MainLineTask>();
        Assert.Equal(task.NeeTitle, TextAt("TaskNode/mainTask"));
        // The unmet task's line contains red markup, where a met one shows the completed text.
        Assert.Contains("red", TextAt("TaskNode/mainTask/Text"));
        Click("BattlePage(Clone)/TaskNode");
        Assert.Equal(task.Info, DialogText());
        CloseDialogs();
    }

    [Fact]
    public void J13_QuickPotion_AsksForAPotion_ThenDrinksTheChosenOne()
    {
        // The second quick slot asks for a potion only while mpItemId is 0; in a session where it
        // is already set, this check is skipped.
        if (OptionPage.mpItemId == 0)
        {
            Click("drugList/slot2");
            Assert.True(Flew("请在设置中设置药品"));
        }
        Click("bottomUI/optionBtn");
        Click("DrugContent/hpRecover/setBtn");
        // Picks the list row whose name text matches, through Row and PathTo.
        Click(PathTo(Row("window/itemList/view/con", "name", "金创药(小)")));
        Click("window/yesBtn");
        Assert.Equal("金创药(小)", TextAt("DrugContent/hpRecover/Name"));
        // ToBattle leaves the settings page for the battle tab, where the quick slots are.
        ToBattle();
        // Summed over all bag stacks of item 451, so drinking one must lower the total by exactly
        // one.
        long count = ServerData.GetItemByItemId(451).Sum(i => i.Count);
        Click("drugList/slot1");
        Require(() => Visible("drugList/slot1/Cd"), 5, "potion cooldown");
        Require(() => ServerData.GetItemByItemId(451).Sum(i => i.Count) == count - 1, 5, "one potion drunk");
    }

    [Fact]
    public void J14_DropLog_ListsTheDrops()
    {
        // Reuses drops already logged, such as J11's; only an empty log makes the test fight for
        // one.
        if (BattleInstance.dropItemMap.Count == 0)
        {
            EnterMap("新手图", "新手村外");
            Require(() => BattleInstance.dropItemMap.Count > 0, 30, "a drop");
            ToTown();
        }
        Click("bottomBar/TipsBtn");
        // Only active rows count, so rows left inactive in the list are not mistaken for drops.
        var slots = Children(Player.Find("Tips/page/dropItem/Viewport/Content").transform).Where(t => t.gameObject.activeSelf).ToList();
        // One row per drop: for example, two lists in dropItemMap with 3 and 2 entries must show 5
        // active rows.
        Assert.Equal(BattleInstance.dropItemMap.Values.Sum(l => l.Count), slots.Count);
        Assert.Contains(slots, t => t.Find("name").GetComponent<Text>().text == "经验");
        // Clicking the background closes the Tips panel.
        Click("Tips/bg");
        Assert.False(Visible("BattlePage(Clone)/Tips"));
    }

    [Fact]
    public void J15_PkMap_SelectsAnotherPlayerAsTarget()
    {
        s.LevelTo(20, pushMainTask: true);
        CloseDialogs();
        OpenMapTab("公共区域");
        Click(PathTo(Row("PublicArea/Viewport/Content", "TitleBg/Text", "矿洞")));
        Click(PathTo(Row("mapContent/Viewport/Content", "Name", "尸王殿")));
        Require(() => TextAt("bottomBar/mapName") == "尸王殿", 5, "on the PK map");
        // The role added by Rival must show up under its name label before it can be clicked.
        s.Servers.Rival("沙城老板");
        Require(() => RoleNamed("沙城老板") != null, 5, "the other player");
        var rival = RoleNamed("沙城老板");
        // Clicking another player on this map asks for a forced attack before targeting.
        Click(PathTo(rival.transform));
        Assert.Equal("确定强制攻击 沙城老板 吗？", DialogText());
        Click("window/yesBtn");
        // Targeting shows on the client as the select sprite on the rival's role child, and on the
        // server as SelectTarget equal to the rival's uid.
        Require(() => rival.transform.Find("role").GetComponent<Image>().sprite?.name == "common_p/select", 5, "target marked");
        Assert.Equal(rival.RoleUid(), s.RoleOnServer().SelectTarget);
        ToTown();
    }

    [Fact]
    public void J16_Death_SendsToTheResurrectionMap_OrRevivesWithACoin()
    {
        Click("bottomUI/optionBtn");
        // The setting's current value is saved and restored at the end, since later tests share
        // it.
        var reborn = Player.Find("GameSetting(Clone)/page/deadReborn").GetComponent<Toggle>();
        bool was = reborn.isOn;
        // With revive off, death moves the role to the town map.
        Toggle("GameSetting(Clone)/page/deadReborn", false);
        EnterMap("新手图", "新手村外");
        s.Servers.Die();
        Assert.True(Flew("你已死亡!"));
        Require(() => TextAt("bottomBar/mapName") == "新手村", 5, "resurrection map");

        Click("bottomUI/optionBtn");
        Toggle("GameSetting(Clone)/page/deadReborn", true);
        EnterMap("新手图", "新手村外");
        // Coins are counted by the Resurrection item id from the global config before dying, so
        // exactly one used can be checked.
        long coins = ServerData.GetItemByItemId(ConfigManager.GetGlobalData().Resurrection).Sum(i => i.Count);
        // Die is sent only once the role's own name label is on the new map.
        Require(() => RoleNamed(ServerData.GetRoleData().Name) != null, 5, "own role on the map");
        s.Servers.Die();
        Require(() => TextAt("BattlePage(Clone)/progressBar/Text")?.Contains("使用复活币") == true, 5, "revive countdown");
        // Revived means the countdown bar is hidden again and the role is back, still on the same
        // map rather than in town.
        Require(() => !Visible("BattlePage(Clone)/progressBar") && RoleNamed(ServerData.GetRoleData().Name) != null, 10, "revived");
        Assert.Equal("新手村外", TextAt("bottomBar/mapName"));
        Require(() => ServerData.GetItemByItemId(ConfigManager.GetGlobalData().Resurrection).Sum(i => i.Count) == coins - 1, 5, "a coin used");

        Click("bottomUI/optionBtn");
        Toggle("GameSetting(Clone)/page/deadReborn", was);
        ToTown();
    }

    [Fact]
    public void J17_MapPage_ListsNoRegionBeyondTheRole_ThenChangesMaps()
    {
        OpenMapTab("单人区域");
        // 魔龙 needs level 48.
        Assert.True(ServerData.RoleLevel() < 48);
        // The region list stops at the role's level: 新手图 is listed and 魔龙 is not.
        Assert.NotNull(Row("PublicArea/Viewport/Content", "TitleBg/Text", "新手图"));
        Assert.Null(Row("PublicArea/Viewport/Content", "TitleBg/Text", "魔龙"));

        EnterMap("新手图", "新手村北");
        Assert.Equal(2, BattleInstance.GetInstance().CurMap().Id);
        // Entering a map closes the map page and turns the map toggle off.
        Assert.False(Visible("BattlePage(Clone)/GameMapPage"));
        Assert.False(Player.Find("btnList/mapBtn").GetComponent<Toggle>().isOn);

        OpenMapTab("主城区域");
        Click(PathTo(Row("PublicArea/Viewport/Content", "TitleBg/Text", "新手村")));
        // Going to town asks for confirmation; 188 is the same id ToTown checks for.
        Assert.Equal("是否进入该区域", DialogText());
        Click("window/yesBtn");
        Require(() => TextAt("bottomBar/mapName") == "新手村", 5, "in town");
        Assert.Equal(188, ServerData.CurMap());
    }

    [Fact]
    public void J18_TownNpcs_OpenTheirPages()
    {
        ToTown();
        // Indexed by an NPC's Function: 0 maps to an empty name, and a Function past the array's
        // end would throw IndexOutOfRangeException.
        var pages = new[] { "", "storagePage", "shopSystem", "equipRefine", "equipSlotPage", "equipLook", "diamondPage", "fashionPage" };
        foreach (var npc in ConfigManager.GetConfigList<CityNpc>().Where(n => n.CityType == 17))
        {
            Require(() => RoleNamed(npc.NpcName) != null, 5, npc.NpcName);
            Click(PathTo(RoleNamed(npc.NpcName).transform));
            // The NPC's page opens as a clone under SecondPage, and clicking bgMask closes the
            // whole SecondPage.
            Assert.True(Visible("SecondPage/pageContent/" + pages[npc.Function] + "(Clone)"), npc.NpcName);
            Click("SecondPage/bgMask");
            Assert.False(Visible("root(Clone)/SecondPage"));
        }
    }

    [Fact]
    public void J19_BottomNavigation_AndTheLockedPublicArea()
    {
        Click("bottomUI/roleBtn");
        Assert.True(Visible("uiGroup/RolePage(Clone)"));
        // Opening the role page mutes the battle and moves the battle page off the origin; the
        // battle button below undoes both.
        Assert.True(BattleInstance.GetInstance().mute);
        Assert.NotEqual(Vector3.zero, Player.Find("uiGroup/BattlePage(Clone)").transform.localPosition);
        Click("bottomUI/funcBtn");
        Assert.True(Visible("uiGroup/GamePlay(Clone)"));
        // An open system's entry carries no lock mark, though it was cloned from a locked one.
        Assert.False(Visible(PathTo(Row("GamePlay(Clone)/pageBg/btnGroup/Viewport/Content", "Name/Text", "签到奖励")) + "/locked Mark of parent"));
        // Opening the function page hides the role page.
        Assert.False(Visible("uiGroup/RolePage(Clone)"));
        Click("bottomUI/optionBtn");
        Assert.True(Visible("uiGroup/GameSetting(Clone)"));
        Click("bottomUI/forceBtn");
        Assert.True(Flew("敬请期待"));
        Click("bottomUI/battleBtn");
        Assert.False(BattleInstance.GetInstance().mute);
        Assert.Equal(Vector3.zero, Player.Find("uiGroup/BattlePage(Clone)").transform.localPosition);
        Assert.False(Visible("uiGroup/GameSetting(Clone)"));

        // The locked check runs only while the role is below level 7; once leveled in the shared
        // session, the test goes straight to the unlocked list.
        if (ServerData.RoleLevel() < 7)
        {
            OpenMapTab("公共区域");
            Assert.True(Flew("等级7解锁公共区域"));
            s.LevelTo(7, pushMainTask: true);
            // The unlock alert may be any of the open dialogs, so the message text of each one is
            // checked.
            Require(() => OpenDialogs().Any(d => d.Find("window/msgWin/port/Content/msg").GetComponent<Text>().text.StartsWith("公共区域已解锁")), 5, "unlock alert");
            CloseDialogs();
        }
        OpenMapTab("公共区域");
        Assert.NotNull(Row("PublicArea/Viewport/Content", "TitleBg/Text", "新手区域"));
        ToBattle();
    }

    [Fact]
    public void J20_Captcha_AnsweredByClickingTheImage()
    {
        s.Servers.CheckAlive();
        Require(() => Visible("root(Clone)/question"), 5, "captcha page");
        Assert.EndsWith("请点击图片中的鸡", TextAt("question/msg"));
        // The right answer is the image child whose sprite name is 1.
        var answer = Children(Player.Find("question/image").transform).First(t => t.GetComponent<Image>().sprite.name == "1");
        Click(PathTo(answer));
        Assert.True(Flew("验证成功"));
        Assert.False(Visible("root(Clone)/question"));
    }

    [Fact]
    public void J21_RedEnvelopes_SmallTakenAutomatically_LargeByClicking()
    {
        long diamonds = ServerData.diamondCnt;
        // A small envelope is taken with no click and only raises diamonds; a large one shows a
        // red card that must be clicked.
        s.Servers.HongBao(false);
        Assert.True(Flew("自动领取小额红包  沙城老板"));
        Require(() => ServerData.diamondCnt > diamonds, 5, "small envelope's diamonds");

        s.Servers.HongBao(true);
        Require(() => Visible("hongbaopool/redCard(Clone)"), 5, "red card");
        Assert.Equal("沙城老板的20个红包\n大佬说:恭喜发财，大吉大利", TextAt("redCard(Clone)/info/Viewport/Content/info"));
        Click("hongbaopool/redCard(Clone)");
        Require(() => DialogText() == "领取红包获得下列物品", 5, "envelope items");
        // Claiming the envelope removes its card.
        Assert.False(Visible("hongbaopool/redCard(Clone)"));
        CloseDialogs();
    }

    [Fact]
    public void J22_Broadcast_ShowsTheLine()
    {
        s.Servers.LineNotice("全服公告：今晚八点攻城");
        Require(() => TextAt("stateUI/broadcast/Message") == "全服公告：今晚八点攻城", 5, "banner");
    }

    [Fact]
    public void J23_PassivePushes_UpdateStateAndScreen()
    {
        ToTown();
        var data = ServerData.GetRoleData();
        s.Servers.PkPoint(12);
        Require(() => TextAt("topUI/pkPoint")?.StartsWith("PK值:12") == true, 5, "pk points");
        s.Servers.RecycleRate(150);
        Require(() => data.Package.RecycleRate == 150, 5, "recycle rate");

        long gold = ServerData.goldCnt;
        s.Servers.BeingKilled();
        Require(() => DialogText() == "被沙城老板击杀 丢失道具", 5, "killed window");
        // Being killed only has to lower gold; the killer push must add exactly 5000, so gold is
        // read again after the first dialog.
        Assert.True(ServerData.goldCnt < gold);
        CloseDialogs();
        gold = ServerData.goldCnt;
        s.Servers.KilledPerson();
        Require(() => DialogText() == "击杀路人甲斩获战果", 5, "killer window");
        Assert.Equal(gold + 5000, ServerData.goldCnt);
        CloseDialogs();

        int mails = ServerData.mailBox.Count;
        s.Servers.NewMail("战报");
        // Both the mailbox and the mail button's red dot must update.
        Require(() => ServerData.mailBox.Count == mails + 1 && Visible("btnList/mailBtn/red dot of this parent"), 5, "new mail");

        // Both fields are cleared first, so the check below passes only if the zero-time push sets
        // them again (3 and true).
        data.VideoTimes.ExpRateVideoTimes = 0;
        ServerData.commonData.YaoTaCanReset = false;
        s.Servers.ZeroTime();
        Require(() => data.VideoTimes.ExpRateVideoTimes == 3 && ServerData.commonData.YaoTaCanReset, 5, "zero-time reset");

        s.Servers.GuildEnter(true);
        Assert.True(Flew("你已经通过行会  龙城霸业  的审核"));
        Assert.Equal("龙城霸业", data.GuildName);
        s.Servers.GuildRequest();
        Assert.True(Flew("新的成员申请"));
        s.Servers.GuildEnter(false);
        Assert.True(Flew("你被会长请离行会，另谋高就吧"));

        long diamonds = ServerData.diamondCnt;
        // A paid recharge: no stand-in sells anything, so the test plays the payment's server side.
        lock (s.Servers.World.Lock)
        {
            var items = s.Servers.World.Give(s.RoleOnServer(), s.Servers.World.ParseItems(new[] { "1#6480" }));
            s.RoleOnServer().Conn.Send(LogicSer.MsgId.ChargeNotify, new LogicSer.ChargeNotify { Item = items, Count = 1 });
        }
        Require(() => DialogText() == "购买成功", 5, "charge window");
        Assert.Equal(diamonds + 6480, ServerData.diamondCnt);
        CloseDialogs();

        s.LevelTo(ServerData.RoleLevel() + 1, pushMainTask: true);
        // The level push counts as seen when the client's Hp matches the server role's Hp.
        Require(() => data.RoleAttribute.Hp == s.RoleOnServer().Info.RoleAttribute.Hp, 5, "attributes pushed");
    }

    [Fact]
    public void J24_Rename_RefusesALongName_ThenRenames()
    {
        var old = ServerData.GetRoleData().Name;
        Click("topUI/name");
        Assert.Equal("请输入新名字\n需1000元宝", DialogText());
        Type("window/input", "六个字的名字");
        // The six-character name is refused and the window stays open, so the shorter name can be
        // typed into the same input.
        Click("window/yesBtn");
        Assert.True(Flew("名字过长"));
        Type("window/input", "新名号");
        Click("window/yesBtn");
        // The name label shows the name followed by two spaces and more text, so it is checked by
        // prefix.
        Require(() => TextAt("topUI/name")?.StartsWith("新名号  ") == true, 5, "new name");
        Assert.Equal("新名号", s.RoleOnServer().Info.Name);

        Click("topUI/name");
        // Renaming back restores the old name for the rest of the shared session.
        Type("window/input", old);
        Click("window/yesBtn");
        Require(() => ServerData.GetRoleData().Name == old, 5, "name back");
    }

    // ---- helpers ----

    static void ToBattle()
    {
        CloseDialogs();
        // A secondary page left open is closed through its background mask.
        if (Visible("root(Clone)/SecondPage"))
        {
            Click("SecondPage/bgMask");
        }
        // The battle tab is clicked only when it isn't already on.
        if (!Player.Find("bottomUI/battleBtn").GetComponent<Toggle>().isOn)
        {
            Click("bottomUI/battleBtn");
        }
        Toggle("btnList/mapBtn", false);
    }

    static void OpenMapTab(string tab)
    {
        ToBattle();
        Toggle("btnList/mapBtn", true);
        var path = PathTo(Row("PublicArea/btnList/Viewport/Content", "Text", tab));
        // Setting the tab off and then on means a tab that was already on still sees a change
        // (stub Toggle.Set skips callbacks when the value is unchanged), so its value-changed
        // handlers run.
        Toggle(path, false);
        Toggle(path, true);
    }

    static void EnterMap(string region, string map)
    {
        // If the client is already on that map by name, this returns at once, without ToBattle,
        // and leaves the screen as it is.
        if (BattleInstance.GetInstance().CurMap().Name == map)
        {
            return;
        }
        OpenMapTab("单人区域");
        Click(PathTo(Row("PublicArea/Viewport/Content", "TitleBg/Text", region)));
        Click(PathTo(Row("mapContent/Viewport/Content", "Name", map)));
        // Entering counts as done only when the bar shows the map name and the map page has
        // closed.
        Require(() => TextAt("bottomBar/mapName") == map && !Visible("BattlePage(Clone)/GameMapPage"), 5, "entered " + map);
    }

    static void ToTown()
    {
        // The trip is skipped only when both the server's and the client's map are 188; then only
        // ToBattle runs.
        if (ServerData.CurMap() == 188 && BattleInstance.GetInstance().CurMap().Id == 188)
        {
            ToBattle();
            return;
        }
        OpenMapTab("主城区域");
        Click(PathTo(Row("PublicArea/Viewport/Content", "TitleBg/Text", "新手村")));
        // Confirms the dialog that the town row opens.
        Click("window/yesBtn");
        Require(() => BattleInstance.GetInstance().CurMap().Id == 188, 5, "back in town");
    }

    static BattleRole RoleNamed(string name)
    {
        // Returns the first active role whose roleName label equals name, or null; the Require
        // calls treat null as not present yet.
        return BattleInstance.GetInstance().RoleMap.Values.FirstOrDefault(r => r.gameObject.activeInHierarchy && r.transform.Find("roleName").GetComponent<Text>().text == name);
    }

    static Transform Row(string list, string textPath, string text)
    {
        // The null-conditional chain skips rows without that child or Text, and inactive rows are
        // ignored; null comes back when none matches, which J17 uses to assert that a region is
        // absent.
        return Children(Player.Find(list).transform).FirstOrDefault(t => t.gameObject.activeSelf && t.Find(textPath)?.GetComponent<Text>()?.text == text);
    }
}
