/*
 * Drives the login screen: it restores saved credentials and volume, validates input, registers
 * accounts, changes passwords, lists servers and connects to the chosen game server. Start wires
 * the buttons on the prelogin, assign and pwdPage panels and switches between panels by toggling
 * their active state. A successful login saves the credentials and fills the server list, whose
 * toggles write the selected server's name and uid into PlayerCache. The start button reads those
 * keys back, so the selection passes between handlers through the cache rather than through
 * fields. Connecting closes the login connection, starts chat and the game connection, then hides
 * this screen and enters the game.
 */
using System;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Login : MonoBehaviour
{
	void Start()
	{
       UIManager.SetUI(gameObject, UIManager.UIType.Login, false);
        // Volume defaults to 1 when no saved value exists.
        AudioListener.volume = PlayerCache.HasKey("gameVolume") ? PlayerCache.RestoreInUnity<float>("gameVolume") : 1;
        var page = transform.Find("prelogin");
        var assign = transform.Find("assign");
        var accountInputField=Utils.Find<InputField>(page, "account");
        var pwdInputField=Utils.Find<InputField>(page, "pwd");
        // Prefills the fields with the credentials saved by the last successful login response.
        accountInputField.text = PlayerCache.RestoreInUnity<string>("userAccount");
        pwdInputField.text = PlayerCache.RestoreInUnity<string>("userPwd");
        var loginBtn = page.Find("loginBtn");
        var clickLogin = transform.Find("clickLogin");
        loginBtn.Btn(() =>
        {
            string account = accountInputField.text;
            string pwd = pwdInputField.text;

            // Login limits: neither field empty, account at most 20 characters, password at most
            // 30. A 21-character account, for example, is rejected before any request is sent.
            if (account == "" || pwd == "")
            {
                ExtentOfTips.Fly("账号和密码不能为空");
                return;
            }

            if (account.Length > 20)
            {
                ExtentOfTips.Fly("账号不符合规范");
                return;
            }
            
            if (pwd.Length > 30)
            {
                ExtentOfTips.Fly("密码不符合规范");
                return;
            }

            loginSer(account, pwd);
        });

        //打开注册账户UI
        page.Find("regiterBtn").Btn(() =>
            {
                page.gameObject.SetActive(false);
                assign.gameObject.SetActive(true);
            }
        );


        //注册页面 返回
        assign.Find("backBtn").Btn(() =>
        {
            page.gameObject.SetActive(true);
            assign.gameObject.SetActive(false);
        });


        InputField assign_account = assign.Find("account").GetComponent<InputField>();
        InputField assign_pwd = assign.Find("pwd").GetComponent<InputField>();


        assign.Find("btn").Btn(() =>
        {
            string pwd1 = assign_pwd.text;
            string accountStr = assign_account.text;

            if (pwd1.Length > 30 || string.IsNullOrEmpty(pwd1))
            {
                ExtentOfTips.Fly("密码不符合规范");
                return;
            }

            // Registration also rejects accounts that contain an ASCII space or a full-width
            // space.
            if (accountStr.Length > 20 || string.IsNullOrEmpty(accountStr) || accountStr.Contains(" ") ||
                accountStr.Contains("　"))
            {
                ExtentOfTips.Fly("账号不符合规范");
                return;
            }

            // On success, confirming the alert clears the registration form and copies the new
            // credentials into the login fields, ready for login.
            LoginService.GetInstance().CreateAccount(accountStr, pwd1, obj =>
            {
                ExtentOfTips.Alert("注册完成", () =>
                {
                    assign_pwd.text = "";
                    assign_account.text = "";
                    accountInputField.text = accountStr;
                    pwdInputField.text = pwd1;
                    page.gameObject.SetActive(true);
                    assign.gameObject.SetActive(false);
                });
            });
        });
        
        bulletin();
        changePwdPage();
	}

    public void serverBackToLogin()
    {
        Transform page = transform.Find("prelogin");
        Transform serverList = transform.Find("serverList");
        serverList.gameObject.SetActive(false);
        page.gameObject.SetActive(true);
    }

    void loginSer(string accountStr, string pwdStr)
    {
        // Binds the server list's back and start buttons, then sends the login; the credentials
        // are saved only inside the response callback.
        LoginService service = LoginService.GetInstance();
        
        Transform page = transform.Find("prelogin");
        Transform serverList = transform.Find("serverList");
        serverList.Find("backBtn").Btn(serverBackToLogin);
        service.LoginToServer(accountStr,pwdStr,(LoginSer.ResLoginToSer res)=>
        {
            PlayerCache.StoreInUnity("userPwd", pwdStr);
            PlayerCache.StoreInUnity("userAccount", accountStr);
            ServerListCallBack(res.ServerList);
        });


        serverList.Find("startBtn").Btn(() =>
        {
            // Reads the selection stored by ServerListCallBack or by a toggle; an empty name means
            // no server was selected.
            string name = PlayerCache.RestoreInUnity<string>("lastSelectServerName");
            string uid = PlayerCache.RestoreInUnity<string>("lastSelectServerUid");
            if(string.IsNullOrEmpty(name))
            {
                ExtentOfTips.Fly("未选择服务器");
                return;
            }
            service.SwitchToServer(uid,(LoginSer.ResChooseGameSer data)=>
            {         
                //这里关闭login的网络操作
                service.CloseNet();

                ChatService.InitSer(data.ChatAddr, data.ChatPort);
                var node = TipsManager.GetInstance().Loading("正在链接", 5);
                // The loading mask is ended and this screen hidden only when the game connection's
                // callback runs.
                LogicService.GetInstance().StartNet(data.Addr,data.Port, data.Token, () =>
                {
                    node.EndMask();
                    gameObject.SetActive(false);
                    UIManager.GetInstance().EnterGame();
                });
            });
        });
    }

    void ServerListCallBack(System.Collections.Generic.List<LoginSer.ServerInfo> list)
    {
        // Rows are ordered by descending Index and reuse existing children through the running
        // index returned by ReloadViewListWithOldChild.
        Transform page = transform.Find("prelogin");
        Transform serverList = transform.Find("serverList");
        page.gameObject.SetActive(false);
        serverList.gameObject.SetActive(true);
        Transform view = serverList.Find("serverList/Viewport/Content");
        Transform lastNode = null;
        int index = 0;
        view.CloseAllChild();
        foreach (var ser in list.OrderByDescending(c=>c.Index) )
        {
            index=view.ReloadViewListWithOldChild(index, (infoBtn) =>
            {
                Toggle toggle = infoBtn.GetComponent<Toggle>();
                ServerInfo infoUI = infoBtn.GetComponent<ServerInfo>();

                // The server flagged Last is preselected and written to the cache, so pressing
                // start without touching a toggle connects to it.
                if (ser.Last)
                {
                    lastNode = infoBtn;
                    toggle.isOn = true;
                    PlayerCache.StoreInUnity("lastSelectServerName", ser.Name);
                    PlayerCache.StoreInUnity("lastSelectServerUid", ser.Uid);
                }

                infoUI.Show(ser.Name, ser.State);

                // Reused rows keep listeners from earlier fills; clearing them first leaves
                // exactly one listener per row.
                toggle.onValueChanged.RemoveAllListeners();
                toggle.onValueChanged.AddListener((isOn) =>
                {
                    // Only a toggle turning on records a selection; the paired turn-off is
                    // ignored.
                    if (isOn == false)
                    {
                        return;
                    }

                    PlayerCache.StoreInUnity("lastSelectServerName", ser.Name);
                    PlayerCache.StoreInUnity("lastSelectServerUid", ser.Uid);
                });
            });
            
        }
        // 复制出的行会带着上一行的开启状态，填完后再打开上次登录的服务器
        if (lastNode != null)
        {
            lastNode.GetComponent<Toggle>().isOn = true;
        }
        // Moves the last-used server's row to the top of the list.
        lastNode?.SetAsFirstSibling();
    }


    //改密码
    void changePwdPage()
    {
        // The old password may be empty and only its length is checked, while the new one must be
        // 1 to 30 characters.
        Transform preLogin = transform.Find("prelogin");
        Transform pwdPage = transform.Find("pwdPage");
        preLogin.Find("changePwdBtn").Btn(() =>
        {
            preLogin.gameObject.SetActive(false);
            pwdPage.gameObject.SetActive(true);
        });
        Action backAction = () =>
        {
            preLogin.gameObject.SetActive(true);
            pwdPage.gameObject.SetActive(false);
        };
        pwdPage.Find("backBtn").Btn(backAction);
        pwdPage.Find("btn").Btn(() =>
        {
            var account = Utils.Find<InputField>(pwdPage, "account").text;
            string oldPwd = Utils.Find<InputField>(pwdPage, "oldInput").text;
            if (string.IsNullOrEmpty(account))
            {
                ExtentOfTips.Fly("账号名不能为空");
                return;
            }
            if (account.Length > 20)
            {
                ExtentOfTips.Fly("账号名不符合规则");
                return;
            }
         
            if (oldPwd.Length > 30)
            {
                ExtentOfTips.Fly("老密码长度不符合规则");
                return;
            }
            string nPwd = Utils.Find<InputField>(pwdPage, "pwd").text;
            if (string.IsNullOrEmpty(nPwd) || nPwd.Length > 30)
            {
                ExtentOfTips.Fly("新密码不符合规则");
                return;
            }

            // Sent over the login connection; on response, confirming the alert returns to the
            // prelogin panel.
            LoginService.GetInstance().net.SendAndListen<LoginSer.ReqChangePwd, LoginSer.ResChangePwd>(
                LoginSer.MsgId.ChangePwd,
                req =>
                {
                    req.Account = account;
                    req.OldPwd = oldPwd;
                    req.NewPwd = nPwd;
                },
                res =>
                {
                    ExtentOfTips.Alert("密码修改成功，请牢记密码", () =>
                    {
                        backAction();
                    },false);
                }, true);
        });
    }

    private void bulletin()
    {
        var serverLists=transform.Find("serverList");
        // The stored bulletin is read once here, so every BulletinChange event compares the new
        // LoginService.bulletin against the value present when Start ran.
        string last =PlayerCache.RestoreInUnity<string>("bulletin");
        Transform bulletinBtn = transform.Find("bulletinBtn");
        EventManager.Add(EventManager.EType.BulletinChange, () =>
        {
            var page = transform.Find("bulletin");
            var content = Utils.Find<Text>(transform, "bulletin/page/text/v/c/content");
            content.text = LoginService.bulletin;
            page.Find("page/close").Btn(() =>
            {
                page.gameObject.SetActive(false);
            });
            
            // A changed bulletin lights the red dot and is stored as seen; the dot clears when the
            // button opens the panel.
            if (last!=LoginService.bulletin)
            {
                bulletinBtn.SetOnRedDot();
                PlayerCache.StoreInUnity("bulletin",LoginService.bulletin);
            }
        });
        bulletinBtn.Btn(() =>
        {
            bulletinBtn.SetRedDotOff();
            var page = transform.Find("bulletin");
            page.gameObject.SetActive(true);
        });
        
        
    }
}
