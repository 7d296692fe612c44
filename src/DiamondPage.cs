/*
 * Drives a stone-inlay panel with nine slots for one of three stone colours at a time. Awake
 * indexes the Runes config by id and by group, sets up the centre hover tips and builds the three
 * colour toggles. Each toggle passes the role's stored slot map for its colour to LoadDiamondPage.
 * LoadDiamondPage redraws every slot, sums the inlaid stones' attributes and required levels, and
 * picks the RunesSkill tier that sum reaches. It also binds buttons whose server round trips
 * update that same slot map and then call LoadDiamondPage again to redraw.
 */
using LogicSer;
using PlanTable;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Item = LogicSer.Item;

public class DiamondPage : MonoBehaviour
{
    /// <summary>
    /// Slot number (1 to 9) to its slot transform; every slot loop in LoadDiamondPage walks this
    /// map, so its keys are also the slot indices sent to the server.
    /// </summary>
    Dictionary<int, Transform> slotIndexMap;
    /// <summary>
    /// 符文 分组
    /// </summary>
    Dictionary<int, List<Runes>> runeGroupList;
    /// <summary>
    /// 根据符文ID对应配置
    /// </summary>
    Dictionary<int, Runes> idMap;
    /// <summary>
    /// 属性展示内容
    /// </summary>
    Transform attributeContent;
    /// <summary>
    /// 中央格子
    /// </summary>
    Transform centerSlot;
    /// <summary>
    /// 鼠标悬浮中间tips
    /// </summary>
    Transform tipsContent;
    /// <summary>
    /// Set by LoadDiamondPage only when a RunesSkill tier was reached, so hovering an empty centre
    /// shows no tips.
    /// </summary>
    bool canOpen;
    void Awake()
    {
        attributeContent = transform.Find("Attribute/Content");
        slotIndexMap = new Dictionary<int, Transform>();
        runeGroupList = new Dictionary<int, List<Runes>>();
        idMap = new Dictionary<int, Runes>();
        // Group values are later read back with (int)DiamondStoneType, so each stone colour needs
        // at least one Runes row with that group, or the dictionary indexer throws
        // KeyNotFoundException.
        var list = ConfigManager.GetConfigList<Runes>();
        for (int i = 0; i < list.Count; i++)
        {
            var cfg = list[i];
            idMap[cfg.RunesId] = cfg;
            if (runeGroupList.ContainsKey(cfg.Group))
                runeGroupList[cfg.Group].Add(cfg);
            else
                runeGroupList.Add(cfg.Group, new List<Runes> { cfg });
        }

        var diamondSlotContent = transform.Find("DiamondSlotContent");
        centerSlot = diamondSlotContent.Find("Center");
        tipsContent = diamondSlotContent.Find("Tips");
        // Exit always hides the tips, but enter shows them only while canOpen is true.
        centerSlot.OnEvent(EventTriggerType.PointerEnter, _ =>
        {
            if (canOpen)
                tipsContent.gameObject.SetActive(true);
        });
        centerSlot.OnEvent(EventTriggerType.PointerExit, _ =>
        {
            tipsContent.gameObject.SetActive(false);
        });
        // Expects children named slot1 through slot9 under DiamondSlotContent.
        for (int i = 1; i < 10; i++)
        {
            slotIndexMap.Add(i, diamondSlotContent.Find($"slot{i}"));
        }

        var btnGroup = transform.Find("btnGroup");
        var index = 0;
        // Each toggle reads the role data when it turns on and ignores turning off, so only the
        // newly selected colour is loaded.
        index = btnGroup.ReloadViewListWithOldChild(index, child =>
        {
            child.Find<Text>("Text").text = "红色灵石";
            var toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val =>
            {
                if (val == false)
                    return;
                LoadDiamondPage(ServerData.GetRoleData().RedStoneIndexMap, DiamondStoneType.Red);
            });
        });
        index = btnGroup.ReloadViewListWithOldChild(index, child =>
        {
            child.Find<Text>("Text").text = "蓝色灵石";
            var toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val =>
            {
                if (val == false)
                    return;
                // The second toggle is bound to YellowStoneIndexMap and DiamondStoneType.Yellow.
                LoadDiamondPage(ServerData.GetRoleData().YellowStoneIndexMap, DiamondStoneType.Yellow);
            });
        });
        index = btnGroup.ReloadViewListWithOldChild(index, child =>
        {
            child.Find<Text>("Text").text = "橙色灵石";
            var toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val =>
            {
                if (val == false)
                    return;
                LoadDiamondPage(ServerData.GetRoleData().GreenStoneIndexMap, DiamondStoneType.Green);
            });
        });
    }

    /// <summary>
    /// 构建灵石镶嵌界面
    /// </summary>
    /// <param name="diamondMap">已镶嵌的灵石</param>
    void LoadDiamondPage(Dictionary<int, Item> diamondMap, DiamondStoneType kind)
    {
        // Accumulators filled by the slot loop below and then used to choose the RunesSkill tier
        // and the attribute panel.
        int totalLevel = 0;
        Attribute totalAttribute = new Attribute();
        // The buttons are rebound on every redraw so their closures capture the current diamondMap
        // and kind.
        transform.Find("DiamondSlotContent/btnTakeOn").Btn(() =>
        {
            var list = runeGroupList[(int)kind];
            List<Item> tempList = new List<Item>();
            foreach (var item in list)
            {
                tempList.AddRange(ServerData.GetItemByItemId(item.RunesId));
            }
            // Reversing the owned stones makes tempList[0] the last item the lookups returned, so
            // stones are taken from that end first.
            tempList.Reverse();
            List<StoneMark> mySelect = new List<StoneMark>();
            // Fills empty slots in the map's enumeration order until stones run out. For example,
            // with slots 1 and 3 filled and three stones owned, slots 2, 4 and 5 are marked.
            foreach (var val in slotIndexMap)
            {
                if (diamondMap.GetValue(val.Key) != null)
                    continue;
                if (tempList.Count <= 0)
                    break;
                var target = tempList[0];
                tempList.Remove(target);
                mySelect.Add(new StoneMark() { Index = val.Key, ItemUid = target.ItemUUID });
            }
            if (mySelect.Count == 0)
            {
                ExtentOfTips.Fly("没有可以镶嵌的灵石了");
                return;
            }
            LogicService.GetInstance().net.SendAndListen(MsgId.StonePutOn, (LogicSer.ReqStonePutOn req) =>
            {
                req.Mark = mySelect;
                req.Tp = kind;
            }, (LogicSer.ResStonePutOn res) =>
            {
                // The reply carries the full slot map, so the local map is rebuilt from it instead
                // of merged. diamondMap is the dictionary taken from the role data, so that data
                // changes in place.
                diamondMap.Clear();
                foreach (var v in res.ItemMap)
                {
                    diamondMap.Add(v.Key,v.Value);
                }
                LoadDiamondPage(diamondMap, kind);
            }); ;
        });
        transform.Find("DiamondSlotContent/btnTakeOff").Btn(() =>
        {
            if (diamondMap.Count == 0)
            {
                ExtentOfTips.Fly("没有可以卸载的灵石了");
                return;
            }
            LogicService.GetInstance().net.SendAndListen(MsgId.StoneTakeOff, (LogicSer.ReqStoneTakeOff req) =>
            {
                // Sends every slot index, filled or not, so one request clears the whole colour.
                req.Index = slotIndexMap.Keys.ToList();
                req.Tp = kind;
            }, (LogicSer.ResStoneTakeOff res) =>
            {
                diamondMap.Clear();
                LoadDiamondPage(diamondMap, kind);
            });
        });

        // For each slot, a stone adds its Runes Needlevel to totalLevel and its item-config
        // attributes to totalAttribute; an empty slot has its children closed.
        foreach (var val in slotIndexMap)
        {
            var item = diamondMap.GetValue(val.Key);
            if (item != null)
            {
                // Throws if an inlaid item's id has no Runes row.
                var runesCfg  = idMap[item.ItemId];
                totalLevel += runesCfg.Needlevel;
                var stoneAttribute = new Attribute();
                stoneAttribute.ReadItemCnf(extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId));
                totalAttribute.Add(stoneAttribute);
                val.Value.ReloadViewListWithOldChild(0, ResourcesLoader.getItemSlotPrefab(), child =>
                {
                    child.GetComponent<ItemSlot>().Show(item).SetNameText(false).SetSlotBgShow(false);
                });
            }
            else
            {
                val.Value.CloseAllChild();
            }
            // item is declared inside the loop, so each slot's click handler sees its own stone or
            // null.
            val.Value.Btn(() =>
            {
                var net = LogicService.GetInstance().net;
                if (item != null)
                {
                    // Clicking a filled slot asks for confirmation, then removes only that slot
                    // locally after the server replies.
                    ExtentOfTips.Confirm("是否卸载该灵石", () =>
                    {
                        net.SendAndListen(MsgId.StoneTakeOff, (LogicSer.ReqStoneTakeOff req) =>
                        {
                            req.Index = new List<int> { val.Key };
                            req.Tp = kind;
                        }, (LogicSer.ResStoneTakeOff res) =>
                        {
                            diamondMap.Remove(val.Key);
                            LoadDiamondPage(diamondMap, kind);
                        });
                    });
                    return;
                }
                // Clicking an empty slot offers every owned stone of this colour's group for that
                // single slot.
                var runes = runeGroupList[(int)kind];
                List<Item> tempList = new List<Item>();
                foreach (var rune in runes)
                {
                    tempList.AddRange(ServerData.GetItemByItemId(rune.RunesId));
                }
                TipsManager.GetInstance().ItemShowFunctionWin(tempList, "选择需要装备的灵石", (select => {
                    net.SendAndListen(MsgId.StonePutOn, (LogicSer.ReqStonePutOn req) =>
                    {
                        req.Mark = new List<StoneMark> { new StoneMark() { Index = val.Key, ItemUid = select.ItemUUID } };
                        req.Tp = kind;
                    }, (LogicSer.ResStonePutOn res) =>
                    {
                        diamondMap.Clear();
                        foreach (var v in res.ItemMap)
                        {
                            diamondMap.Add(v.Key, v.Value);
                        }
                        LoadDiamondPage(diamondMap, kind);
                    });
                }), () => { });
            });
        }
        // Keeps the last tier in config order whose Type matches the colour and whose Rulevel is
        // within totalLevel. With tiers at 10, 20 and 30 listed in that order and totalLevel 25,
        // the tier at 20 is chosen.
        var runesGroup = PlanTable.ConfigManager.GetConfigList<RunesSkill>();
        var thisCnf = default(RunesSkill);
        foreach (var item in runesGroup)
        {
            if (item.Type == (int)kind && item.Rulevel <= totalLevel)
            {
                thisCnf = item;
            }
        }
        if (thisCnf != null)
        {
            // The tier's attribute goes into the panel total, while showAttribute holds it alone
            // for the hover text.
            totalAttribute.Add(thisCnf.Attribute);
            var showAttribute = new Attribute();
            showAttribute.Add(thisCnf.Attribute);
            centerSlot.ReloadViewListWithOldChild(0, child =>
            {
                child.GetComponent<Image>().sprite = ResourcesLoader.LoadAtlasSprite("common_p/gift", thisCnf.Icon);
            });
            tipsContent.Find<Text>("Name").text = thisCnf.SkillUnlock ?? "";
            tipsContent.Find<Text>("Info").text = thisCnf.SkillTxt + "\n" + extendItemShowCell.GetAttributeText(showAttribute, "\n", false);
            canOpen = true;
        }
        else
        {
            canOpen = false;
            centerSlot.CloseAllChild();
        }
        // The first child of attributeContent serves as the template for the attribute rows.
        extendItemShowCell.PutAttributeInContentView(totalAttribute, attributeContent, attributeContent.GetChild(0));
    }
}
