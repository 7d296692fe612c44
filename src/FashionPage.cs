/*
 * Shows two upgrade tracks, wings and frames, each with a level and experience stored in the
 * role's FashionInfo. Two toggles in btnGroup show one page each and set the static tp, which
 * OnEnable reads to redraw the page last chosen. Each page method loads the config for the current
 * and next level and fills the name, progress bar and attributes. It then rebinds one button to
 * either a breakthrough request or a repeated feed request, chosen by the next level's Breach flag
 * and experience. Server replies write the new experience and level back into the role data and
 * redraw the same page.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LogicSer;
using PlanTable;


public class FashionPage : MonoBehaviour
{
    private Transform wingPage;
    private Transform framePage;
    /// <summary>
    /// Both item ids are static and filled in Awake from the global config; wing feeding uses
    /// needItemId, and frame feeding uses frameNeedItemId.
    /// </summary>
    static int needItemId;
    static int frameNeedItemId;

    private Image wingExpVal;
    private Image frameExpVal;
    private Text wingExpText;
    private Text wingName;
    private Text frameExpText;
    private Text frameName;
    private Transform wingAttributeContent;
    private Transform wingLevelUpNeedItemContent;
    private Transform frameLevelUpNeedItemContent;
    private Transform frameAttributeContent;
    /// <summary>
    /// Static, so the chosen tab (0 wings, 1 frames) survives disabling and recreating the page.
    /// </summary>
    static int tp = 0;

    private void Awake()
    {
        Global global = PlanTable.ConfigManager.GetGlobalData();
        needItemId = global.WingItem1;
        frameNeedItemId = global.FrameItem;

        Transform btnGroup = transform.Find("btnGroup");
        wingPage = transform.Find("WingContent");
        framePage = transform.Find("FrameContent");

        // Reuses the first two children of btnGroup as the tab toggles; listeners are cleared
        // first so running Awake again does not stack handlers.
        UtilsExtend.ReloadViewListWithOldChild(btnGroup, 0, (child) =>
        {
            Utils.Find<Text>(child, "Text").text = "羽翼";
            Toggle toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener((val) =>
            {
                // Each toggle shows or hides its own page on any change, but redraws only when
                // turned on.
                wingPage.gameObject.SetActive(val);
                if (val)
                {
                    tp = 0;
                    WingPage();
                }
            });
        });

        UtilsExtend.ReloadViewListWithOldChild(btnGroup, 1, (child) =>
        {
            Utils.Find<Text>(child, "Text").text = "边框";
            Toggle toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener((val) =>
            {
                framePage.gameObject.SetActive(val);
                if (val)
                {
                    tp = 1;
                    FramePage();
                }
            });
        });

        wingExpVal = Utils.Find<Image>(wingPage, "expBar/Val");
        wingExpText = Utils.Find<Text>(wingPage, "expBar/Progress");
        wingName = Utils.Find<Text>(wingPage, "expBar/Name");
        wingLevelUpNeedItemContent = wingPage.Find("Attribute/Need");
        wingAttributeContent = wingPage.Find("Attribute/Content");
        frameExpVal = Utils.Find<Image>(framePage, "expBar/Val");
        frameExpText = Utils.Find<Text>(framePage, "expBar/Progress");
        frameName = Utils.Find<Text>(framePage, "expBar/Name");
        frameLevelUpNeedItemContent = framePage.Find("Attribute/Need");
        frameAttributeContent = framePage.Find("Attribute/Content");
    }

    private void OnEnable()
    {
        // tp defaults to 0, so the wing page is drawn first.
        if (tp == 0)
        {
            WingPage();
        }
        if (tp == 1)
        {
            FramePage();
        }
    }

    /// <summary>
    /// How many items the next feed request sends; each call of the press callback sends it and
    /// then adds one, and a cancel resets it to 1. It is static and shared by both pages.
    /// </summary>
    static int curCount = 1;
    private void FramePage()
    {
        AccountInfo data = ServerData.GetRoleData();

        // Config ids are levels: level L reads entry L and its successor L+1. A missing current
        // entry shows the placeholder name and hides the attributes.
        PlanTable.Frames currentLevelCnf = extendOfConfig.GetConfigById<PlanTable.Frames>(data.FashionInfo.FrameLevel);
        var nextCnf = extendOfConfig.GetConfigById<PlanTable.Frames>(data.FashionInfo.FrameLevel + 1);

        frameName.text = currentLevelCnf == null ? "无" : (currentLevelCnf.WingName + "  " + currentLevelCnf.stage);
        // Fill is experience over the next level's requirement, so 30 of 120 gives 0.25. With no
        // next entry (top level), the bar is full, and the text shows the experience over 0.
        frameExpVal.fillAmount = nextCnf == null ? 1 : (float)data.FashionInfo.FrameExp / nextCnf.Exp;
        frameExpText.text = string.Format("进度：{0}/{1}", data.FashionInfo.FrameExp, nextCnf == null ? 0 : nextCnf.Exp);

        if (currentLevelCnf != null)
        {
            // Starts from an empty Attribute, so only the current level's configured values are
            // listed.
            LogicSer.Attribute globalAttribute = new LogicSer.Attribute();
            Extend.Add(globalAttribute, currentLevelCnf.attribute);
            extendItemShowCell.PutAttributeInContentView(globalAttribute, frameAttributeContent);
        }
        else
        {
            UtilsExtend.CloseAllChild(frameAttributeContent, false);
        }
        var btnTr = framePage.Find("Attribute/Btn");
        Text btnText = Utils.Find<Text>(btnTr, "Text");

        var net = LogicService.GetInstance().net;
        // Breakthrough mode needs the next level marked Breach with its experience already
        // reached; every other case, including the top level where nextCnf is null, falls to feed
        // mode.
        if (nextCnf != null && nextCnf.Breach && nextCnf.Exp <= data.FashionInfo.FrameExp)
        {
            btnText.text = "突破";
            UtilsExtend.ReloadViewListWithOldChild(frameLevelUpNeedItemContent, 0, ResourcesLoader.getItemSlotPrefab(), (child) =>
            {
                // The slot is given the raw WingNeed text, which the press handler below reads as
                // itemId#count.
                child.GetComponent<ItemSlot>().Show(nextCnf.WingNeed);
            });
            Utils.OnPress(btnTr, () =>
            {
                // For WingNeed "5#3", the player must hold item 5 with a first stack of at least
                // 3. Only item[0] is checked, and the text is parsed again on every press.
                string[] strs = nextCnf.WingNeed.Split('#');
                List<LogicSer.Item> item = ServerData.GetItemByItemId(int.Parse(strs[0]));
                if (item.Count <= 0 || item[0].Count < int.Parse(strs[1]))
                {
                    ExtentOfTips.Fly("突破材料不足");
                    return;
                }
                net.SendAndListen<ReqLevelUpFashion, ResLevelUpFashion>(MsgId.LevelUpFashion, (req) =>
                {
                    req.FashionType = FashionType.Frame;
                    req.RankUp = true;
                }, (res) =>
                {
                    // The reply's experience and level replace the local values before the page is
                    // redrawn for the new level.
                    data.FashionInfo.FrameExp = res.Exp;
                    data.FashionInfo.FrameLevel = res.CurLevel;
                    FramePage();
                });
            });
        }
        else
        {
            btnText.text = "投入";
            // Captured by the press lambda and read again there, so the count reflects items spent
            // by earlier presses.
            var item = ServerData.GetItemByItemId(frameNeedItemId);
            if (item.Count > 0)
            {
                UtilsExtend.ReloadViewListWithOldChild(frameLevelUpNeedItemContent, 0, ResourcesLoader.getItemSlotPrefab(), (child) =>
                {
                    child.GetComponent<ItemSlot>().Show(item[0]);
                });
            }
            else
            {
                UtilsExtend.ReloadViewListWithOldChild(frameLevelUpNeedItemContent, 0, ResourcesLoader.getItemSlotPrefab(), (child) =>
                {
                    // With none owned, the slot shows the needed item with a count of 1.
                    child.GetComponent<ItemSlot>().Show(frameNeedItemId, 1);
                });
            }
            Utils.OnPress(btnTr, () =>
            {
                item = ServerData.GetItemByItemId(frameNeedItemId);
                long itemCount = item.Count > 0 ? item[0].Count : 0;
                // Clamps the request to what is owned: holding 2 with curCount at 5 sends 2. With
                // 0 owned, the tip shows and nothing is sent.
                if (itemCount < curCount)
                {
                    curCount = (int)itemCount;
                    if (curCount <= 0)
                    {
                        ExtentOfTips.Fly("材料不足");
                        return;
                    }
                }
                net.SendAndListen<ReqLevelUpFashion, ResLevelUpFashion>(MsgId.LevelUpFashion, (req) =>
                {
                    req.FashionType = FashionType.Frame;
                    req.RankUp = false;
                    req.Cnt = curCount;
                }, (res) =>
                {
                    data.FashionInfo.FrameExp = res.Exp;
                    data.FashionInfo.FrameLevel = res.CurLevel;
                    FramePage();
                });
                // Incremented right after the request goes out, without waiting for the reply, so
                // calls before a cancel send 1, 2, 3 and so on.
                curCount++;
            }).OnPressCancel(()=>curCount = 1);
        }
    }

    private void WingPage()
    {
        AccountInfo data = ServerData.GetRoleData();

        PlanTable.Wing currentLevelCnf = extendOfConfig.GetConfigById<PlanTable.Wing>(data.FashionInfo.WingLevel);
        var nextCnf = extendOfConfig.GetConfigById<PlanTable.Wing>(data.FashionInfo.WingLevel + 1);
        wingName.text = currentLevelCnf == null ? "无" : (currentLevelCnf.WingName + "  " + currentLevelCnf.stage);
        // Same fill rule as frames: 45 of 90 experience gives 0.5, and the top level shows a full
        // bar.
        wingExpVal.fillAmount = nextCnf == null ? 1 : (float)data.FashionInfo.WingExp / nextCnf.Exp;
        wingExpText.text = string.Format("进度：{0}/{1}", data.FashionInfo.WingExp, nextCnf == null ? 0 : nextCnf.Exp);

        if (currentLevelCnf!=null)
        {
            LogicSer.Attribute globalAttribute = new LogicSer.Attribute();
            Extend.Add(globalAttribute, currentLevelCnf.attribute);
            extendItemShowCell.PutAttributeInContentView(globalAttribute, wingAttributeContent);
        }
        else
        {
            UtilsExtend.CloseAllChild(wingAttributeContent, false);
        }
        
        var btnTr = wingPage.Find("Attribute/Btn");
        Text btnText = Utils.Find<Text>(btnTr, "Text");
        
        var net = LogicService.GetInstance().net;
        // Mirrors the frame rule with the wing level, wing experience and wing config.
        if (nextCnf != null && nextCnf.Breach && nextCnf.Exp <= data.FashionInfo.WingExp)
        {
            btnText.text = "突破";
            UtilsExtend.ReloadViewListWithOldChild(wingLevelUpNeedItemContent, 0, ResourcesLoader.getItemSlotPrefab(), (child) =>
            {
                child.GetComponent<ItemSlot>().Show(nextCnf.WingNeed);
            });
            Utils.OnPress(btnTr, () =>
            {
                // Reads the wing requirement as itemId#count, and only the first stack of that
                // item counts toward it.
                string[] strs = nextCnf.WingNeed.Split('#');
                List<LogicSer.Item> item = ServerData.GetItemByItemId(int.Parse(strs[0]));
                if (item.Count <= 0 || item[0].Count < int.Parse(strs[1]))
                {
                    ExtentOfTips.Fly("突破材料不足");
                    return;
                }
                net.SendAndListen<ReqLevelUpFashion, ResLevelUpFashion>(MsgId.LevelUpFashion, (req) =>
                {
                    // Wings selects the track on the server; RankUp true asks for a breakthrough
                    // and sends no count.
                    req.FashionType = FashionType.Wings;
                    req.RankUp = true;
                }, (res) =>
                {
                    data.FashionInfo.WingExp = res.Exp;
                    data.FashionInfo.WingLevel = res.CurLevel;
                    WingPage();
                });
            });
        }
        else
        {
            btnText.text = "投入";
            var item = ServerData.GetItemByItemId(needItemId);
            if (item.Count > 0)
            {
                UtilsExtend.ReloadViewListWithOldChild(wingLevelUpNeedItemContent, 0, ResourcesLoader.getItemSlotPrefab(), (child) =>
                {
                    child.GetComponent<ItemSlot>().Show(item[0]);
                });
            }
            else
            {
                UtilsExtend.ReloadViewListWithOldChild(wingLevelUpNeedItemContent, 0, ResourcesLoader.getItemSlotPrefab(), (child) =>
                {
                    child.GetComponent<ItemSlot>().Show(needItemId, 1);
                });
            }
            Utils.OnPress(btnTr, () =>
            {
                // Reloaded at press time, because the list captured at draw time no longer matches
                // after earlier feeds.
                item = ServerData.GetItemByItemId(needItemId);
                long itemCount = item.Count > 0 ? item[0].Count : 0;
                if (itemCount < curCount)
                {
                    curCount = (int)itemCount;
                    if (curCount <= 0)
                    {
                        ExtentOfTips.Fly("材料不足");
                        return;
                    }
                }
                net.SendAndListen<ReqLevelUpFashion, ResLevelUpFashion>(MsgId.LevelUpFashion, (req) =>
                {
                    req.FashionType = FashionType.Wings;
                    req.RankUp = false;
                    // Sends the clamped curCount, so a request never asks for more than was owned
                    // when the press began.
                    req.Cnt = curCount;
                }, (res) =>
                {
                    data.FashionInfo.WingExp = res.Exp;
                    data.FashionInfo.WingLevel = res.CurLevel;
                    WingPage();
                });
                curCount++;
            }).OnPressCancel(() => curCount = 1);
        }
    }
}
