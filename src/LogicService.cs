/*
 * Manages the client's link to the logic server: logging in with a token, entering the game, and
 * routing server pushes into ServerData, the UI and events. StartNet stores the address, port and
 * token. On the first call it creates the socket; on later calls it points the existing socket at
 * the new address and reconnects. Only the connect callback from socket creation registers the
 * push handlers. Most request methods send a message and register a response handler for the same
 * message id. Awake stores the instance that GetInstance returns.
 */
using LogicSer;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Serializer;
using LitJson;

public class LogicService : MonoBehaviour
{
    public SocketTcp net;
    static string addr;
    static int port;
    /// <summary>
    /// Kept so that LoginToSer and the reconnect branch of StartNet can log in again with the token
    /// from the latest StartNet call.
    /// </summary>
    static string token;
    /* 实例 */
    static LogicService instance;
    void Awake()
    {
        instance = this;
    }

    public void StartNet(string addr, int port, string token, Action connected)
    {
        LogicService.addr = addr;
        LogicService.port = port;
        LogicService.token = token;
        // On the first call, creates the socket; once it connects, runs connected and then
        // registers the server pushes.
        if (net == null)
        {
            net = SocketTcp.NewInstance(addr, port, transform, () =>
            {
                connected?.Invoke();
                RegistNotify();
            });
            // On a connection error, a fresh token is fetched from the login service and used to
            // log in again. If the reply carries role info, the role data is replaced, EnterGame
            // is sent and the mailbox is reloaded. The monsters are cleared and the tip is shown
            // whether or not role info came back.
            Extend.RegisterErrorMsg(net, () =>
            {
                LoginService.GetInstance().ConnectToLogin(transform, newToken =>
                {
                    net.SendDataToServer(MsgId.Login, (ReqLogin req) =>
                    {
                        req.Token = newToken;
                    });
                    net.RegistFunc((MsgId.Login), (ResLogin res) =>
                    {
                        if (res.Info != null)
                        {
                            ServerData.SetRoleData(res.Info);
                            net.SendDataToServer(MsgId.EnterGame, (ReqEnterGame req) =>
                            {
                                /* 登陆游戏 */
                            });
                            net.SendAndListen<ReqMailList, ResMailList>((MsgId.MailList), (ResMailList mail) =>
                            {
                                ServerData.mailBox.Clear();
                                ServerData.mailBox.AddRange(mail.MailList);
                            });
                        }
                        BattleInstance.GetInstance().ClearAllMon();
                        ExtentOfTips.Fly("重连成功");
                    });
                });
            });
        }
        else
        {
            // Later calls move the same socket to the new address and reconnect. After connecting,
            // it logs in with the stored token and, unlike the error path, also claims the offline
            // reward.
            net.ChangeAddrPort(addr, port);
            net.Reconnect(() =>
            {
                connected?.Invoke();
                net.SendAndListen((MsgId.Login), (ReqLogin req) =>
                {
                    req.Token = token;
                }, (ResLogin res) =>
                {
                    if (res.Info != null)
                    {
                        ServerData.SetRoleData(res.Info);
                        net.SendDataToServer(MsgId.EnterGame, (ReqEnterGame req) =>
                        {
                            /* 登陆游戏 */
                        });
                        TakeOfflineReward();
                        net.SendAndListen<ReqMailList, ResMailList>((MsgId.MailList), (ResMailList mail) =>
                        {
                            ServerData.mailBox.Clear();
                            ServerData.mailBox.AddRange(mail.MailList);
                        });
                    }
                    BattleInstance.GetInstance().ClearAllMon();
                    ExtentOfTips.Fly("重连成功");
                });
            });
        }
    }

