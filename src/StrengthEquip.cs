/*
 * Upgrades the twelve worn equipment slots and shows their strengthening levels, costs and
 * rewards. equipIndexMap links each EquipIndex to its slot icon. FlashPage reads roleData.SlotList
 * to label each icon, sums the reward attributes of every slot's current level, finds the lowest
 * level across all slots and picks the whole-body bonus row for it. Clicking a slot records
 * curIndex and calls LoadSlotNeed, which highlights the slot and shows the next level's cost and
 * attribute change. Strength sends the upgrade for curIndex, writes the returned level into
 * SlotList, then redraws the cost panel and reruns FlashPage.
 */
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using Attribute = LogicSer.Attribute;

public class StrengthEquip:MonoBehaviour
{
    /// <summary>
    /// Child names are used as they stand; a missing child leaves a null value here, and
    /// LoadSlotNeed returns early when its lookup gives null.
    /// </summary>
    private Dictionary<EquipIndex, Transform> equipIndexMap = new Dictionary<EquipIndex, Transform>();

    private Transform needItemContent;
    private Transform attributeContent;
    private Transform strengthTotalTip;
    private Transform upgradeMax;
    private Text upgradeAttributeText;
    private Text oldAttributeText;

    /// <summary>
    /// All BlacksmithLevel rows, read once in Awake; FlashPage scans them for the whole-body bonus.
    /// </summary>
    private List<BlacksmithLevel> totalLevelAttribute;

    private EquipIndex curIndex;
    private Transform lastSlot;
    /// <summary>
    /// The whole-body bonus row matched to the lowest slot level; it stays null until some row has
    /// a Level at or below that level.
    /// </summary>
    private BlacksmithLevel curMinCnf;

    private void Awake()
    {
        totalLevelAttribute = ConfigManager.GetConfigList<BlacksmithLevel>();

        var wIndex = transform.Find("wearingIndex");

        equipIndexMap.Add(EquipIndex.Weapon, wIndex.Find("weapon"));
        equipIndexMap.Add(EquipIndex.Cloth, wIndex.Find("cloth"));
        equipIndexMap.Add(EquipIndex.Belt, wIndex.Find("blet"));
        equipIndexMap.Add(EquipIndex.Shoes, wIndex.Find("shoes"));
        equipIndexMap.Add(EquipIndex.HandOne, wIndex.Find("hand1"));
        equipIndexMap.Add(EquipIndex.HandTwo, wIndex.Find("hand2"));
        equipIndexMap.Add(EquipIndex.RingOne, wIndex.Find("ring1"));
        equipIndexMap.Add(EquipIndex.RingTwo, wIndex.Find("ring2"));
        equipIndexMap.Add(EquipIndex.Medal, wIndex.Find("medal"));
        equipIndexMap.Add(EquipIndex.NeckLace, wIndex.Find("necklace"));
        equipIndexMap.Add(EquipIndex.Het, wIndex.Find("helmat"));
        equipIndexMap.Add(EquipIndex.Jewel, wIndex.Find("hunyu"));

        attributeContent = wIndex.Find("attribute/Viewport/Content");


        var down = transform.Find("bottom");

        strengthTotalTip = down.Find("TotalAttribute");
        upgradeMax = down.Find("UpgradeLevel");
        needItemContent = down.Find("needItem");

        oldAttributeText = Utils.Find<Text>(down, "attributeChange/old");
        upgradeAttributeText = Utils.Find<Text>(down, "attributeChange/upgrade");

        down.Find("btn").Btn(() => { Strength(); });

        // FlashPage runs here once and again after each upgrade; OnEnable only refreshes the level
        // cap text.
        FlashPage ();

        var tipPage = down.Find("tipAttribute");
        var tipsText = Utils.Find<Text>(tipPage, "Text");

        // Hovering the whole-body label shows curMinCnf's reward attributes one per line, and
        // shows nothing when no row matched.
        strengthTotalTip.OnEvent(EventTriggerType.PointerEnter, _ =>
        {
            if (curMinCnf == null)
            {
                return;
            }

            tipPage.gameObject.SetActive(true);
            var tipAttr = new Attribute();
            tipAttr.Add(curMinCnf.RewardAttribute);
            tipsText.text = extendItemShowCell.GetAttributeText(tipAttr, "\n", false);
        });

        strengthTotalTip.OnEvent(EventTriggerType.PointerExit, _ =>
        {
            tipPage.gameObject.SetActive(false);
        });
    }

    private void OnEnable()
    {
        // The cap shown is the role's level from ServerData.RoleLevel.
        Utils.Find<Text>(upgradeMax, "Text").text =
            string.Format("强化上限{0}", ServerData.RoleLevel());
    }

