/*
 * Drives the running game through its UI against the session's servers and checks both the
 * client's state and the server's record of the role. Controls are reached by path: Toggle, Click,
 * Type and Player.Slide act, and TextAt, Visible and Flew read the result. Server replies arrive
 * asynchronously, so waits go through Require with a limit (5, or 20 for the potion). Each test
 * opens the panel it needs from the battle page the constructor leaves, and its finally block puts
 * the page and settings back so the next test in the ordered collection starts from the same
 * screen. MailRow and PickerSlot turn a live child into an indexed path that Click and TextAt
 * accept.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameSession;

/// <summary>
/// J66–J72: chat (with a second chat client), mail, general settings, auto-potion and auto-recycle,
/// through the player's operations on the one game session and the stand-in servers.
/// </summary>
[Collection("Game")]
[TestCaseOrderer("JobOrderer", "Game.Tests")]
public class ChatMailSettingsTests
{
    /// <summary>
    /// The one shared session from the "Game" collection, so the role, its mail and its settings
    /// carry over from test to test.
    /// </summary>
    readonly GameSession s;

    public ChatMailSettingsTests(GameSession session)
    {
        s = session;
        // Runs before every test: the role is put in the game, dialogs are closed and the battle
        // page is chosen, so each test starts on the same screen.
        s.InGame();
        CloseDialogs();
        Toggle("stateUI/bottomUI/battleBtn", true);
    }

    [Fact]
    public void J66_Chat_WorldWithASecondClient_Guild_History_AndTheRefusals()
    {
        // Leaves the guild first, so the guild channel's refusal can be checked later in this
        // test. Require then waits until the client no longer sees a guild name.
        s.Servers.GuildEnter(false);
        Require(() => string.IsNullOrEmpty(ServerData.GetRoleData().GuildName), 5, "no guild");
        Toggle("bottomBar/btnList/chatBtn", true);
        Toggle("chat/chatKind/sysBtn", true);
        Toggle("chat/chatKind/worldBtn", true);
        // History on connect: the world channel's lines from before the game connected.
        Assert.Contains(ChatLines(), l => l.EndsWith("沙城老板 Lv.45: 收极品装备，价格好说"));

        // The server-side role of the first seeded account; its UUID logs in the second client,
        // and its name and level make up the expected chat line.
        var other = s.Servers.World.Accounts[s.Servers.World.Seed.Accounts[0].Account].Role;
        var host = new GameObject("second chat client");
        var heard = new List<Chat.ResChat>();
        List<Chat.ResChat> history = null;
        SocketTcp second = null;
        // Once the socket connects, the callback assigns the client to the chat server under that
        // UUID and keeps the reply's history. The lambda reads `second`, so the variable is
        // declared as null before it is assigned.
        second = SocketTcp.NewInstance("127.0.0.1", s.ChatPort, host.transform, () =>
            second.SendAndListen<Chat.ReqAssignToServer, Chat.ResAssignToServer>(Chat.MsgId.AssignToServer,
                req => req.UserId = "" + other.Info.UUID, res => history = res.HistoryChat));
        // Every line the chat server relays to the second client is added to `heard`, which later
        // Require calls poll.
        second.RegistFunc(Chat.MsgId.Chat, (Chat.ResChat res) => heard.Add(res));
        try
        {
            // The history comes back asynchronously, so it is awaited before the seeded world line
            // is looked for in it.
            Require(() => history != null, 5, "second client's history");
            Assert.Contains(history, h => h.Msg == "收极品装备，价格好说");

            second.SendDataToServer(Chat.MsgId.Chat, (Chat.ReqChat req) => { req.Kind = (int)Chat.ChatType.World; req.Msg = "新人你好"; });
            // Another player's line is shown as name, " Lv.", level, ": " and then the message.
            Require(() => ChatLines().Any(l => l.EndsWith(other.Info.Name + " Lv." + other.Info.Level + ": 新人你好")), 5, "the other player's line");
            // A click on the line copies its sender's name.
            Click(PathTo(Children(Player.Find("chat/chatList/Viewport/Content").transform).Last(t => t.gameObject.activeSelf && t.GetComponent<Text>().text.EndsWith(": 新人你好"))));
            Assert.Equal(other.Info.Name, GUIUtility.systemCopyBuffer);

            // The guild channel first: any send within 31 s of a world line is refused.
            Toggle("chat/chatKind/guildBtn", true);
            // Without a guild, switching to the guild channel is refused with a floating message.
            Assert.True(Flew("您还没加入势力"));
            s.Servers.GuildEnter(true);
            Require(() => ServerData.GetRoleData().GuildName == s.Servers.World.Seed.GuildName, 5, "guild joined");
            // Moves the second client into the guild's troop, so the server also relays guild
            // lines to it.
            second.SendDataToServer(Chat.MsgId.ChangeTroop, (Chat.ReqChangeTroop req) => req.TroopId = s.Servers.World.Seed.GuildName);
            // Switching away and back enters the guild channel now that the role has a guild.
            Toggle("chat/chatKind/worldBtn", true);
            Toggle("chat/chatKind/guildBtn", true);
            Type("chat/input", "行会兄弟好");
            Click("chat/send");
            // The server relays the typed line to the second client as a Faction-kind message.
            Require(() => heard.Any(h => h.Msg == "行会兄弟好" && h.Kind == (int)Chat.ChatType.Faction), 5, "guild line relayed");
            // The guild channel lists only its own line, so the world history is not shown there.
            Require(() => ChatLines().Count == 1 && ChatLines()[0].EndsWith(": 行会兄弟好"), 5, "guild channel shown alone");

            Toggle("chat/chatKind/worldBtn", true);
            // The space is typed but the line is heard without it: "大家 好" arrives as "大家好".
            Type("chat/input", "大家 好");
            Click("chat/send");
            Require(() => heard.Any(h => h.Msg == "大家好" && h.SelfName == RoleName), 5, "the second client hears the game");
            // Waited on because the input clears only when the server echoes the line back, after
            // the click has returned.
            Require(() => InputAt("chat/input") == "", 5, "input cleared on the echo");
            Assert.Contains(ChatLines(), l => l.EndsWith(RoleName + " Lv." + ServerData.RoleLevel() + ": 大家好"));

            Type("chat/input", "再说一句");
            Click("chat/send");
            // A second send straight after the first is refused as too fast.
            Assert.True(Flew("发送的太快了，休息一会儿吧"));
            // 41 characters is one more than the 40-character limit the refusal names.
            Type("chat/input", new string('长', 41));
            Click("chat/send");
            Assert.True(Flew("最大消息长度40个字符"));
        }
        finally
        {
            // Runs even when an assertion fails: the second socket and its host object go, the
            // role leaves the guild again and the chat panel closes.
            second.CloseAll();
            Object.Destroy(host);
            s.Servers.GuildEnter(false);
            Toggle("bottomBar/btnList/chatBtn", false);
        }
    }

    /// <summary>
    /// Texts of the active rows in the chat list, in child order. Inactive rows are left out.
    /// </summary>
    static List<string> ChatLines() => Children(Player.Find("chat/chatList/Viewport/Content").transform)
        .Where(t => t.gameObject.activeSelf).Select(t => t.GetComponent<Text>().text).ToList();

    [Fact]
    public void J67_ReadMail_MarksItRead_TheDetailPageShowsIt_TakesAndDeletes()
    {
        // The attachment "999#100" is an item id and a count: 100 of item 999, which the detail
        // page names as 金币.
        s.Servers.NewMail("J67补偿", "这是补偿邮件", "999#100");
        Require(() => ServerData.mailBox.Any(m => m.Title == "J67补偿"), 5, "new mail");
        // Last picks the newest mail if several have this title.
        var mail = ServerData.mailBox.Last(m => m.Title == "J67补偿");
        Toggle("bottomBar/btnList/mailBtn", true);

        // Opening the row marks the mail as read.
        Click(MailRow("J67补偿"));
        Require(() => mail.Read, 5, "mail read");
        // RoleOnServer is the server's copy of the role, so this checks that the read flag reached
        // the server and was not only set locally.
        Assert.True(s.RoleOnServer().Mails.Single(m => m.MailId == mail.MailId).Read);
        Assert.Equal("J67补偿", TextAt("MailPage/title"));
        Assert.Equal("这是补偿邮件", TextAt("MailPage/msg"));
        Assert.Equal("金币", TextAt("MailPage/items/Viewport/Content/itemSlot(Clone)/name"));

        Click("MailPage/takeBtn");
        Require(() => mail.TakeReward, 5, "attachment taken");
        Assert.False(Visible("MailPage/takeBtn"));
        // A mail whose attachment has been taken gets a green prefix on its list title.
        Assert.StartsWith("<color=#67AD2E>已领取</color>", TextAt(MailRow("J67补偿") + "/Title"));

        Click("MailPage/deleteBtn");
        // The detail page closes and the row goes at once, before the server confirms; the Require
        // below waits for the server.
        Assert.False(Visible("MailBoxPage/MailPage"));
        Assert.Null(MailRow("J67补偿"));
        Require(() => s.RoleOnServer().Mails.All(m => m.MailId != mail.MailId), 5, "deleted on the server");
        Toggle("bottomBar/btnList/mailBtn", false);
    }

    [Fact]
    public void J68_TakeAllMailAttachments_ThenNothingLeftToTake()
    {
        // Two mails with attachments: 100 of item 999 and 10 of item 1.
        s.Servers.NewMail("J68甲", null, "999#100");
        s.Servers.NewMail("J68乙", null, "1#10");
        Require(() => ServerData.mailBox.Count(m => m.Title.StartsWith("J68")) == 2, 5, "two new mails");
        var gold = ServerData.goldCnt;
        Toggle("bottomBar/btnList/mailBtn", true);

        Click("MailBox/BottomUI/GetAll");
        // Taking all attachments also marks each mail as read.
        Require(() => ServerData.mailBox.Where(m => m.Title.StartsWith("J68")).All(m => m.TakeReward && m.Read), 5, "both taken");
        Assert.StartsWith("<color=#67AD2E>已领取</color>", TextAt(MailRow("J68甲") + "/Title"));
        Assert.StartsWith("<color=#67AD2E>已领取</color>", TextAt(MailRow("J68乙") + "/Title"));
        // At least 100 more gold, from the first mail's attachment.
        Require(() => ServerData.goldCnt >= gold + 100, 5, "gold arrived");

        Click("MailBox/BottomUI/GetAll");
        // With every attachment taken, a second take-all only raises a message.
        Assert.True(Flew("没有可以领取的附件"));
        Toggle("bottomBar/btnList/mailBtn", false);
    }

    [Fact]
    public void J69_DeleteReadMails_ThenNoneLeft()
    {
        s.Servers.NewMail("J69旧信", null, "999#10");
        Require(() => ServerData.mailBox.Any(m => m.Title == "J69旧信"), 5, "new mail");
        Toggle("bottomBar/btnList/mailBtn", true);
        // Taking the attachment also marks the mail read, and DeleteReaded only removes read mail.
        Click("MailBox/BottomUI/GetAll");
        Require(() => ServerData.mailBox.Single(m => m.Title == "J69旧信").Read, 5, "read and taken");

        Click("MailBox/BottomUI/DeleteReaded");
        // The row and the client's mail entry are gone at once; the server's copy is awaited
        // below.
        Assert.Null(MailRow("J69旧信"));
        Assert.DoesNotContain(ServerData.mailBox, m => m.Title == "J69旧信");
        Require(() => s.RoleOnServer().Mails.All(m => m.Title != "J69旧信"), 5, "deleted on the server");

        Click("MailBox/BottomUI/DeleteReaded");
        // With no read mail left, the button only raises a message.
        Assert.True(Flew("没有已读邮件"));
        Toggle("bottomBar/btnList/mailBtn", false);
    }

    /// <summary>Path of the mail list row whose title holds `title`, or null.</summary>
    static string MailRow(string title)
    {
        // All children of the list, inactive ones included, so that an index counts every row with
        // the same name.
        var rows = Children(Player.Find("MailBox/Viewport/Content").transform).ToList();
        var row = rows.FirstOrDefault(r => r.gameObject.activeSelf && r.Find("Title").GetComponent<Text>().text.Contains(title));
        // Rows can share a name, so the path ends in a bracketed index among same-named rows,
        // counted from 0. For example, the third child named X gives ".../X[2]".
        return row == null ? null : "MailBox/Viewport/Content/" + row.name + "[" + rows.Where(r => r.name == row.name).ToList().IndexOf(row) + "]";
    }

    [Fact]
    public void J70_GeneralSettings_AreKeptAcrossARestart()
    {
        Toggle("stateUI/bottomUI/optionBtn", true);
        var page = "GameSetting(Clone)/page/";
        var names = new[] { "closeDrop", "closeSkillEffect", "closeDmageText", "qualitySetting/on", "deadReborn" };
        // The starting states are kept so that each click's effect can be predicted and the
        // finally block can put them back.
        var before = names.Select(n => Player.Find(page + n).GetComponent<Toggle>().isOn).ToArray();
        var volume = AudioListener.volume;
        var prefs = Player.PlayerPrefsPath;
        try
        {
            foreach (var n in names)
            {
                // Each click flips one toggle, so every saved value should be the opposite of its
                // starting state.
                Click(page + n);
            }
            // A drag of the volume slider.
            Player.Slide(page + "closeSound/sound", 0.25f);
            // Two of the settings are also mirrored in static fields of OptionPage.
            Assert.Equal(!before[0], OptionPage.dropEffect);
            Assert.Equal(!before[4], OptionPage.deadReborn);
            Assert.Equal(0.25f, AudioListener.volume);

            // The restarted game reads its PlayerPrefs file, as InitAllData does at the start.
            var copy = Path.Combine(s.Temp, "restart", "PlayerPrefs.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            // The reads below come from a copy at a new path, which shows that the values were
            // written to the file and not only held in memory.
            File.Copy(prefs, copy, true);
            Player.PlayerPrefsPath = copy;
            // Each toggle is stored under its own key, in the same order as `names`.
            Assert.Equal(!before[0], PlayerCache.RestoreInUnity<bool>("物品掉落"));
            Assert.Equal(!before[1], PlayerCache.RestoreInUnity<bool>("skillEffect"));
            Assert.Equal(!before[2], PlayerCache.RestoreInUnity<bool>("dmgTextBtn"));
            Assert.Equal(!before[3], PlayerCache.RestoreInUnity<bool>("qualitySet"));
            Assert.Equal(!before[4], PlayerCache.RestoreInUnity<bool>("deadReborn"));
            // The volume is stored as a double, so it is read as one and then narrowed; 0.25 is
            // exact in both types.
            Assert.Equal(0.25f, (float)PlayerCache.RestoreInUnity<double>("gameVolume"));
        }
        finally
        {
            // Points back to the real prefs file before the toggles are restored, so the restored
            // values are saved there.
            Player.PlayerPrefsPath = prefs;
            for (int i = 0; i < names.Length; i++)
            {
                Toggle(page + names[i], before[i]);
            }
            Player.Find(page + "closeSound/sound").GetComponent<Slider>().value = volume;
            // Returns to the battle page the constructor expects.
            Toggle("stateUI/bottomUI/battleBtn", true);
        }
    }

    [Fact]
    public void J71_AutoPotion_SetUp_ThenDrinksBelowTheThreshold()
    {
        var world = s.Servers.World;
        // The server hands the role a 太阳水, a potion for level 40.
        s.Give("460#1");
        Require(() => ServerData.GetItemByItemId(460).Count > 0, 5, "太阳水 in the bag");
        Toggle("stateUI/bottomUI/optionBtn", true);
        var row = "DrugContent/hpRecover/";
        Click(row + "setBtn");
        Click("window/yesBtn");
        // Confirming with no item picked is refused.
        Assert.True(Flew("请先选择物品"));
        Click(PickerSlot(460));
        Click("window/yesBtn");
        // The 太阳水 is refused because of its use level.
        Assert.True(Flew("药品使用等级过高，无法上阵"));
        Click(row + "setBtn");
        // Item 451 is the potion the row then names. Its id is saved under the "血药" key and
        // appears as the sprite name in the battle page's first potion slot.
        Click(PickerSlot(451));
        Click("window/yesBtn");
        Assert.Equal("金创药(小)", TextAt(row + "Name"));
        Assert.Equal(451, PlayerCache.RestoreInUnity<int>("血药"));
        Assert.Equal("451", Player.Find("drugList/slot1/Content/itemSlot(Clone)/item").GetComponent<Image>().sprite.name);
        // Steps the rate up to 95%. The cap of 20 clicks keeps the loop from running forever if
        // the rate never reaches 95%.
        for (int i = 0; i < 20 && TextAt(row + "Rate") != "95%"; i++)
        {
            Click(row + "Rate/add");
        }
        Assert.Equal("95%", TextAt(row + "Rate"));
        // Switching the row on enables drinking below the threshold.
        Toggle("DrugContent/hpRecover", true);
        Toggle("stateUI/bottomUI/battleBtn", true);
        try
        {
            // To a map with monsters: they hurt the role below 95%.
            Toggle("bottomBar/btnList/mapBtn", true);
            Toggle("PublicArea/btnList/Viewport/Content/tab", true);
            Click("PublicArea/Viewport/Content/area");
            Click("SmallMap/page/mapContent/Viewport/Content/map");
            Require(() => TextAt("bottomBar/mapName") != "新手村", 5, "on the monsters' map");
            // The server's role is changed only while holding the world's lock, which Rule also
            // takes.
            lock (world.Lock)
            {
                // A hard hit: the next blow the server reports leaves the role at half its HP.
                s.RoleOnServer().CurHp = world.MaxHp(s.RoleOnServer()) / 2;
            }
            // The reply to the drink starts the potion's cooldown on the battle page.
            Require(() => Visible("drugList/slot1/Cd"), 20, "a potion drunk");
        }
        finally
        {
            // Switches auto-potion off and goes back to 新手村: its tab is the first tab clone, and
            // the move asks for confirmation.
            Toggle("stateUI/bottomUI/optionBtn", true);
            Toggle("DrugContent/hpRecover", false);
            Toggle("stateUI/bottomUI/battleBtn", true);
            Toggle("bottomBar/btnList/mapBtn", true);
            Toggle("PublicArea/btnList/Viewport/Content/tab(Clone)[0]", true);
            Click("PublicArea/Viewport/Content/area");
            Click("window/yesBtn");
            Require(() => TextAt("bottomBar/mapName") == "新手村", 5, "back in town");
        }
    }

    /// <summary>Path of the slot that shows item `itemId` in the open item picker.</summary>
    static string PickerSlot(int itemId)
    {
        // All picker children, inactive ones included, so that the index counts every slot with
        // the same name.
        var slots = Children(Player.Find("window/itemList/view/con").transform).ToList();
        // A slot matches when its item sprite is named after the id. First throws if the picker
        // does not show that item.
        var slot = slots.First(t => t.gameObject.activeSelf && t.Find("item").GetComponent<Image>().sprite.name == "" + itemId);
        return "window/itemList/view/con/" + slot.name + "[" + slots.Where(t => t.name == slot.name).ToList().IndexOf(slot) + "]";
    }

    [Fact]
    public void J72_AutoRecycleRules_AreSentToTheServer()
    {
        Toggle("stateUI/bottomUI/optionBtn", true);
        var normal = "RecycleSetting/normalRecycle";
        var auto = Player.Find(normal).GetComponent<Toggle>().isOn;
        // The good tier's Rate text is its minimum level, read as a number so the step up can be
        // checked.
        var level = int.Parse(TextAt("RecycleSetting/goodRecycle/Rate"));
        try
        {
            Toggle(normal, !auto);
            // Star 0 is the normal tier; changing its toggle alone sends the rule to the server.
            Require(() => Rule(0)?.Auto == !auto, 5, "normal tier sent");
            Click("RecycleSetting/goodRecycle/Rate/add");
            Assert.Equal("" + (level + 1), TextAt("RecycleSetting/goodRecycle/Rate"));
            // Star 1 is the good tier; one step of Rate raises its minimum level by 1 on the
            // server.
            Require(() => Rule(1)?.MinLevel == level + 1, 5, "good tier min level sent");
            // The server keeps four tiers, and changing two of them adds no entries.
            Assert.Equal(4, s.RoleOnServer().Info.RecycleLevels.Count);
        }
        finally
        {
            // Restores the toggle and steps the level back down by one.
            Toggle(normal, auto);
            Click("RecycleSetting/goodRecycle/Rate/dec");
            Toggle("stateUI/bottomUI/battleBtn", true);
        }
    }

    /// <summary>
    /// Reads the server's recycle rule for one tier under the world lock. It returns null when the
    /// role has no rule with that star, and callers absorb this with ?.
    /// </summary>
    LogicSer.RecycleSet Rule(int star)
    {
        lock (s.Servers.World.Lock)
        {
            return s.RoleOnServer().Info.RecycleLevels.FirstOrDefault(r => r.Star == star);
        }
    }
}
