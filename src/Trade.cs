/*
 * Drives a trade panel with four tabs: own backpack to list, all listings to buy, own active
 * listings to withdraw, and own history. Each tab fills the same itemContent list, feeding the
 * index returned by ReloadViewListWithOldChild into the next call, and calls CloseAllChild when no
 * row was shown. The star, type and name filters are fields shared by the loaders. Changing a
 * filter re-runs lastFunction, which the backpack and all-listings tabs set; the other two tabs
 * clear it, so filters do not refresh them. The all-listings tab fetches once per toggle-on and
 * then builds rows in a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class Trade : MonoBehaviour
{
    private Transform itemContent;
    private SocketTcp net;
    private LogicSer.TradeType tradeType;
    /// <summary>
    /// Reload action for the current tab, invoked after any filter change; null means the tab
    /// ignores filters.
    /// </summary>
    private Action lastFunction;
    /// <summary>
    /// Minimum star an equipment item needs to be listed or shown; non-equipment ignores it.
    /// </summary>
    private int starLimit = 4;
    private Coroutine allSellingListLoad;
    private ResShowShopItemList shopList;
    private string itemName = "";

    private void Awake()
    {
        starLimit = 4;
        net = LogicService.GetInstance().net;
        itemContent = transform.Find("ScrollView/Viewport/Content");
        Transform btns = transform.Find("Btns");
        Utils.Find<Toggle>(btns, "putOnTag").onValueChanged.AddListener((val) =>
        {
            if (val)
            {
                LoadMyPackage();
                lastFunction = LoadMyPackage;
            }
        });

        Utils.Find<Toggle>(btns, "mySellTag").onValueChanged.AddListener((val) =>
        {
            if (val)
            {
                LoadHistory();
                lastFunction = null;
            }
        });

        Utils.Find<Toggle>(btns, "allSellListTag").onValueChanged.AddListener((val) =>
        {
            if (val)
            {
                // A fresh listing snapshot is requested each time this tab turns on; filter
                // changes only re-run the coroutine over the cached shopList.
                net.SendAndListen<ReqShowShopItemList, ResShowShopItemList>(MsgId.ShowShopItemList, (req) =>
                {
                    req.Tp = TradeType.All;
                }, (res) =>
                {
                    // The reply can arrive after the user has switched tabs, so it is dropped
                    // unless this toggle is still on.
                    if (!Utils.Find<Toggle>(btns, "allSellListTag").isOn) return;
                    shopList = res;
                    // A running build is stopped first, so two coroutines never write into
                    // itemContent at once.
                    if (allSellingListLoad != null) UIManager.GetInstance().StopCoroutine(allSellingListLoad);
                    allSellingListLoad = UIManager.GetInstance().StartCoroutine(LoadAllSellingList());
                });
                lastFunction = () =>
                {
                    if (allSellingListLoad != null) UIManager.GetInstance().StopCoroutine(allSellingListLoad);
                    allSellingListLoad = UIManager.GetInstance().StartCoroutine(LoadAllSellingList());
                };
            }
            else
            {
                // Leaving the tab stops an unfinished build and clears the handle so later checks
                // do not stop a finished one.
                if (allSellingListLoad != null)
                {
                    UIManager.GetInstance().StopCoroutine(allSellingListLoad);
                    allSellingListLoad = null;
                }
            }
        });

        Utils.Find<Toggle>(btns, "mySellingTag").onValueChanged.AddListener((val) =>
        {
            if (val)
            {
                LoadMySellList();
                lastFunction = null;
            }
        });
        // The backpack tab is loaded on Awake, and its loader becomes the first filter-reload
        // target.
        lastFunction = LoadMyPackage;
        LoadMyPackage();

        Utils.Find<Dropdown>(transform, "ddnStar").onValueChanged.AddListener((val) =>
        {
            // Indexes 0 and 1 both give 4 and index 2 gives 5; any other index leaves starLimit
            // unchanged.
            switch (val)
            {
                case 0:
                    starLimit = 4;
                    break;
                case 1:
                    starLimit = 4;
                    break;
                case 2:
                    starLimit = 5;
                    break;
            }
            lastFunction?.Invoke();
        });

        Utils.Find<Dropdown>(transform, "ddnType").onValueChanged.AddListener((val) =>
        {
            // Dropdown index maps to type: 0 All, 1 Equip, 2 Book; other indexes keep the previous
            // type.
            switch (val)
            {
                case 0:
                    tradeType = TradeType.All;
                    break;
                case 1:
                    tradeType = TradeType.Equip;
                    break;
                case 2:
                    tradeType = TradeType.Book;
                    break;
            }
            lastFunction?.Invoke();
        });

        Utils.Find<InputField>(transform, "idSearch").onEndEdit.AddListener((str) =>
        {
            itemName = str;
            lastFunction?.Invoke();
        });

        transform.Find("sellPage/bg").Btn(() =>
        {
            transform.Find("sellPage").gameObject.SetActive(false);
        });
    }
    /// <summary>
    /// Walks the cached shopList and adds one buy row per listing that passes the filters, running
    /// as a coroutine so long lists are spread over frames.
    /// </summary>
    private IEnumerator LoadAllSellingList()
    {
        var close = false;
        var index = 0;
        for (int i = 0, cnt = shopList.List.Count; i < cnt; i++)
        {
            var bean = shopList.List[i];
            var item = bean.Good;
            // Type filter: All passes every item, Equip passes only equipment and Book only
            // non-equipment.
            if (tradeType == TradeType.All || item.IsEquip() && tradeType == TradeType.Equip || !item.IsEquip() && tradeType == TradeType.Book)
            {
                // The star limit applies only to equipment; for example, with starLimit 5 a 4-star
                // weapon is skipped while any non-equipment item passes.
                if (!item.IsEquip() || item.Star >= starLimit)
                {
                    PlanTable.Item itemCnf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                    // Listings whose item has no config entry are skipped; the rest must have
                    // itemName inside the configured name.
                    if (itemCnf != null && itemCnf.Name.Contains(itemName))
                    {
                        close = true;
                        index = itemContent.ReloadViewListWithOldChild(index, child =>
                        {
                            Transform slot = child.Find("itemSlot");
                            ItemSlot slotItem;
                            if (slot.childCount > 0)
                            {
                                slotItem = slot.GetChild(0).GetComponent<ItemSlot>();
                            }
                            else
                            {
                                // A row with no slot child gets one instantiated from the shared
                                // prefab, so rows are reused across reloads.
                                slotItem = UnityEngine.Object.Instantiate(ResourcesLoader.getItemSlotPrefab(), slot).GetComponent<ItemSlot>();
                            }
                            slotItem.Show(item).ClickOpenDialog();
                            Text text = Utils.Find<Text>(child, "price");
                            text.text = $"元宝 :{bean.Price.Count}";
                            text.gameObject.SetActive(true);
                            Transform btn = child.Find("btn");
                            Utils.Find<Text>(btn, "Text").text = "购买";
                            btn.gameObject.SetActive(true);
                            btn.Btn(() =>
                            {
                                ExtentOfTips.Confirm("确定购买吗？", () =>
                                {
                                    // The purchase is keyed by the listing id, not the item id; on
                                    // success only this row is hidden, without refetching the
                                    // list.
                                    net.SendAndListen<ReqShopBuyItemFromShop, ReqShopBuyItemFromShop>(MsgId.ShopBuyItemFromShop, (req) =>
                                    {
                                        req.SellUid = bean.Id;
                                    }, (res) =>
                                    {
                                        ExtentOfTips.Fly("购买成功");
                                        child.gameObject.SetActive(false);
                                    });
                                });
                            });
                        });
                        // Yields a frame whenever the returned index is a multiple of 10, for
                        // example after the rows at index 10 and 20.
                        if (index % 10 == 0)
                        {
                            yield return null;
                        }
                    }
                }
            }
        }
        if (!close)
        {
            itemContent.CloseAllChild();
        }
        // Clears the handle on normal completion, so the toggle-off branch and later restarts do
        // not stop a finished coroutine.
        allSellingListLoad = null;
    }

    /// <summary>
    /// Fetches the player's active listings and shows each with a withdraw button; filters are not
    /// applied here.
    /// </summary>
    private void LoadMySellList()
    {
        net.SendAndListen<ReqShowSelfSellItem, ResShowSelfSellItem>(MsgId.ShowSelfSellItem, (res) =>
        {
            var close = false;
            var index = 0;
            foreach (var bean in res.List)
            {
                var item = bean.Good;
                PlanTable.Item itemCnf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                // Only a missing config skips a listing; unlike history and the backpack, the
                // Stock flag is not checked.
                if (itemCnf == null) continue;
                close = true;
                index = itemContent.ReloadViewListWithOldChild(index, child =>
                {
                    Transform slot = child.Find("itemSlot");
                    ItemSlot slotItem;
                    if (slot.childCount > 0)
                    {
                        slotItem = slot.GetChild(0).GetComponent<ItemSlot>();
                    }
                    else
                    {
                        slotItem = UnityEngine.Object.Instantiate(ResourcesLoader.getItemSlotPrefab(), slot).GetComponent<ItemSlot>();
                    }
                    slotItem.Show(item);
                    Text text = Utils.Find<Text>(child, "price");
                    text.text = $"元宝 :{bean.Price.Count}";
                    text.gameObject.SetActive(true);
                    Transform btn = child.Find("btn");
                    Utils.Find<Text>(btn, "Text").text = "撤回";
                    btn.gameObject.SetActive(true);
                    btn.Btn(() =>
                    {
                        net.SendAndListen<ReqShopGetBackItemInSell, ResShopGetBackItemInSell>(MsgId.ShopGetBackItemInSell, (req) =>
                        {
                            // Withdraw sends a list of listing ids, filled here with just this
                            // listing's id.
                            req.Uid.Add(bean.Id);
                        }, (backRes) =>
                        {
                            ExtentOfTips.Fly("成功");
                            child.gameObject.SetActive(false);
                        });
                    });
                });
            }
            if (!close)
            {
                itemContent.CloseAllChild();
            }
        });
    }

    /// <summary>
    /// Fetches the player's trade history and shows each entry with its price and no action button.
    /// </summary>
    private void LoadHistory()
    {
        net.SendAndListen<ReqShopShowSelfHistory, ResShopShowSelfHistory>(MsgId.ShopShowSelfHistory, (res) =>
        {
            var close = false;
            var index = 0;
            foreach (var bean in res.List)
            {
                var item = bean.Good;
                PlanTable.Item itemCnf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                if (itemCnf == null) continue;
                // Entries whose item config has Stock off are hidden, on top of those with no
                // config.
                if (!itemCnf.Stock) continue;
                close = true;
                index = itemContent.ReloadViewListWithOldChild(index, child =>
                {
                    Transform slot = child.Find("itemSlot");
                    ItemSlot slotItem;
                    if (slot.childCount > 0)
                    {
                        slotItem = slot.GetChild(0).GetComponent<ItemSlot>();
                    }
                    else
                    {
                        slotItem = UnityEngine.Object.Instantiate(ResourcesLoader.getItemSlotPrefab(), slot).GetComponent<ItemSlot>();
                    }
                    slotItem.Show(item);
                    Text text = Utils.Find<Text>(child, "price");
                    text.text = $"元宝 :{bean.Price.Count}";
                    text.gameObject.SetActive(true);
                    Transform btn = child.Find("btn");
                    btn.gameObject.SetActive(false);
                });
            }
            if (!close)
            {
                itemContent.CloseAllChild();
            }
        });
    }
    /// <summary>
    /// Walks every backpack item and adds a list-for-sale row for each that passes all filters,
    /// running synchronously, unlike the all-listings build.
    /// </summary>
    private void LoadMyPackage()
    {
        var close = false;
        var index = 0;
        ServerData.AllPackageItem((item) =>
        {
            // Items with a positive ShopTime are skipped before any other filter; every path in
            // this callback returns true, whether the item is skipped or shown.
            if (item.ShopTime > 0)
            {
                return true;
            }
            // With type All neither test matches, so only Equip and Book filter by kind here.
            if (!item.IsEquip() && tradeType == TradeType.Equip || item.IsEquip() && tradeType == TradeType.Book)
            {
                return true;
            }
            if (item.IsEquip())
            {
                if (item.Star < starLimit)
                {
                    return true;
                }
            }
            PlanTable.Item itemCnf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
            if (itemCnf == null) return true;
            if (!itemCnf.Stock) return true;
            // The name filter is skipped when itemName is null or empty.
            if (!string.IsNullOrEmpty(itemName) && !itemCnf.Name.Contains(itemName)) return true;
            close = true;
            index = itemContent.ReloadViewListWithOldChild(index, child =>
            {
                Transform slot = child.Find("itemSlot");
                ItemSlot slotItem;
                if (slot.childCount > 0)
                {
                    slotItem = slot.GetChild(0).GetComponent<ItemSlot>();
                }
                else
                {
                    slotItem = UnityEngine.Object.Instantiate(ResourcesLoader.getItemSlotPrefab(), slot).GetComponent<ItemSlot>();
                }
                slotItem.Show(item).ClickOpenDialog();
                child.Find("price").gameObject.SetActive(false);
                Utils.Find<Text>(child, "btn/Text").text = ("上架");
                Transform btn = child.Find("btn");
                btn.gameObject.SetActive(true);
                btn.Btn(() =>
                {
                    // Non-equipment must hold at least StockNum units before listing; for example,
                    // with StockNum 10 and Count 6 it is refused.
                    if (!item.IsEquip() && itemCnf.StockNum > item.Count)
                    {
                        ExtentOfTips.Fly($"道具最低需要上架{itemCnf.StockNum}");
                        return;
                    }
                    // The role-level check runs after the quantity check, so a low-level player
                    // with too few units sees the quantity message.
                    if (ServerData.RoleLevel() < 35)
                    {
                        ExtentOfTips.Fly("等级需要35级才可以上架道具");
                        return;
                    }
                    ShowPutOnItem(item, (count, price) =>
                    {
                        // Rechecks the count after the page closes, because the fields can be
                        // confirmed without a clamped edit; count must lie in 1..item.Count.
                        if (count > item.Count || count <= 0)
                        {
                            ExtentOfTips.Fly("数量不正确");
                            return;
                        }
                        // The entered price is sent as NeedDiamond; on success only this row is
                        // hidden.
                        net.SendAndListen<ReqShopPutItemToSell, ResShopPutItemToSell>(MsgId.ShopPutItemToSell, (req) =>
                        {
                            req.ItemUid = item.ItemUUID;
                            req.Count = count;
                            req.NeedDiamond = price;
                        }, (res) =>
                        {
                            ExtentOfTips.Fly("成功");
                            child.gameObject.SetActive(false);
                        });
                    }, itemCnf);
                });
            });
            return true;
        });
        if (!close)
        {
            itemContent.CloseAllChild();
        }
    }
    /// <summary>
    /// Opens the sell page for one item, clamps the quantity and price fields when an edit ends,
    /// and passes the parsed values to action on confirm.
    /// </summary>
    private void ShowPutOnItem(Item item, Action<int, int> action, PlanTable.Item cnf)
    {
        transform.Find("sellPage").gameObject.SetActive(true);
        Transform page = transform.Find("sellPage/page");
        PlanTable.Item itemCnf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
        Utils.Find<Text>(page, "Name").text = itemCnf.Name;
        InputField input = Utils.Find<InputField>(page, "count");
        InputField price = Utils.Find<InputField>(page, "price");
        // Text that does not parse becomes 0. The count is raised to StockNum first and then
        // capped at item.Count, so the cap wins: with StockNum 5 and Count 3, input 1 becomes 5,
        // then 3.
        input.onEndEdit.AddListener((str) =>
        {
            Int32.TryParse(str, out int num);
            if (num < cnf.StockNum)
            {
                num = cnf.StockNum;
            }
            if (num > item.Count)
            {
                num = (int)item.Count;
            }
            input.text = num.ToString();
        });
        price.onEndEdit.AddListener((str) =>
        {
            Int32.TryParse(str, out int num);
            // The price is rounded down to a whole hundred, then raised to StockMin if at or below
            // it; with StockMin 300, input 250 becomes 200, then 300.
            num = (num / 100) * 100;
            if (num <= cnf.StockMin)
            {
                num = cnf.StockMin;
            }
            price.text = num.ToString();
        });
        Utils.Find<Text>(input.transform, "Count").text = item.Count.ToString();
        page.Find("btn").Btn(() =>
        {
            // The confirm button reads the field text as shown, so a value typed but not yet
            // committed by onEndEdit is passed on unclamped and falls to the action's own check.
            Int32.TryParse(input.text, out int count);
            Int32.TryParse(price.text, out int priceValue);
            action?.Invoke(count, priceValue);
            transform.Find("sellPage").gameObject.SetActive(false);
        });
    }
}