    /// <summary>
    /// Most handlers here write into ServerData before raising an event or tip, so listeners read
    /// the updated data.
    /// </summary>
    void RegistNotify()
    {
        net.RegistFunc((MsgId.MapCheckAliveNotify), (MapCheckAliveNotify n) =>
        {
            // Brings the question page to the front of the UI root and fills one image button for
            // each entry in Img.
            var ui = UIManager.root;
            var page = ui.Find("question");
            page.SetAsLastSibling();
            page.gameObject.SetActive(true);
            page.Find<Text>("msg").text = "答错三次或10分钟内不答题将封号一小时\n" + n.Question;
            var buttons = page.Find("image");
            var index = 0;
            // The running index is passed in for each image and replaced by the returned value.
            // Clicking a button sends that image's name as the answer, with a loading mask.
            foreach (var it in n.Img)
            {
                index = UtilsExtend.ReloadViewListWithOldChild(buttons, index, (child) =>
                {
                    child.GetComponent<Image>().sprite = ResourcesLoader.LoadAtlasSprite("common_p/code", it);
                    child.Btn(() =>
                    {
                        net.SendAndListen((MsgId.InputCheckLineString), (ReqInputCheckLineString req) =>
                        {
                            req.Line = it;
                        }, (ResInputCheckLineString res) =>
                        {
                            ExtentOfTips.Fly("验证成功");
                        }, true);
                        // The page is hidden right after the answer is sent, before any reply; the
                        // success tip comes from the reply handler.
                        page.gameObject.SetActive(false);
                    }, true);
                });
            }
        });
        net.RegistFunc((MsgId.RecycleRateChangeNotify), (RecycleRateChangeNotify n) =>
        {
            var role = ServerData.GetRoleData();
            role.Package.RecycleRate = n.Rate;
            // Records when the rate changed, in seconds from CurTimeOfSeconds.
            role.Package.LastRecycleChangeTimeSec = UtilsExtend.CurTimeOfSeconds();
            EventManager.Invoke("回收比例变更");
        });
        net.RegistFunc((MsgId.GameLineNoticeNotify), (GameLineNoticeNotify n) =>
        {
            Broadcast.lineMsg.Enqueue(n.Msg);
            EventManager.Invoke("New_Broadcast");
        });
        net.RegistFunc((MsgId.PkPointNotify), (PkPointNotify n) =>
        {
            ServerData.GetRoleData().PkPint = n.Point;
            TopUI.instance.FlashTopStateBar();
        });
        net.RegistFunc((MsgId.BeingKilledNotify), (BeingKilledNotify n) =>
        {
            var roleData = ServerData.GetRoleData();
            // The equip list is replaced with the server's list, then the lost items go through
            // ReadItemChange. ChangeType is set to Add only after that, before the items are
            // passed to the display window.
            roleData.Equip.Clear();
            roleData.Equip.AddRange(n.List);
            ServerData.ReadItemChange(n.ItemList);
            foreach (var it in n.ItemList)
            {
                it.ChangeType = ChangeType.Add;
            }
            EventManager.Invoke(EventManager.EType.ItemChangeChange);
            TipsManager.GetInstance().ItemShowWindows(n.ItemList, "被" + n.Killer + "击杀 丢失道具");
        });
        net.RegistFunc((MsgId.KilledPersonNotify), (KilledPersonNotify n) =>
        {
            ServerData.ReadItemChange(n.ItemList);
            TipsManager.GetInstance().ItemShowWindows(n.ItemList, "击杀" + n.DeadRole + "斩获战果");
        });
        net.RegistFunc((MsgId.NewMailNotify), (NewMailNotify n) =>
        {
            ServerData.mailBox.AddRange(n.MailList);
            EventManager.Invoke(EventManager.EType.NewMail_Received);
        });
        net.RegistFunc((MsgId.ZeroTimeInvokeNotify), (ZeroTimeInvokeNotify n) =>
        {
            // Unlike most handlers here, the event is raised before ServerData.ZeroTime runs, so
            // listeners see the data from before that call.
            EventManager.Invoke(EventManager.EType.ZeroTime_Out);
            ServerData.ZeroTime();
        });
        ListenItemChangeNotify((data) =>
        {
            // Show decides only whether the window appears; the item change is applied either way.
            if (data.Show)
            {
                TipsManager.GetInstance().ItemShowWindows(data.List, "恭喜获得");
            }
            ServerData.ReadItemChange(data.List);
            EventManager.Invoke(EventManager.EType.ItemChangeChange);
        });
        net.RegistFunc((MsgId.GuildEnterNotify), (GuildEnterNotify notify) =>
        {
            var roleData = ServerData.GetRoleData();
            // The guild fields are written only when role data exists; a tip is shown either way.
            // An empty guild name selects the second tip, and a non-empty name selects the first
            // tip, which includes that name.
            if (roleData != null)
            {
                roleData.GuildName = notify.GuildName;
                roleData.GuildId = notify.GuildId;
            }
            if (!string.IsNullOrEmpty(notify.GuildName))
            {
                ExtentOfTips.Fly("你已经通过行会  " + notify.GuildName + "  的审核");
            }
            else
            {
                ExtentOfTips.Fly("你被会长请离行会，另谋高就吧");
            }
        });
        net.RegistFunc((MsgId.AttributeNotify), (AttributeNotify n) =>
        {
            var roleData = ServerData.GetRoleData();
            roleData.RoleAttribute = n.Sum;
            roleData.HeroData.RoleAttribute = n.Hero;
            EventManager.Invoke(EventManager.EType.AttributeChange);
        });
        net.RegistFunc((MsgId.GuildRequestNotify), (GuildRequestNotify notify) =>
        {
            ExtentOfTips.Fly("新的成员申请");
        });
        net.RegistFunc((MsgId.EquipListFlashNotify), (EquipListFlashNotify n) =>
        {
            var data = ServerData.GetRoleData();
            data.Equip.Clear();
            data.Equip.AddRange(n.List);
            EventManager.Invoke("装备刷新");
        });
        net.RegistFunc((MsgId.ChargeNotify), (ChargeNotify notify) =>
        {
            ServerData.ReadItemChange(notify.Item);
            var data = ServerData.GetRoleData();
            EventManager.Invoke("充值");
            TipsManager.GetInstance().ItemShowWindows(notify.Item, "购买成功");
        });
    }

