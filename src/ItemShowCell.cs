/*
 * Fills an item detail popup and formats attribute stats as text. A caller stores an item with
 * ShowEquip, may mark it as worn and add buttons, and the popup is only filled in OnEnable when
 * the object becomes active. OnDisable clears the buttons and restores the full panel height and
 * both attribute panels for the next use. For equipment, the item's configured stats are merged
 * with its two bonus attribute sets to give the stat rows, the luck and a combat power figure. The
 * static helpers write one row per non-zero stat into child Text objects, with bonus values in
 * green, or build the same stats into one string.
 */
using LogicSer;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public class ItemShowCell : MonoBehaviour
{
    Transform itemSlot;
    Text itemName;
    Text itemNeed;
    Text itemDesc;
    Text luckText;
    Text battleCntText;
    Transform contentPage;
    Transform baseAttributeContent;
    Transform superAttributeContent;
    /// <summary>
    /// The two attribute panels; closePage hides them and shrinks the popup, and OnDisable shows
    /// them again.
    /// </summary>
    GameObject baseAttribute;
    GameObject superAttribute;
    GameObject wearingMark;
    Transform btnGroup;
    Image topBgImg;
    /// <summary>
    /// Guards Awake so the public setters can call it before Unity has run it on an object that was
    /// never active, while the lookups still run only once.
    /// </summary>
    bool init_ = false;
    void Awake()
    {
        if (init_)
        {
            return;
        }
        init_ = true;
        Transform top = transform.Find("top");
        topBgImg = top.GetComponent<Image>();
         itemSlot = top.Find("itemBg");
         itemName = Utils.Find<Text>(top, "name");
         itemNeed = Utils.Find<Text>(top, "level");
         luckText = Utils.Find<Text>(top, "name/luck");
         battleCntText = Utils.Find<Text>(top, "battleCnt");
        btnGroup = transform.Find("btnGroup");
         wearingMark = top.Find("wearing").gameObject;
         itemDesc = Utils.Find<Text>(transform, "desc/Content/Text");
         baseAttribute = transform.Find("attribute1").gameObject;
         superAttribute = transform.Find("attribute2").gameObject;
         baseAttributeContent = transform.Find("attribute1/Content");
         superAttributeContent = transform.Find("attribute2/Content");
    }
    /// <summary>
    /// Atlas path that GetShowCellBg loads the rarity backgrounds from.
    /// </summary>
    static string bgImgRoot = "common_p/itemRankBg";
    /// <summary>
    /// Button callbacks with their labels, keyed by callback, so adding the same delegate twice
    /// makes Dictionary.Add throw ArgumentException; cleared in OnDisable.
    /// </summary>
    Dictionary<UnityAction, string> actionList = new Dictionary<UnityAction, string>();
    /// <summary>
    /// 普通高度
    /// </summary>
    static readonly float normalSize = 500;
    /// <summary>
    /// Current popup height: it starts at normalSize, loses the height of each closed page, and is
    /// reset in OnDisable.
    /// </summary>
    float curHeigh = normalSize;
    /// <summary>
    /// Subtracts the page's own rect height from the running height, applies it to this object,
    /// then hides the page. With a 120-high page, for example, 500 becomes 380, and closing both
    /// 120-high pages for a non-equipment item leaves 260.
    /// </summary>
    void closePage(Transform page)
    {
        curHeigh -= page.GetComponent<RectTransform>().rect.size.y;
        RectTransform rect = GetComponent<RectTransform>();
        Vector2 size = rect.sizeDelta;
        size.y = curHeigh;
        rect.sizeDelta = size;
        page.gameObject.SetActive(false);
    }
    public void AddBtnEvent(UnityAction action, string btnName)
    {
        // Called directly because buttons may be added before the object has ever been enabled.
        Awake();
        actionList.Add(action, btnName);
        int index = 0;
        // The first child is taken as the template before all children are closed, so btnGroup
        // must already hold at least one child.
        Transform v = btnGroup.GetChild(0);
        UtilsExtend.CloseAllChild(btnGroup, false);
        // Every call rebuilds all buttons from actionList, so adding a third action yields three
        // buttons. The index returned by each reload is passed into the next one so each entry
        // gets its own slot.
        foreach (var btn in actionList)
        {
            index = UtilsExtend.ReloadViewListWithOldChild(btnGroup, index, v, (child) =>
            {
                Utils.Find<Text>(child, "val").text = btn.Value;
                child.Btn(() =>
                {
                    // The shared ItemShow popup is hidden before the callback runs; a null
                    // callback only hides it.
                    ItemShow.GetInstance().gameObject.SetActive(false);
                    btn.Key?.Invoke();
                }, true);
            });
        }
    }
    /// <summary>
    /// Returns this so setup calls can be chained.
    /// </summary>
    public ItemShowCell setWearing(bool wearing)
    {
        Awake();
        wearingMark.SetActive(wearing);
        return this;
    }
    /// <summary>
    /// Only stores the item, because drawing happens in OnEnable. It must therefore be called
    /// before the object is activated, or OnEnable reads whatever item was stored before.
    /// </summary>
    public ItemShowCell ShowEquip(Item item)
    {
        Awake();
        equip = item;
        return this;
    }
    Item equip = null;
    /// <summary>
    /// Draws the whole popup from equip each time the object is enabled. If no config entry matches
    /// the item id, it returns at once and the previous texts and pages stay as they were.
    /// </summary>
    private void OnEnable()
    {
        PlanTable.Item info = extendOfConfig.GetConfigById<PlanTable.Item>(equip.ItemId);
        if (info == null) { return; }
        // The slot prefab is instantiated once and later reused through the slot's first child.
        if (itemSlot.childCount > 0)
        {
            itemSlot.GetChild(0).GetComponent<ItemSlot>().Show(equip).SetNameText(false);
        }
        else
        {
            GameObject.Instantiate(ResourcesLoader.getItemSlotPrefab(), itemSlot).GetComponent<ItemSlot>().Show(equip).SetSize().SetNameText(false);
        }
        // Background and name colour both come from equip.Star, so they always reflect the same
        // rank.
        topBgImg.sprite = GetShowCellBg(equip.Star);
        itemName.text = info.Name;
        itemName.color = Extend.StarColor(equip.Star);
        // The description begins with the sale price line followed by the config text; the
        // recovery stone case appends to it below.
        itemDesc.text = $"出售价格:{info.Price1}\n{info.ItemInfo}";
        // Non-equipment items show no luck or power and lose both attribute pages, so the popup
        // shrinks by both page heights.
        if (!equip.IsEquip())
        {
            battleCntText.text = "";
            luckText.text = "";
            closePage(baseAttribute.transform);
            closePage(superAttribute.transform);
            // Books, recovery stones and drugs show their required level, and recovery stones also
            // add per-second HP and MP recovery from the config's Ac and Ac2. Every other type
            // shows no level line.
            switch (equip.ItemType)
            {
                case EquipType.ItemTypeBOOK:
                    itemNeed.text = $@"需求等级:{info.NeedLevel}";
                    break;
                case EquipType.ItemTypeRecoverRock:
                    itemNeed.text = $@"需求等级:{info.NeedLevel}";
                    itemDesc.text += $"\nHP恢复{info.Ac}/s\tMP恢复{info.Ac2}/s";
                    break;
                case EquipType.ItemTypeDRUG:
                    itemNeed.text = $@"需求等级:{info.NeedLevel}";
                    break;
                default:
                    itemNeed.text = $@"";
                    break;
            }
        }
        else
        {
            // Base stats are read from the item config. AttributeSuper is passed as the extra set,
            // so its positive parts appear in green after the summed values.
            itemNeed.text = $@"等级:{info.NeedLevel}";
            Attribute itemInfoAttr = new Attribute();
            Extend.ReadItemCnf(itemInfoAttr, info);
            itemInfoAttr.PutAttributeInContentView(baseAttributeContent, baseAttributeContent.GetChild(0), equip.AttributeSuper);//基础属性绑定到基础属性的面板上。
            // If an item of star 4 or higher has no AttributeSuper, every base row gets a grey
            // "???" suffix.
            if (equip.AttributeSuper == null && equip.Star >= 4)
            {
                baseAttributeContent.AllChild((c) =>
                {
                    c.GetComponent<Text>().text += " (<color=#7e7e7e>???</color>)";
                    return true;
                });
            }
            // SuckAttribute fills the second panel on its own with no green extras. Without it,
            // that panel is closed and the height is reduced.
            if (equip.SuckAttribute != null)
            {
                equip.SuckAttribute.PutAttributeInContentView(superAttributeContent, superAttributeContent.GetChild(0));
            }
            else
            {
                closePage(superAttribute.transform);
            }
            Attribute all = new Attribute();
            // The config, suck and super sets are summed once here and feed both the luck line and
            // the combat power.
            all.Add(itemInfoAttr, equip.SuckAttribute, equip.AttributeSuper);
             
            // Luck adds the item's PlusLuck to the combined luck. For example, 2 plus 1 shows
            // 幸运+3, and a sum of 0 or less clears the text.
            if (all.Luck + equip.PlusLuck > 0)
            {
                luckText.text = $@"幸运+{all.Luck + equip.PlusLuck}";
            }
            else
            {
                luckText.text = $@"";
            }
            // Combat power is scored from the same combined set that EquipBattleCount uses, so the
            // two figures match.
            battleCntText.text = $@"{all.BattleCnt().NumShow()}(战斗力)";
        }
    }
    /// <summary>
    /// Maps stars 0 to 5 onto the white, green, blue, pink, red and yellow backgrounds; any other
    /// value falls back to white.
    /// </summary>
    private Sprite GetShowCellBg(int itemRank)
    {
        switch (itemRank)
        {
            case 0:
                return ResourcesLoader.LoadAtlasSprite(bgImgRoot, "white");
            case 1:
                return ResourcesLoader.LoadAtlasSprite(bgImgRoot, "green");
            case 2:
                return ResourcesLoader.LoadAtlasSprite(bgImgRoot, "blue");
            case 3:
                return ResourcesLoader.LoadAtlasSprite(bgImgRoot, "pink");
            case 4:
                return ResourcesLoader.LoadAtlasSprite(bgImgRoot, "red");
            case 5:
                return ResourcesLoader.LoadAtlasSprite(bgImgRoot, "yellow");
            default:
                return ResourcesLoader.LoadAtlasSprite(bgImgRoot, "white");
        }
    }
    /// <summary>
    /// Undoes what OnEnable and AddBtnEvent changed, restoring the 500 height and both pages, so
    /// the next OnEnable starts from the full layout and an empty button list.
    /// </summary>
    private void OnDisable()
    {
        UtilsExtend.CloseAllChild(btnGroup,false);
        actionList.Clear();

        curHeigh = normalSize;
        RectTransform rect = GetComponent<RectTransform>();
        Vector2 size = rect.sizeDelta;
        size.y = curHeigh;
        rect.sizeDelta = size;
        baseAttribute.SetActive(true);
        superAttribute.SetActive(true);
    }
}
public static class extendItemShowCell
{
    /// <summary>
    /// 得到装备的战斗力
    /// </summary>
    /// <param name="equip"></param>
    /// <returns></returns>
    public static int EquipBattleCount(this Item equip)
    {
        // A null item scores 0. Otherwise the config stats are summed with SuckAttribute and
        // AttributeSuper and scored, as in the popup's power line.
        if (equip == null)
        {
            return 0;
        }
        Attribute a = new Attribute();

        PlanTable.Item itemInfo = extendOfConfig.GetConfigById<PlanTable.Item>(equip.ItemId);
        Attribute attributeFromCnf = new Attribute();
        Extend.ReadItemCnf(attributeFromCnf, itemInfo);
        a.Add(attributeFromCnf, equip.SuckAttribute, equip.AttributeSuper);
        return (a.BattleCnt());
    }
    /// <summary>
    /// 打开属性的对话框
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public static ItemShowCell OpenDialog(this Item item)
    {
        // Opens the shared popup for this item with null as the second argument and returns its
        // cell, so callers can chain setWearing or AddBtnEvent.
        return ItemShow.GetInstance().OpenDailog(item, null);
    }
    /// <summary>
    /// Forwards to AttributeInContentView with an explicit template, an optional extra set and a
    /// luck value.
    /// </summary>
    public static void PutAttributeInContentView(this Attribute a, Transform content, Transform prefab, Attribute extra = null, int luck = 0)
    {
        AttributeInContentView(content, prefab, a, extra, luck);
    }
    /// <summary>
    /// Uses the content's first child as the template, with no extra set and a luck of 0, so the
    /// luck row stays hidden.
    /// </summary>
    public static void PutAttributeInContentView(this Attribute a, Transform content)
    {
        AttributeInContentView(content, content.GetChild(0), a, null, 0);
    }
    /// <summary>
    /// Writes one Text row per non-zero stat into content in a fixed order, using prefab as the row
    /// template. Each value is the sum of a and extra, and extra's positive parts are added in
    /// green.
    /// </summary>
    public static void AttributeInContentView(Transform content, Transform prefab, Attribute a, Attribute extra, int luck = 0)
    {
        // With neither set given, all rows are closed and nothing else is written.
        if (a == null && extra == null)
        {
            UtilsExtend.CloseAllChild(content, false);
            return;
        }
        Attribute total = new Attribute();
        total.Add(a);
        total.Add(extra);
        // Every row lambda shares index and advances it only when its row is shown. A zero stat
        // therefore hides its child, and the next stat is written to that same slot.
        int index = 0;
        //血量
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
             int val = total.Hp;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else if (extra != null && extra.Hp > 0)
            {
                // For example, a.Hp 120 and extra.Hp 30 give "血量:150(+30)" with "+30" in green.
                child.GetComponent<Text>().text = $"血量:{val}({$"+{extra.Hp}".ColorText("green")})";
            }
            else
            {
                child.GetComponent<Text>().text = $"血量:{val}";
            }
            index++;
        });
        //蓝量
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
        
            int val = total.Mp;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else
            if (extra != null && extra.Mp > 0)
            {
                child.GetComponent<Text>().text = $"蓝量:{val}({$"+{extra.Mp}".ColorText("green")})";
            }
            else
            {
                child.GetComponent<Text>().text = $"蓝量:{val}";
            }
            index++;
        });
        //攻击
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
        
            int min = total.AtkMin;
            int max = total.AtkMax;
            // A range row is hidden only when both ends are zero. A total of 10-20 with extra
            // AtkMin 0 and AtkMax 5 shows "攻击:10-20(+5)", so only the max end is annotated.
            if (min == 0 && max == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else
            if (extra != null && (extra.AtkMin > 0 || extra.AtkMax > 0))
            {
                child.GetComponent<Text>().text = $"攻击:{min}{(extra.AtkMin > 0 ? $"(+{extra.AtkMin})".ColorText("green") : "")}-{max}{(extra.AtkMax > 0 ? $"(+{extra.AtkMax})".ColorText("green") : "")}";
            }
            else
            {
                child.GetComponent<Text>().text = $"攻击:{min}-{max}";
            }
            index++;
        });
        //魔法
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
        
            int min = total.MagicMin;
            int max = total.MagicMax;
            if (min == 0 && max == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else
            if (extra != null && (extra.MagicMin > 0 || extra.MagicMax > 0))
            {
                child.GetComponent<Text>().text = $"魔法:{min}{(extra.MagicMin > 0 ? $"(+{extra.MagicMin})".ColorText("green") : "")}-{max}{(extra.MagicMax > 0 ? $"(+{extra.MagicMax})".ColorText("green") : "")}";
            }
            else
            {
                child.GetComponent<Text>().text = $"魔法:{min}-{max}";
            }
            index++;
        });
        //道术
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
            
            int min = total.DaoMin;
            int max = total.DaoMax;
            if (min == 0 && max == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else
            if (extra != null && (extra.DaoMin > 0 || extra.DaoMax > 0))
            {
                child.GetComponent<Text>().text = $"道术:{min}{(extra.DaoMin > 0 ? $"(+{extra.DaoMin})".ColorText("green") : "")}-{max}{(extra.DaoMax > 0 ? $"(+{extra.DaoMax})".ColorText("green") : "")}";
            }
            else
            {
                child.GetComponent<Text>().text = $"道术:{min}-{max}";
            }
            index++;
        });
        //防御
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
            int min = total.DefMin;
            int max = total.DefMax;
            if (min == 0 && max == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else
            if (extra != null && (extra.DefMin > 0 || extra.DefMax > 0))
            {
                child.GetComponent<Text>().text = $"防御:{min}{(extra.DefMin > 0 ? $"(+{extra.DefMin})".ColorText("green") : "")}-{max}{(extra.DefMax > 0 ? $"(+{extra.DefMax})".ColorText("green") : "")}";
            }
            else
            {
                child.GetComponent<Text>().text = $"防御:{min}-{max}";
            }
            index++;
        });
        //魔防
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
        
            int min = total.MDefMin;
            int max = total.MDefMax;
            if (min == 0 && max == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else
            if (extra != null && (extra.MDefMin > 0 || extra.MDefMax > 0))
            {
                child.GetComponent<Text>().text = $"魔防:{min}{(extra.MDefMin > 0 ? $"(+{extra.MDefMin})".ColorText("green") : "")} - {max} {(extra.MDefMax > 0 ? $"(+{extra.MDefMax})".ColorText("green") : "")}";
            }
            else
            {
                child.GetComponent<Text>().text = $"魔防:{min}-{max}";
            }
            index++;
        });
        //暴击
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
        
            int val = total.Critical;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else
            if (extra != null && extra.Critical > 0)
            {
                // Percent stats put the green bonus before the % sign; a total of 8 with extra 3
                // gives "暴击率:8(+3)%".
                child.GetComponent<Text>().text = $"暴击率:{val}{$"({$"+{extra.Critical}".ColorText("green")})"}%";
            }
            else
            {
                child.GetComponent<Text>().text = $"暴击率:{val}%";
            }
            index++;
        });
        //暴击伤害
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
        
            int val = total.CriticalDmg;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else
            if (extra != null && extra.CriticalDmg > 0)
            {
                child.GetComponent<Text>().text = $"暴击伤害:{val}{$"({$"+{extra.CriticalDmg}".ColorText("green")})"}%";
            }
            else
            {
                child.GetComponent<Text>().text = $"暴击伤害:{val}%";
            }
            index++;
        });
        //精确
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
        
            int val = total.Hit;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else
            if (extra != null && extra.Hit > 0)
            {
                child.GetComponent<Text>().text = $"精准:{val}{$"({$"+{extra.Hit}".ColorText("green")})"}%";
            }
            else
            {
                child.GetComponent<Text>().text = $"精准:{val}%";
            }
            index++;
        });
        //幸运值
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
            
            // This row reads the luck argument, not total.Luck, so it is hidden unless a caller
            // passes luck. The calls in ItemShowCell pass none, so luck appears there only in
            // luckText.
            int val = luck;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
                return;
            } else 
            if (extra != null && extra.Luck > 0)
            {
                child.GetComponent<Text>().text = $"幸运值:{val}{$"({$"+{extra.Luck}".ColorText("green")})"}";
            }
            else
            {
                child.GetComponent<Text>().text = $"幸运值:{val}";
            }
            index++;
        });
        //攻速
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
            
            int val = total.AtkSpeed;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else
            if (extra != null && extra.AtkSpeed > 0)
            {
                // Attack speed is shown in milliseconds, with any bonus placed before the unit.
                child.GetComponent<Text>().text = $"攻击速度:{val}{$"({$"+{extra.AtkSpeed}".ColorText("green")})"}ms";
            }
            else
            {
                child.GetComponent<Text>().text = $"攻击速度:{val}ms";
            }
            index++;
        });
        //每秒回血
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
        
            int val = total.HpRecover;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else
            if (extra != null && extra.HpRecover > 0)
            {
                child.GetComponent<Text>().text = $"每秒回血:{val}{$"({$"+{extra.HpRecover}".ColorText("green")})"}";
            }

            else
            {
                child.GetComponent<Text>().text = $"每秒回血:{val}";
            }
            index++;
        });
        //每秒回蓝
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
        
            int val = total.MpRecover;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else
            if (extra != null && extra.MpRecover > 0)
            {
                child.GetComponent<Text>().text = $"每秒回蓝:{val}{$"({$"+{extra.MpRecover}".ColorText("green")})"}";
            }

            else
            {
                child.GetComponent<Text>().text = $"每秒回蓝:{val}";
            }
            index++;
        });
        //经验增强
        UtilsExtend.ReloadViewListWithOldChild(content, index, prefab, (child) =>
        {
        
            int val = total.ExpUp;
            if (val == 0)
            {
                child.gameObject.SetActive(false);
                return;
            }
            else
            if (extra != null && extra.ExpUp > 0)
            {
                // Experience boost is a percentage and is the last row, so after it index equals
                // the number of rows shown.
                child.GetComponent<Text>().text = $"经验增强:{val}{$"({$"+{extra.ExpUp}".ColorText("green")})"}%";
            }

            else
            {
                child.GetComponent<Text>().text = $"经验增强:{val}%";
            }
            index++;
        });

    }
    /// <summary>
    /// Builds a plain string of a's non-zero stats with no bonus split. Luck comes from a itself,
    /// and damage increase and reduction are added only when show is true.
    /// </summary>
    public static string GetAttributeText(this Attribute a, string spliter = "\n", bool show = false)
    {
        // Each entry is prefixed with spliter and the ends are trimmed at the return, so an
        // attribute with every stat zero gives an empty string.
        string text = "";
        int val = 0;
        val = a.Hp;
        if (val != 0)
        {
            text += $"{spliter}血量:{val}";
        }
        val = a.Mp;
        if (val != 0)
        {
            text += $"{spliter}蓝量:{val}";
        }
        //攻击
        int min = a.AtkMin;
        int max = a.AtkMax;
        // A range is included when either end is non-zero, which is the same test the panel rows
        // use to decide what to show.
        if (min != 0 || max != 0)
        {
            text += $"{spliter}攻击:{min}-{max}";
        }
        //魔法
         min = a.MagicMin;
         max = a.MagicMax;
        if (min != 0 || max != 0)
        {
            text += $"{spliter}魔法:{min}-{max}";
        }
        //道术
         min = a.DaoMin;
         max = a.DaoMax;
        if (min != 0 || max != 0)
        {
            text += $"{spliter}道术:{min}-{max}";
        }
        //防御
         min = a.DefMin;
         max = a.DefMax;
        if (min != 0 || max != 0)
        {
            text += $"{spliter}防御:{min}-{max}";
        }
        //魔防
         min = a.MDefMin;
         max = a.MDefMax;
        if (min != 0 || max != 0)
        {
            text += $"{spliter}魔防:{min}-{max}";
        }
        if (show)
        {
            //伤害加深
             val = a.DmgIncr;
            if (val != 0)
            {
                text += $"{spliter}伤害加深:{val}%";
            }
            //伤害减免
             val = a.DmgDesc;
            if (val != 0)
            {
                text += $"{spliter}伤害减免:{val}%";
            }
        }
        
        //暴击
         val = a.Critical;
        // After the ranges, the order differs from the panel rows: luck comes from a, and
        // experience boost precedes the per-second recovery.
        if (val != 0)
        {
            text += $"{spliter}暴击率:{val}%";
        }
        //暴击伤害
         val = a.CriticalDmg;
        if (val != 0)
        {
            text += $"{spliter}暴击伤害:{val}%";
        }
        //精确
         val = a.Hit;
        if (val != 0)
        {
            text += $"{spliter}精准:{val}%";
        }
        //幸运值
         val = a.Luck;
        if (val != 0)
        {
            text += $"{spliter}幸运值:{val}";
        }
        //攻速
         val = a.AtkSpeed;
        if (val != 0)
        {
            text += $"{spliter}攻击速度:{val}ms";
        }
        //经验增强
         val = a.ExpUp;
        if (val != 0)
        {
            text += $"{spliter}经验增强:{val}%";
        }
        //每秒回血
         val = a.HpRecover;
        if (val != 0)
        {
            text += $"{spliter}每秒回血:{val}";
        }
        //每秒回蓝
         val = a.MpRecover;
        if (val != 0)
        {
            text += $"{spliter}每秒回蓝:{val}";
        }
        // Trim strips any of spliter's characters from both ends, not the string as a whole. With
        // "\n", Hp 100 and Critical 5, "\n血量:100\n暴击率:5%" becomes "血量:100\n暴击率:5%", and with ", "
        // any leading or trailing commas and spaces are removed.
        return text.Trim(spliter.ToCharArray());
    }
}
