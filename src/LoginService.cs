/*
 * Keeps one TCP connection to the login server and sends every request through WhenConnected. If
 * the service is online, WhenConnected runs the request at once; otherwise it queues it in
 * waitConnect and starts at most one connect attempt. The first attempt creates the SocketTcp, and
 * later attempts call Reconnect on that same object. Connected clears the pending flag, marks the
 * service online and runs the queue in order. CloseNet marks the service offline so the next
 * request reconnects, and ConnectToLogin chains login, server choice and close to get a new token
 * from cached credentials.
 */
using LoginSer;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 登录服务器：注册、账号登录拿服务器列表、选服拿游戏服地址和 token、公告。
/// 启动时连上登录服并取公告；选服后关掉连接，之后需要时（游戏服重连换 token）再连。
/// </summary>
public class LoginService : MonoBehaviour
{
    /* 登录服务器地址 */
    public string loginAddr = "127.0.0.1";
    public int loginPort = 9001;

    public SocketTcp net;
    /* 公告 */
    public static string bulletin;

    /* 实例 */
    static LoginService instance;
    bool online;
    bool connecting;
    List<Action> waitConnect = new List<Action>();

    void Awake()
    {
        instance = this;
    }

    public static LoginService GetInstance()
    {
        return instance;
    }

    void Start()
    {
        WhenConnected(transform, () =>
        {
            net.SendAndListen<ReqBulletin, ResBulletin>(MsgId.Bulletin, res =>
            {
                bulletin = res.Msg;
                EventManager.Invoke(EventManager.EType.BulletinChange);
            });
        });
    }

    /* 连上登录服后执行 call，没连就先连 */
    void WhenConnected(Transform trans, Action call)
    {
        if (online)
        {
            call();
            return;
        }
        // The call is queued before the connecting check, so a caller that arrives while a connect
        // is pending still runs once Connected fires.
        waitConnect.Add(call);
        if (connecting)
        {
            return;
        }
        connecting = true;
        if (net == null)
        {
            net = SocketTcp.NewInstance(loginAddr, loginPort, trans, Connected);
            Extend.RegisterErrorMsg(net, Connected);
        }
        else
        {
            try
            {
                net.Reconnect(Connected);
            }
            catch (Exception ex)
            {
                // If Reconnect throws, every queued callback is dropped without running, and
                // resetting connecting lets the next request start a new attempt.
                connecting = false;
                waitConnect.Clear();
                TipsManager.GetInstance().Alert($"连接失败，请稍后再试\n{ex.Message}");
            }
        }
    }

    void Connected()
    {
        connecting = false;
        online = true;
        // The queue is copied and cleared before the callbacks run, so a callback that calls
        // WhenConnected again sees online already true and runs at once instead of being added to
        // the list being drained.
        var calls = waitConnect.ToArray();
        waitConnect.Clear();
        foreach (var call in calls)
        {
            call();
        }
    }

    public void CreateAccount(string account, string pwd, Action<ResRegisterNewUser> done)
    {
        WhenConnected(transform, () =>
        {
            net.SendAndListen(MsgId.RegisterNewUser, (ReqRegisterNewUser req) =>
            {
                req.Account = account;
                req.Pwd = pwd;
            }, done, true);
        });
    }

    public void LoginToServer(string account, string pwd, Action<ResLoginToSer> res)
    {
        WhenConnected(transform, () =>
        {
            net.SendAndListen(MsgId.LoginToSer, (ReqLoginToSer req) =>
            {
                req.Account = account;
                req.Pwd = pwd;
            }, res, true);
        });
    }

    public void SwitchToServer(string serverUid, Action<ResChooseGameSer> res)
    {
        WhenConnected(transform, () =>
        {
            net.SendAndListen(MsgId.ChooseGameSer, (ReqChooseGameSer req) =>
            {
                req.Uid = serverUid;
            }, res, true);
        });
    }

    public void CloseNet()
    {
        // online is cleared before closing so later requests take the Reconnect branch, because
        // net stays non-null after CloseAll.
        online = false;
        net?.CloseAll();
    }

    /* 游戏服重连时用保存的账号密码和服务器重新登录，拿新的 token */
    public void ConnectToLogin(Transform trans, Action<string> onNewToken)
    {
        string account = PlayerCache.RestoreInUnity<string>("userAccount");
        string pwd = PlayerCache.RestoreInUnity<string>("userPwd");
        string uid = PlayerCache.RestoreInUnity<string>("lastSelectServerUid");
        // LoginToServer and SwitchToServer each call WhenConnected again, but inside this callback
        // online is already true, so both send immediately.
        WhenConnected(trans, () =>
        {
            LoginToServer(account, pwd, _ =>
            {
                SwitchToServer(uid, data =>
                {
                    CloseNet();
                    onNewToken(data.Token);
                });
            });
        });
    }
}
