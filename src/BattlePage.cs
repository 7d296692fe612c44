/*
 * Drives the battle screen's HUD. Awake caches child references, shows the current map name, fills
 * the two quick-drug slots, draws main-line task progress, and registers for the server's task
 * push so progress redraws whenever it arrives. A drug button sends a request and, only on the
 * reply, starts a radial cooldown whose flag makes that button ignore clicks. InitBtn wires the
 * drop-tips panel, the mail, map and chat toggles and their red dots; Awake does not call it, so
 * those controls stay unwired until outside code does. The other public methods toggle the task
 * node, run the reborn countdown, switch off the map toggle or set the map name.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BattlePage : MonoBehaviour
{
    /// <summary>
    /// These references are resolved once in Awake from fixed paths under this object, and the
    /// methods below use them without null checks.
    /// </summary>
    Text mapNameText;
    Transform btnList;
    Transform dropItemContent;
    ProgressBar rebornBar;
    Text mainTaskTitle;
    Text mainTaskInfo;
    Transform taskNode;


    void Awake()
    {
        dropItemContent = transform.Find("Tips/page/dropItem/Viewport/Content");
        var info = transform.Find("bottomBar");
        taskNode = transform.Find("TaskNode");
        mainTaskTitle = taskNode.Find<Text>("mainTask");
        mainTaskInfo = taskNode.Find<Text>("mainTask/Text");
        mapNameText = info.Find<Text>("mapName");
        btnList = info.Find("btnList");
        rebornBar = transform.Find<ProgressBar>("progressBar");
        // The bar stays hidden until RoleReborn starts a countdown, and that countdown's end
        // callback hides it again.
        rebornBar.gameObject.SetActive(false);

        //地图名称
        var activeMap = extendOfConfig.GetConfigById<PlanTable.Instance>(ServerData.CurMap());
        // An unknown map id yields null here, and the name text then keeps whatever the prefab
        // holds.
        if (activeMap != null)
        {
            SetMapName(activeMap.Name);
        }

        FlashDrugList();

        FlashMainTaskInfo();
        // Each push replaces the cached task list with the pushed list before redrawing, so the
        // panel always reflects the latest server state.
        LogicService.GetInstance().net.RegistFunc<LogicSer.MainLineTaskNotify>(LogicSer.MsgId.MainLineTaskNotify, delegate (LogicSer.MainLineTaskNotify n)
        {
            ServerData.GetRoleData().MainlineTask = n.List;
            FlashMainTaskInfo();
        });
    }

    public void ShowTaskNode(bool active)
    {
        taskNode.gameObject.SetActive(active);
    }

    /// <summary>
    /// Hides the node when there are no tasks. Otherwise it appends one coloured line per entry:
    /// green when Count &gt;= Need, red otherwise. The task counts as complete only if every entry
    /// meets its need. For example, with a level entry at 10/10 and a kill entry at 3/5, the lines
    /// are green then red, complete is false, and a click shows the task hint.
    /// </summary>
    public void FlashMainTaskInfo()
    {
        var data = ServerData.GetRoleData();
        if (data.MainlineTask == null || data.MainlineTask.Count == 0)
        {
            taskNode.gameObject.SetActive(false);
            return;
        }
        taskNode.gameObject.SetActive(true);
        PlanTable.MainLineTask curTask = null;

        // 判断人物任务已完成
        bool complete = true;
        //主线任务展示
        data.MainlineTask.Each(delegate (LogicSer.MainlineTaskBean e)
        {
            // Only the first entry's CnfId sets the title and the hint used on click; later
            // entries only add lines.
            if (curTask == null)
            {
                curTask = extendOfConfig.GetConfigById<PlanTable.MainLineTask>(e.CnfId);
                mainTaskTitle.text = curTask.NeeTitle;
                mainTaskInfo.text = "";
            }
            if (e.Count < e.Need)
            {
                complete = false;
            }
            // Tp 1 and 5–6 show a plain counter, while 2–4 parse Val as a map, monster or item
            // config id. int.Parse throws on a non-numeric Val. Any other Tp adds no line but
            // still affects complete.
            switch (e.Tp)
            {
                case 1:
                    mainTaskInfo.text += $"等级达到({e.Count}/{e.Need})\n".ColorText(e.Count >= e.Need ? "green" : "red");
                    break;
                case 2:
                    var mapCnf = extendOfConfig.GetConfigById<PlanTable.Instance>(int.Parse(e.Val));
                    // The exploration line shows no count; only its colour tells whether it is
                    // done.
                    mainTaskInfo.text += ("探索地图" + mapCnf.Name + "\n").ColorText(e.Count >= e.Need ? "green" : "red");
                    break;
                case 3:
                    var monsterName = extendOfConfig.GetConfigById<PlanTable.Monster>(int.Parse(e.Val));
                    mainTaskInfo.text += $"击杀{monsterName.Name} ({e.Count}/{e.Need})\n".ColorText(e.Count >= e.Need ? "green" : "red");
                    break;
                case 4:
                    var itemName = extendOfConfig.GetConfigById<PlanTable.Item>(int.Parse(e.Val));
                    mainTaskInfo.text += $"获得物品{itemName.Name} ({e.Count}/{e.Need})\n".ColorText(e.Count >= e.Need ? "green" : "red");
                    break;
                case 5:
                    mainTaskInfo.text += $"死亡次数达 ({e.Count}/{e.Need})\n".ColorText(e.Count >= e.Need ? "green" : "red");
                    break;
                case 6:
                    mainTaskInfo.text += $"杀敌数达 ({e.Count}/{e.Need})\n".ColorText(e.Count >= e.Need ? "green" : "red");
                    break;
            }
            return true;
        });
        if (complete)
        {
            mainTaskInfo.text += "任务已完成".ColorText("yellow");
            // The click asks the server to complete the task. The reply's NewTask replaces the
            // list, and the recursive redraw binds the click again for the new state.
            taskNode.OnEvent(EventTriggerType.PointerClick, delegate 
            {
                LogicService.GetInstance().net.SendAndListen<LogicSer.ReqCompleteMainLineTask, LogicSer.ResCompleteMainLineTask>(LogicSer.MsgId.CompleteMainLineTask, delegate (LogicSer.ResCompleteMainLineTask res)
                {
                    data.MainlineTask = res.NewTask;
                    FlashMainTaskInfo();
                }, true);
            });
        }
        else
        {
            // Until every entry is met, a click only shows the first entry's task hint.
            taskNode.OnEvent(EventTriggerType.PointerClick, delegate 
            {
                //点击提示
                ExtentOfTips.Alert(curTask.Info);
            });
        }

        
    }

    #region 药物装备
    /// <summary>
    /// Slot1 is bound to OptionPage.hpItemId and slot2 to OptionPage.mpItemId. An id of 0 means no
    /// drug has been chosen, so the icon is not rebuilt and a click only shows a tip. The cooldown
    /// overlay is hidden on every rebuild.
    /// </summary>
    public void FlashDrugList()
    {
        var bottomBar = transform.Find("bottomBar");
        var hpItemSlot = bottomBar.Find("drugList/slot1");
        if (OptionPage.hpItemId != 0)
        {
            // Index 0 reuses or creates the first child under Content and shows the item without
            // its name.
            hpItemSlot.Find("Content").ReloadViewListWithOldChild(0, ResourcesLoader.getItemSlotPrefab(), delegate (Transform child)
            {
                child.GetComponent<ItemSlot>().Show(OptionPage.hpItemId).SetNameText(false);
            });
        }
        hpItemSlot.Find<Image>("Cd").gameObject.SetActive(false);
        hpItemSlot.Btn(delegate
        {
            // Set by HpCd while the overlay drains, so clicks during the cooldown are dropped.
            if (hpUsing) { return; }
            if (OptionPage.hpItemId == 0)
            {
                ExtentOfTips.Fly("请在设置中设置药品");
                return;
            }
            var itemCnf = extendOfConfig.GetConfigById<PlanTable.Item>(OptionPage.hpItemId);
            var hpItem = ServerData.GetItemByItemId(OptionPage.hpItemId);
            // The count comes from the local item cache, not the server, so the request is skipped
            // when the cache says none are left.
            if (hpItem.Count <= 0)
            {
                ExtentOfTips.Fly("药品用尽");
                return;
            }

            LogicService.GetInstance().net.SendAndListen<LogicSer.ReqBattleQuickDrug, LogicSer.ResBattleQuickDrug>
                (LogicSer.MsgId.BattleQuickDrug, delegate (LogicSer.ReqBattleQuickDrug req) 
                {
                    // The configured item id is sent as ItemUid.
                    req.ItemUid = OptionPage.hpItemId;
                }, delegate (LogicSer.ResBattleQuickDrug res) 
                {
                    // The cooldown starts only after the server replies, lasting the item's DurMax
                    // seconds, or 5 if it has no config. With DurMax 8, the overlay drains over 8
                    // seconds.
                    HpCd(itemCnf == null ? 5 : itemCnf.DurMax);
                }, true);


        }, true);

        var mpItemSlot = bottomBar.Find("drugList/slot2");
        if (OptionPage.mpItemId != 0)
        {
            mpItemSlot.Find("Content").ReloadViewListWithOldChild(0, ResourcesLoader.getItemSlotPrefab(), delegate (Transform child)
            {
                child.GetComponent<ItemSlot>().Show(OptionPage.mpItemId).SetNameText(false);
            });
        }
        mpItemSlot.Find<Image>("Cd").gameObject.SetActive(false);
        mpItemSlot.Btn(delegate
        {
            if (mpUsing) { return; }
            if (OptionPage.mpItemId == 0)
            {
                ExtentOfTips.Fly("请在设置中设置药品");
                return;
            }
            var itemCnf = extendOfConfig.GetConfigById<PlanTable.Item>(OptionPage.mpItemId);
            // Same checks as the hp slot, applied to the mp item.
            var hpItem = ServerData.GetItemByItemId(OptionPage.mpItemId);
            if (hpItem.Count <= 0)
            {
                ExtentOfTips.Fly("药品用尽");
                return;
            }
            LogicService.GetInstance().net.SendAndListen<LogicSer.ReqBattleQuickDrug, LogicSer.ResBattleQuickDrug>
                (LogicSer.MsgId.BattleQuickDrug, delegate (LogicSer.ReqBattleQuickDrug req)
                {
                    req.ItemUid = OptionPage.mpItemId;
                }, delegate (LogicSer.ResBattleQuickDrug res)
                {
                    MpCd(itemCnf == null ? 5 : itemCnf.DurMax);
                }, true);
        }, true);
    }

    bool hpUsing;
    /// <summary>
    /// DOKill(true) finishes any earlier fill tween on this image at once, so its completion
    /// callback runs first. The fill then restarts at 1 and drains linearly to 0 over sec seconds,
    /// after which the overlay hides and the flag clears.
    /// </summary>
    public void HpCd(int sec)
    {
        hpUsing = true;
        var hpImg = transform.Find<Image>("bottomBar/drugList/slot1/Cd");
        hpImg.DOKill(true);
        hpImg.gameObject.SetActive(true);
        hpImg.fillAmount = 1f;
        hpImg.DOFillAmount(0, sec).SetEase(Ease.Linear).OnComplete(delegate
        {
            hpImg.gameObject.SetActive(false);
            hpUsing = false;
        });
    }
    bool mpUsing;
    /// <summary>
    /// Mirrors HpCd for slot2, using the mpUsing flag.
    /// </summary>
    public void MpCd(int sec)
    {
        mpUsing = true;
        var mpImg = transform.Find<Image>("bottomBar/drugList/slot2/Cd");
        mpImg.DOKill(true);
        mpImg.gameObject.SetActive(true);
        mpImg.fillAmount = 1f;
        mpImg.DOFillAmount(0, sec).SetEase(Ease.Linear).OnComplete(delegate
        {
            mpImg.gameObject.SetActive(false);
            mpUsing = false;
        });
    }
    #endregion

    /// <summary>
    /// 播放复活倒计时
    /// </summary>
    public void RoleReborn(UnityAction end = null)
    {
        // A fixed 5-second countdown labelled with the revive-coin text. When it ends, the bar
        // hides before the optional end callback runs.
        rebornBar.Show(5, delegate () 
        {
            rebornBar.gameObject.SetActive(false);
            end?.Invoke();
        }, "使用复活币");
    }

    public void RebornEnd()
    {
        rebornBar.End();
    }

    /// <summary>
    /// Flattens every drop list in BattleInstance.dropItemMap into one scroll list. itemIndex is
    /// passed through so each item takes the next child slot; lists of 2 and 3 items fill slots 0
    /// to 4.
    /// </summary>
    private void OpenTipsPage()
    {
        var dropItemList = BattleInstance.dropItemMap.Values.ToArray();
        int dropLen = dropItemList.Length;
        var itemIndex = 0;
        for (int i = 0; i < dropLen; i++)
        {
            var items = dropItemList[i];
            var itemLen = items.Count;
            for (int j = 0; j < itemLen; j++)
            {
                itemIndex = dropItemContent.ReloadViewListWithOldChild(itemIndex, ResourcesLoader.getItemSlotPrefab(), delegate (Transform child)
                {
                    child.GetComponent<ItemSlot>().Show(items[j]).ClickOpenDialog();
                });
            }
        }
    }

    public void InitBtn()
    {
        var tipsPage = transform.Find("Tips");
        // The drop list is rebuilt on every open, so it reflects the drops as of that click.
        transform.Find("bottomBar/TipsBtn").Btn(delegate 
        {
            tipsPage.gameObject.SetActive(true);
            OpenTipsPage();
        }, true);
        tipsPage.Find("bg").Btn(delegate 
        {
            tipsPage.gameObject.SetActive(false);
        }, true);

        var mailboxBtn = btnList.Find<Toggle>("mailBtn");
        // The mail red dot is set once here if unclaimed mail exists, then kept current by the
        // listener and the event below.
        if (ServerData.HaveNotTakeMail())
        {
            mailboxBtn.transform.SetOnRedDot();
        }

        //页面设置
        transform.Find("MailBoxPage").gameObject.SetUI(UIManager.UIType.MailPage);
        // Each change first recomputes the red dot from ServerData and then opens or closes the
        // mail panel to match the toggle.
        mailboxBtn.onValueChanged.AddListener(delegate (bool val) 
        {
            if (ServerData.HaveNotTakeMail())
            {
                mailboxBtn.transform.SetOnRedDot();
            }
            else
            {
                mailboxBtn.transform.SetRedDotOff();
            }

            if (val)
            {
                UIManager.OpenPanel(UIManager.UIType.MailPage);
            }
            else
            {
                UIManager.ClosePanel(UIManager.UIType.MailPage);
            }
        });

        EventManager.Add(EventManager.EType.NewMail_Received, delegate ()
        {
            mailboxBtn.transform.SetOnRedDot();
        });

        //地图页面
        transform.Find("GameMapPage").gameObject.SetUI(UIManager.UIType.MapPage);
        var mapToggle = btnList.Find<Toggle>("mapBtn");
        mapToggle.onValueChanged.AddListener(delegate (bool val) 
        {
            if (val)
            {
                UIManager.OpenPanel(UIManager.UIType.MapPage);
            }
            else
            {
                UIManager.ClosePanel(UIManager.UIType.MapPage);
            }
        });
        //聊天窗口
        var chatBtn = btnList.Find<Toggle>("chatBtn");
        var chatLog = transform.Find("chat");
        chatLog.gameObject.SetUI(UIManager.UIType.ChatPage);
        // Turning chat on clears its red dot. The chat object is shown or hidden directly with
        // SetActive instead of through UIManager.
        chatBtn.onValueChanged.AddListener(delegate (bool val)
        {
            if (val)
            {
                chatBtn.transform.SetRedDotOff();
            }
            chatLog.gameObject.SetActive(val);
        });
        // A new chat message marks the button only while chat is closed.
        EventManager.Add(EventManager.EType.NewChat, delegate () 
        {
            if (chatBtn.isOn)
            {
                return;
            }
            chatBtn.transform.SetOnRedDot();
        });
    }


    /// <summary>
    /// Setting isOn to false fires the listener added in InitBtn when the value changes, which
    /// closes MapPage through UIManager.
    /// </summary>
    public void CloseMapBtnToggle()
    {
        var mapToggle = btnList.Find<Toggle>("mapBtn");
        mapToggle.isOn = false;
    }


    public void SetMapName(string mapName)
    {
        mapNameText.text = mapName;
    }

}