    #region 邮件
    public void ReadMail(Action<ResReadMail> res, params string[] uids)
    {
        net.SendAndListen((MsgId.ReadMail), (ReqReadMail req) =>
        {
            // Each uid becomes a key in MailUidList with the value false. needWait shows a loading
            // mask until a reply with this id arrives.
            foreach (var it in uids) req.MailUidList.Add(it, false);
        }, res, needWait: true);
    }
    public void TakeMailReward(Action<ResTakeRewardMail> res, params string[] uids)
    {
        net.SendAndListen((MsgId.TakeRewardMail), (ReqTakeRewardMail req) =>
        {
            foreach (var it in uids) req.MailUidList.Add(it, false);
        }, res, needWait: true);
    }
    public void DeleteMail(Action<ResDeleteMail> res, params string[] uids)
    {
        net.SendAndListen((MsgId.DeleteMail), (ReqDeleteMail req) =>
        {
            foreach (var it in uids) req.MailUidList.Add(it, false);
        }, res, needWait: true);

    }
    #endregion

    public static LogicService GetInstance()
    {
        return instance;
    }
    public void TakeOfflineReward()
    {
        // Sends an empty request. The reward items are applied to ServerData only in the window's
        // callback, not when the reply arrives.
        net.SendAndListen((MsgId.OfflineReward), (ReqOfflineReward req) =>
        {

        }, (ResOfflineReward res) =>
        {
            TipsManager.GetInstance().ItemShowWindows(res.List, "挂机时长" + res.Long.GetDay(), () =>
            {
                ServerData.ReadItemChange(res.List);
            });
        });
    }

    #region 存储

    public void TakeItemFormStorage(Item item, Action call)
    {
        net.SendDataToServer((MsgId.TakeItemFormStorage), (ReqTakeItemFormStorage req) =>
        {
            req.ItemUid = item.ItemUUID;
        });
        // The reply handler holds this item and removes it from storage through DelFormStorage
        // before call runs.
        net.RegistFunc((MsgId.TakeItemFormStorage), (ResTakeItemFormStorage res) =>
        {
            ServerData.DelFormStorage(item);
            call.Invoke();
        });
    }
    public void InsertStorage(Item item, Action call)
    {
        net.SendDataToServer((MsgId.InsertItemToStorage), (ReqInsertItemToStorage req) =>
        {
            req.ItemUid = item.ItemUUID;
        });
        // Count is read when the request is sent and written back after TakeItemFromPackage, so
        // the item goes into storage with the count it had at send time.
        var count = item.Count;
        net.RegistFunc((MsgId.InsertItemToStorage), (ResInsertItemToStorage res) =>
        {
            ServerData.TakeItemFromPackage(item);
            item.Count = count;
            ServerData.InsertToStorage(item);
            // Any exception thrown by call is caught and discarded.
            try
            {
                call.Invoke();
            }
            catch
            {
            }
        });
    }
    #endregion

    #region 登录
    /// <summary>
    /// Logs in with the token stored by the latest StartNet call; res receives the response as it
    /// arrives.
    /// </summary>
    public void LoginToSer(Action<ResLogin> res)
    {
        net.SendDataToServer((MsgId.Login), (ReqLogin req) =>
        {
            req.Token = token;
        });
        net.RegistFunc((MsgId.Login), res);
    }
    #endregion

    #region 角色管理
    //建角
    public void CreateRole(Action<ReqCreateNewRole> req, Action<ResCreateNewRole> res)
    {
        net.SendDataToServer((MsgId.CreateNewRole), req);
        net.RegistFunc((MsgId.CreateNewRole), res);
    }
    #endregion

    /// <summary>
    /// Registers action for item change pushes; RegistNotify uses this to add its own handler.
    /// </summary>
    public void ListenItemChangeNotify(Action<ItemChangeNotify> action)
    {
        net.RegistFunc((MsgId.ItemChangeNotify), action);
    }

    #region 商店购买
    /// <summary>
    /// As with the other request pairs here, req fills the outgoing message and res handles the
    /// reply to the same message id.
    /// </summary>
    public void BuyShopItem(Action<ReqBuyShopItem> req, Action<ResBuyShopItem> res)
    {
        net.SendDataToServer((MsgId.BuyShopItem), req);
        net.RegistFunc((MsgId.BuyShopItem), res);
    }
    #endregion

    #region 人物属性请求
    public void ReqEquip(Action<ReqEquipItem> req, Action<ResEquipItem> res)
    {
        net.SendDataToServer((MsgId.EquipItem), req);
        net.RegistFunc((MsgId.EquipItem), res);
    }
    #endregion

    #region 使用道具
    public void ReqUseItem(Action<ReqUsedItem> req, Action<ResUsedItem> res)
    {
        net.SendDataToServer((MsgId.UsedItem), req);
        net.RegistFunc((MsgId.UsedItem), res);
    }
    #endregion

    /// <summary>
    /// Nothing in the reply is used; res runs when the reply arrives, if res is not null.
    /// </summary>
    public void EnterGame(Action res)
    {
        net.SendAndListen((MsgId.EnterGame), (ReqEnterGame _) =>
        {
        }, (ResEnterGame _) => { res?.Invoke(); });
    }
}
