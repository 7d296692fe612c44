/*
 * Drives the one shared game session through the start-up, account and session jobs in job order,
 * acting on the running UI by clicks, typing and toggles as a player would. Each test then checks
 * scene nodes by hierarchy path, values cached through PlayerCache, and client data such as
 * LoginService and ServerData. Several tests open with a GameSession step (Boot, Register,
 * ToPrelogin, LogIn, StartServer, InGame) before acting, and J04 changes the session's Password,
 * which later logins read. JobOrderer fixes the run order, so state one job leaves behind, like
 * the registered account, is what the next jobs meet.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameSession;

/// <summary>
/// J01–J10: the start, the account and the session jobs, run in job order on the one game session
/// through the player's operations, as a user would at the console.
/// </summary>
[Collection("Game")]
[TestCaseOrderer("JobOrderer", "Game.Tests")]
public class StartJobs
{
    /// <summary>
    /// The session injected for the Game collection; tests write to it, as J04 does with Password,
    /// so its state carries from job to job.
    /// </summary>
    readonly GameSession s;

    /// <summary>
    /// xUnit supplies the session through the Game collection rather than the class building its
    /// own.
    /// </summary>
    public StartJobs(GameSession session)
    {
        s = session;
    }

    [Fact]
    public void J01_HotUpdate_RetriesAfterTheHostWasDown_ThenLoadsTheGameScene()
    {
        s.Boot();

        // The boot must have met the bundle host down and shown the retry dialog before it went
        // on.
        Assert.True(s.RetryDialogShown, "retry dialog while the bundle host was down");
        // Load progress must finish at exactly 1, the full bar.
        Assert.Equal(1f, s.ProgressAtEnd);
        // The hot update must leave at least one file anywhere under the streaming assets folder,
        // subfolders included.
        Assert.NotEmpty(Directory.GetFiles(Application.streamingAssetsPath, "*", SearchOption.AllDirectories));
        Assert.True(s.SceneOneLoaded);
        // A visible login button under the cloned login page shows the game scene and its login UI
        // are up.
        Assert.True(Visible("login(Clone)/prelogin/loginBtn"));
    }

    [Fact]
    public void J02_Register_RefusesAnEmptyPassword_ThenRegisters()
    {
        s.ToPrelogin();
        Click("prelogin/regiterBtn");
        Assert.True(Visible("login(Clone)/assign"));
        Type("assign/account", Account);
        // An empty password is typed so the page's own check refuses it before any registration.
        Type("assign/pwd", "");
        Click("assign/btn");
        Assert.True(Flew("密码不符合规范"));
        // After the refusal the register page must still be open.
        Assert.True(Visible("login(Clone)/assign"));

        // The real registration runs through the session once the refusal is checked.
        s.Register();

        Assert.True(Visible("login(Clone)/prelogin"));
        // Registration returns to the prelogin page with the new account and password already
        // filled in.
        Assert.Equal(Account, InputAt("prelogin/account"));
        Assert.Equal(s.Password, InputAt("prelogin/pwd"));
    }

    [Fact]
    public void J03_LogIn_RefusesAnEmptyAccount_ThenListsAndPicksAServer()
    {
        s.Register();
        s.ToPrelogin();
        // Clearing the account makes the empty-field refusal fire on login.
        Type("prelogin/account", "");
        Click("prelogin/loginBtn");
        Assert.True(Flew("账号和密码不能为空"));

        s.LogIn();

        // The row shown on is the last-used server, the one start enters.
        var on = Children(Player.Find("serverList/serverList/Viewport/Content").transform).Where(t => t.gameObject.activeSelf && t.GetComponent<Toggle>().isOn);
        // Exactly one active row may be toggled on, and its Name text must equal the cached
        // last-selected server name.
        Assert.Equal(PlayerCache.RestoreInUnity<string>("lastSelectServerName"), Assert.Single(on).Find("Name").GetComponent<Text>().text);
        var name = TextAt("serverList/serverList/Viewport/Content/item/Name");
        Assert.False(string.IsNullOrEmpty(name));
        // Toggling the first row on must write that row's name to the cache as the last selected
        // server.
        Toggle("serverList/serverList/Viewport/Content/item", true);
        Assert.Equal(name, PlayerCache.RestoreInUnity<string>("lastSelectServerName"));
        // A successful login caches the account under userAccount.
        Assert.Equal(Account, PlayerCache.RestoreInUnity<string>("userAccount"));
    }

    [Fact]
    public void J04_ChangePassword_RefusesAnEmptyNewOne_ThenChangesIt()
    {
        s.Register();
        s.ToPrelogin();
        Click("prelogin/changePwdBtn");
        Type("pwdPage/account", Account);
        Type("pwdPage/oldInput", s.Password);
        // An empty new password is refused before any request is sent.
        Type("pwdPage/pwd", "");
        Click("pwdPage/btn");
        Assert.True(Flew("新密码不符合规则"));

        Type("pwdPage/pwd", "pw2");
        Click("pwdPage/btn");
        // The success dialog may take up to 10 to arrive, since it follows the server's reply.
        Require(() => DialogText() == "密码修改成功，请牢记密码", 10, "password changed");
        Click("window/confirmBtn");
        Assert.True(Visible("login(Clone)/prelogin"));
        // The session's password is updated so later LogIn calls use "pw2" instead of the old one.
        s.Password = "pw2";

        s.LogIn();
        Assert.True(Visible("login(Clone)/serverList"));
    }

    [Fact]
    public void J05_Bulletin_ShowsWhatTheLoginServerSent()
    {
        s.Boot();
        // The login server's bulletin text must already be in LoginService after boot.
        Assert.False(string.IsNullOrEmpty(LoginService.bulletin));

        Click("login(Clone)/bulletinBtn");
        Assert.True(Visible("login(Clone)/bulletin"));
        Assert.Equal(LoginService.bulletin, TextAt("bulletin/page/text/v/c/content"));
        // Opening the bulletin page also caches the text under "bulletin".
        Assert.Equal(LoginService.bulletin, PlayerCache.RestoreInUnity<string>("bulletin"));

        Click("bulletin/page/close");
        Assert.False(Visible("login(Clone)/bulletin"));
    }

    [Fact]
    public void J06_EnterGame_ConnectsToTheGameServerAndAsksANewAccountForARole()
    {
        s.LogIn();
        Toggle("serverList/serverList/Viewport/Content/item", true);
        Click("serverList/startBtn");

        // The login page closes once the game server connection is made.
        Require(() => !Visible("login(Clone)"), 10, "login page closed once connected");
        Assert.True(Visible("root(Clone)/loading"));
        // A new account has no role yet, so the create-role page must appear.
        Require(() => Visible("createRole(Clone)"), 10, "create-role page for a new account");
        Assert.NotNull(LogicService.GetInstance().net);
    }

    [Fact]
    public void J07_CreateRole_SetsTheRoleAndLoadsTheGame()
    {
        s.StartServer();
        Assert.True(Visible("createRole(Clone)"));
        s.InGame();

        Assert.False(Visible("createRole(Clone)"));
        // The role created by InGame carries RoleName, on ServerData and in the top bar.
        Assert.Equal(RoleName, ServerData.GetRoleData().Name);
        Assert.Contains(RoleName, TextAt("stateUI/topUI/name"));
        Assert.NotNull(ServerData.commonData);
        Assert.NotEmpty(ServerData.mailBox);
        Assert.True(Visible("BattlePage(Clone)/bottomBar"));
        Assert.NotNull(UIManager.GetUI(UIManager.UIType.RolePage));
        Assert.NotNull(UIManager.GetUI(UIManager.UIType.GamePlay));
        Assert.NotNull(UIManager.GetUI(UIManager.UIType.OptionPage));
    }

    [Fact]
    public void J08_OfflineReward_ShowsTheTimeAndAddsTheItems()
    {
        s.InGame();
        Require(() => DialogText()?.StartsWith("挂机时长") == true, 10, "offline reward window");
        // The offline-reward message must start with the stated two-hour duration.
        Assert.StartsWith("挂机时长2小时0分", DialogText());
        // Waits for exactly two active reward items in the window.
        Require(() => Children(Player.Find("window/itemList/view/con").transform).Count(t => t.gameObject.activeSelf) == 2, 5, "two reward items");
        // Gold is read before confirming so the check after can require exactly 6000 more.
        var gold = ServerData.goldCnt;

        Click("window/confirmBtn");

        Assert.Null(DialogText());
        Assert.Equal(gold + 6000, ServerData.goldCnt);
    }

    [Fact]
    public void J09_Reconnect_AfterTheGameServerDropsTheConnection()
    {
        s.InGame();
        // Open dialogs, such as the offline reward, are closed first so the disconnect dialog is
        // the one DialogText reads.
        CloseDialogs();

        // DropGame must report 1.
        Assert.Equal(1, s.Servers.DropGame());

        Require(() => DialogText() == "链接断开，是否重新链接", 10, "disconnect dialog");
        Click("window/yesBtn");
        Assert.True(Flew("重连成功"));
        Assert.Equal(RoleName, ServerData.GetRoleData().Name);
        // Reconnecting must leave the player in the game, not quit.
        Assert.False(Player.HasQuit);
    }

    [Fact]
    public void J10_Quit_AsksForConfirmationOnce_AndNoKeepsPlaying()
    {
        s.InGame();
        CloseDialogs();
        Toggle("stateUI/bottomUI/optionBtn", true);
        Click("GameSetting(Clone)/page/exit");
        Assert.Equal("传奇永在，请君三思?", DialogText());

        Click("GameSetting(Clone)/page/exit");
        // A second exit press must not stack a second confirmation dialog.
        Assert.Single(OpenDialogs());

        Click("window/noBtn");
        Assert.Null(DialogText());
        Assert.False(Player.HasQuit);
        // Switches back to the battle tab once the options page is left.
        Toggle("stateUI/bottomUI/battleBtn", true);
    }
}
