/*
 * Drives the hero panel: a level and experience bar, a list of attribute rows with inheritance
 * rates, a row of experience items that level the hero when pressed, and an endless scroll of the
 * package's equipment. Awake resolves child nodes by path. OnEnable rebuilds the experience item
 * list, and in Unity it first runs before Start. Start then fills the package, attribute and
 * experience views and subscribes the attribute redraw to AttributeChange. Data is read from
 * ServerData; only the level-up response writes back, setting Lv and CurExp before redrawing the
 * bar.
 */
using DG.Tweening;
using LogicSer;
using Mopsicus.InfiniteScroll;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HeroPage : MonoBehaviour
{

    Transform attributeContent;
    Transform packageContent;
    Transform expItemContent;
    EndlessScroll packageScroll;
    Text levelText;
    Image expRate;
    /// <summary>
    /// Lookups use fixed hierarchy paths; transform.Find returns null when a path is absent, so a
    /// renamed child leaves its field null for every later method.
    /// </summary>
    void Awake()
    {
        levelText = Utils.Find<Text>(transform, "expBar/Text");
        expRate = Utils.Find<Image>(transform, "expBar/val");
        attributeContent = transform.Find("Attribute");
        packageScroll = Utils.Find<EndlessScroll>(transform, "PackageContent");
        packageContent = transform.Find("PackageContent/Viewport/Content");
        expItemContent = transform.Find("expBar/ItemList/Viewport/Content");
    }

    // Start is called before the first frame update
    void Start()
    {
        loadPackContent();
        FlashAttribute();
        FlashExp();
        // Only the attribute rows react to this event; the experience bar and package scroll are
        // not redrawn by it.
        EventManager.Add(EventManager.EType.AttributeChange, () =>
        {
            FlashAttribute();
        });
        UIManager.SetUI(this.gameObject, UIManager.UIType.HeroPage, false);
    }
    /// <summary>
    /// Rebuilds on every activation so the list matches the package each time the page is shown.
    /// </summary>
    void OnEnable()
    {
        FlashExpItemList();
    }
    /// <summary>
    /// The level config is fetched by the hero's current level. The fill is current experience over
    /// that level's requirement: CurExp 30 with exp 120 shows "30/120" and fills 0.25. The float
    /// cast matters because integer division would give 0 below the cap.
    /// </summary>
    void FlashExp()
    {
        var hero = ServerData.GetHeroData();
        var yuanshen = extendOfConfig.GetConfigById<PlanTable.YuanShenLevelCnf>(hero.Lv);
        levelText.text = $"Lv.{hero.Lv}  经验 {hero.CurExp}/{yuanshen.exp}";
        expRate.fillAmount = (float)hero.CurExp / yuanshen.exp;
    }
    /// <summary>
    /// Hides the old children and refills them in place; tmpIndex carries the next child position
    /// through each ReloadViewListWithOldChild call. Equipment is skipped, and only items whose
    /// config Shape starts with field "7" get a slot.
    /// </summary>
    void FlashExpItemList()
    {
        int itemCounts = ServerData.GetRoleData().Package.Items.Count;
        int tmpIndex = 0;
        UtilsExtend.CloseAllChild(expItemContent);
        ServerData.AllPackageItem((item) =>
        {
            if (Extend.IsEquip(item))
            {
                return true;
            }
            var itemConf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
            // A Shape of "7#x" splits into ["7", "x"], so arr[0] is "7" and the item is listed.
            var arr = itemConf.Shape.Split('#');
            var shapeTpye = arr[0];
            if (shapeTpye == "7")
            {
                tmpIndex = UtilsExtend.ReloadViewListWithOldChild(expItemContent, tmpIndex, ResourcesLoader.getItemSlotPrefab(), (child) =>
                {
                    var slot = child.GetComponent<ItemSlot>();
                    slot.Show(item);
                    var net = LogicService.GetInstance().net;
                    // A press sends the item UUID as a level-up request. The response overwrites
                    // the hero's CurExp and Lv, then redraws the bar and this slot from the
                    // captured item.
                    Utils.OnPress(child, () =>
                    {
                        net.SendAndListen<ReqHeroExpLvUp, ResHeroExpLvUp>(MsgId.HeroExpLvUp, req =>
                        {
                            req.ItemUid = item.ItemUUID;
                        }, res =>
                        {
                            var hero = ServerData.GetHeroData();
                            hero.CurExp = res.CurExp;
                            hero.Lv = res.CurLv;
                            FlashExp();
                            slot.Show(item);
                        }, true);
                    }, 100);
                });
            }
            return true;
        });
    }

    /// <summary>
    /// Fills attributeContent in a fixed order, with each stat row followed by its rate row. index
    /// threads the child position, so the call order here is the on-screen row order. suffixValue
    /// reads AttributeRateMap by key, so keys 1 to 5 are expected to be present.
    /// </summary>
    void FlashAttribute()
    {
        int index = 0;
        var hero = ServerData.GetHeroData();
        LogicSer.Attribute heroAttribute = hero.RoleAttribute;
        string suffixValue(int attrRateIndex)
        {
            string arr = $"继承:{hero.AttributeRateMap[attrRateIndex]}%";
            return arr;
        }
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = $"HP:{heroAttribute.Hp}";
        });
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = suffixValue(1);
        });
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = $"MP:{heroAttribute.Mp}";
        });
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = suffixValue(2);
        });
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = $"防御:{heroAttribute.DefMin}-{heroAttribute.DefMax}";
        });
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = suffixValue(3);
        });
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = $"魔防:{heroAttribute.MDefMin}-{heroAttribute.MDefMax}";
        });
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = suffixValue(4);
        });
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = $"攻击:{heroAttribute.AtkMin}-{heroAttribute.AtkMax}";
        });
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = suffixValue(5);
        });
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = $"魔法:{heroAttribute.MagicMin}-{heroAttribute.MagicMax}";
        });
        // This rate row and the last one read key 5, the same key as the row after attack.
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = suffixValue(5);
        });
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = $"道术:{heroAttribute.DaoMin}-{heroAttribute.DaoMax}";
        });
        index = UtilsExtend.ReloadViewListWithOldChild(attributeContent, index, (child) =>
        {
            child.GetComponent<Text>().text = suffixValue(5);
        });
    }
    /// <summary>
    /// Gathers the package's equipment into tmpList. When the list is empty, all content children
    /// are hidden and the scroll is left unconfigured. Otherwise it sets up EndlessScroll with rows
    /// of up to 8 slots at a fixed height of 110.
    /// </summary>
    void loadPackContent()
    {
        var list = ServerData.GetRoleData().Package.Items;
        List<Item> tmpList = new List<Item>();
        for (int index = 0; index < list.Count; index++)
        {
            var item = list[index];
            if (Extend.IsEquip(item))
            {
                tmpList.Add(item);
            }
        }
        if (tmpList.Count == 0)
        {
            UtilsExtend.CloseAllChild(packageContent);
            return;
        }
        // The row count is integer division plus one: 20 items give 20/8+1 = 3 rows. 16 items also
        // give 3, and the third row fills with nothing.
        int count = tmpList.Count / 8 + 1;
        int pullCount = 2;
        // The first existing content child serves as the row template, so content must hold at
        // least one child when this runs.
        packageScroll.Prefab = packageContent.GetChild(0).gameObject;
        packageScroll.OnFill = (offset, itemPrefab) =>
        {
            // The offset wraps modulo the row count. With 20 items (3 rows), offset 4 maps to row
            // 1, which shows items 8 to 15.
            int tmpOffset = offset % (tmpList.Count / 8 + 1);
            int maxIndex = (tmpOffset + 1) * 8;
            int tmpIndex = 0;
            UtilsExtend.CloseAllChild(itemPrefab.transform, false);
            for (int myIndex = tmpOffset * 8; myIndex < maxIndex; myIndex++)
            {
                if (myIndex >= tmpList.Count)
                {
                    break;
                }
                // for-loop variables are shared by every closure made in the loop, so the index is
                // copied for the callback to see this iteration's value.
                int childIndex = myIndex;
                tmpIndex = UtilsExtend.ReloadViewListWithOldChild(itemPrefab.transform, tmpIndex, ResourcesLoader.getItemSlotPrefab(), (child) =>
                {
                    var item = tmpList[childIndex];
                    var slot = child.GetComponent<ItemSlot>();
                    slot.Show(item);
                    // The slot's interaction is delegated to the RolePackage page looked up from
                    // UIManager.
                    UIManager.GetUI<RolePackage>(UIManager.UIType.RolePackage).ItemFunction(item, slot, false);
                });
            }
        };

        packageScroll.OnHeight = index => 110;
        packageScroll.ItemSpacing = 1;
        // Each pull raises count by 2 and asks the scroll to add 2 rows in the pull direction.
        // Because OnFill wraps offsets, the added rows repeat earlier rows.
        packageScroll.OnPull = direction =>
        {
            count += pullCount;
            packageScroll.ApplyDataTo(count, pullCount, direction);
        };
        packageScroll.InitData(count);
    }

}