    private void FlashPage()
    {
        var roleData = ServerData.GetRoleData();

        var attribute = new Attribute();
        var attrCount = 0;
        // 999 is only a starting value; with twelve slots it is always replaced, and any slot
        // missing from SlotList forces the minimum to 0.
        var attrMin = 999;
        
        foreach (var pair in equipIndexMap)
        {
            var lvText = Utils.Find<Text>(pair.Value, "LvImg/Text");
            
            lvText.text = "+0";

            LogicSer.EquipSlotStrength slotInfo = null;
            
            // SlotList holds only slots that have an entry, and the first entry whose Index
            // matches is used.
            foreach (var slotAttr in roleData.SlotList)
            {
                if (slotAttr.Index != pair.Key)
                {
                    continue;
                }

                slotInfo = slotAttr;
                lvText.text = string.Format("+{0}", slotAttr.StrengthLevel);
                break;
            }

            if (slotInfo != null)
            {
                // Strength configs are looked up with the level as id, so a slot at +3 adds the
                // reward of config 3; nothing is added if that id has no row.
                var strengthLv = extendOfConfig.GetConfigById<PlanTable.EquipSlotStrength>(slotInfo.StrengthLevel);

                if (strengthLv != null)
                {
                    attribute.Add(strengthLv.RewardAttribute);
                    attrCount += strengthLv.Attribute;
                }

                if (slotInfo.StrengthLevel < attrMin)
                {
                    attrMin = slotInfo.StrengthLevel;
                }
            }
            else
            {
                attrMin = 0;
            }

            // The handler captures slotInfo as found in this pass, and the FlashPage that follows
            // an upgrade sets it again with the fresh entry.
            pair.Value.Btn(() =>
            {
                curIndex = pair.Key;
                LoadSlotNeed(slotInfo);
            });
        }

        Utils.Find<Text>(strengthTotalTip, "Text").text =
            string.Format("全身强化+{0}", attrMin);

        extendItemShowCell.PutAttributeInContentView(attribute, attributeContent);

        // The last row in list order with Level at or below the minimum wins; with a minimum of 4
        // and rows at levels 0, 3 and 5, the level 3 row is chosen.
        for (var i = 0; i < totalLevelAttribute.Count; i++)
        {
            var item = totalLevelAttribute[i];

            if (item.Level <= attrMin)
            {
                curMinCnf = item;
            }
        }
    }

    private void LoadSlotNeed(LogicSer.EquipSlotStrength slotInfo)
    {
        // The previously highlighted slot is reset to white before the new one turns yellow.
        if (lastSlot != null)
        {
            lastSlot.GetComponent<Image>().color = Color.white;
        }
        
        lastSlot = equipIndexMap.GetValue(curIndex);

        if (lastSlot == null)
        {
            return;
        }
        
        lastSlot.GetComponent<Image>().color = Color.yellow;

        var roleData = ServerData.GetRoleData();

        // A slot with no SlotList entry gets one at level 0, added to roleData so that later
        // lookups and Strength's reply handler find it.
        if (slotInfo == null)
        {
            slotInfo = roleData.SlotList.FirstOrDefault(s => s.Index == curIndex);
        }
        if (slotInfo == null)
        {
            slotInfo = new LogicSer.EquipSlotStrength() {Index = curIndex};
            roleData.SlotList.Add(slotInfo);
        }

        // The cost is that of the next level, config id StrengthLevel + 1. Its Item field is split
        // on '#' into item id and count, so 1001#5 means five of item 1001; a part that fails to
        // parse gives 0.
        var cnf = extendOfConfig.GetConfigById<PlanTable.EquipSlotStrength>(slotInfo.StrengthLevel + 1);
        if (cnf == null)
        {
            return;
        }
        var need = cnf.Item.Split('#');

        int.TryParse(need[0], out var itemId);
        int.TryParse(need[1], out var itemCount);

        // Cell 0 shows the material and cell 1 the gold cost in the game coin.
        UtilsExtend.ReloadViewListWithOldChild(needItemContent, 0, ResourcesLoader.getItemSlotPrefab(), child =>
        {
            var slot = child.GetComponent<ItemSlot>();

            slot.Show(itemId, itemCount);
        });
        UtilsExtend.ReloadViewListWithOldChild(needItemContent, 1, ResourcesLoader.getItemSlotPrefab(), child =>
        {
            var slot = child.GetComponent<ItemSlot>();
            
            slot.Show(ServerData.gameCoinId, cnf.NeedGold);
        });

        // Above level 0 the old text shows the current level's reward; at level 0 it is blank and
        // only the next level's reward is shown.
        if (slotInfo.StrengthLevel > 0)
        {
            var attr = new Attribute();
            var curCnf = extendOfConfig.GetConfigById<PlanTable.EquipSlotStrength>(slotInfo.StrengthLevel);
            
            attr.Add(curCnf.RewardAttribute);
            oldAttributeText.text = string.Format("{0}\n<color=yellow>部位全属性增加{1}%</color>", extendItemShowCell.GetAttributeText(attr, "\n", false), curCnf.Attribute);
            
            attr = new Attribute();
            attr.Add(cnf.RewardAttribute);
            upgradeAttributeText.text = string.Format("{0}\n<color=yellow>部位全属性增加{1}%</color>", extendItemShowCell.GetAttributeText(attr, "\n", false), cnf.Attribute);
        }
        else
        {
            oldAttributeText.text = "";
            
            var attr = new Attribute();
            attr.Add(cnf.RewardAttribute);
            
            upgradeAttributeText.text = string.Format("{0}\n<color=yellow>部位全属性增加{1}%</color>", extendItemShowCell.GetAttributeText(attr, "\n", false), cnf.Attribute);
        }
    }

    private void Strength()
    {
        // No request is sent until a slot is chosen; a tip is shown instead.
        if (curIndex == EquipIndex.Null)
        {
            ExtentOfTips.Fly("请先选择格子");
            return;
        }
        
        LogicService.GetInstance().net.SendAndListen<ReqStrengthEquipSlot, ResStrengthEquipSlot>(MsgId.StrengthEquipSlot, req =>
        {
            req.Index = curIndex;
        }, res =>
        {
            var roleData = ServerData.GetRoleData();

            // Only the entry matching the returned Index is updated, with the level the server
            // reports, before the panel and totals are redrawn.
            foreach (var slot in roleData.SlotList)
            {
                if (slot.Index != res.Index)
                {
                    continue;
                }
                slot.StrengthLevel = res.CurLevel;
                LoadSlotNeed (slot);
                break;
            }
            
            FlashPage();
        });
    }
}
