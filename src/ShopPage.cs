/*
 * ShopItem draws one store config row: goods slot, price icon and amount, and daily and permanent
 * purchase limits. It binds a click that opens a dialog to buy one or N. ShopPage, each time it is
 * enabled, fills its list with one ShopItem for each config whose Type matches the current map's
 * Grouping. A purchase reply raises the local daily and permanent counters in ServerData and
 * redraws the same row, so the limit text and the cap update without a refresh.
 */
using System.Collections.Generic;
using DG.Tweening;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ShopItem : MonoBehaviour
{
    /// <summary>
    /// Guards load so the child lookups run once, whichever of OnEnable or Show is called first.
    /// </summary>
    bool b = false;
    void load()
    {
        if (b)
        {
            return;
        }
        b = true;

        itemSlot = transform.Find("item");
        priceCnt = Utils.Find<Text>(transform, "good/price");
        priceImg = Utils.Find<Image>(transform, "good");
        limitDay = Utils.Find<Text>(transform, "limitTextDay");
        limitForever = Utils.Find<Text>(transform, "limitTextForever");
    }

    private Image priceImg;
    private Transform itemSlot;
    private Text priceCnt;
    private Text limitDay;
    private Text limitForever;

    private GroceryStore data;
    
    void OnEnable()
    {
        // Redraws with the last shown config; on the first enable data is still null, so only the
        // lookups run.
        Show(data);
    }

    public void Show(GroceryStore data)
    {
        load();
        if (data == null)
        {
            return;
        }
        this.data = data;
        // GoodsInfo holds four fields: goodsId#goodsCnt#priceType#needCnt. Any other count
        // disables the row. The TryParse fields fall back to 0, while Parse throws on bad text.
        string[] strs = data.GoodsInfo.Split('#');
        if (strs.Length != 4)
        {
            Debug.LogError(data.Id + "数据错误");
            gameObject.SetActive(false);
            return;
        }
        int.TryParse(strs[0],out int goodsId);
        int goodsCnt = int.Parse(strs[1]);
        int.TryParse(strs[2],out int priceType);
        int needCnt = int.Parse(strs[3]);
        // Reuses the existing slot child and creates and sizes one only on the first draw.
        if (itemSlot.childCount > 0)
        {
            itemSlot.GetChild(0).GetComponent<ItemSlot>().Show(goodsId, goodsCnt);
        }
        else
        {
            var script = Instantiate(ResourcesLoader.getItemSlotPrefab(), itemSlot).GetComponent<ItemSlot>();
            script.SetSize();
            script.Show(goodsId, goodsCnt);
        }
        priceImg.sprite = ResourcesLoader.LoadItemImg(priceType);
        priceCnt.text = needCnt.ToString();

        // A row with no limits allows up to 1000. With Max 5 and 2 bought today, the cap is 3;
        // adding Maxforever 10 with 9 bought lowers it to min(3, 1) = 1.
        int maxCount = 1000;
        int todayBuy = UtilsExtend.GetValue<int, int>(ServerData.shopDataDaily, data.Id);
        if (data.Max > 0)
        {
            maxCount = data.Max - todayBuy;
            limitDay.text = $"每日限购:{todayBuy}/{data.Max}";
        }
        else
        {
            limitDay.text = "";
        }
        int foreverBuy = UtilsExtend.GetValue<int, int>(ServerData.shopDataForever, data.Id);
        if (data.Maxforever > 0)
        {
            maxCount = System.Math.Min(maxCount, data.Maxforever - foreverBuy);
            limitForever.text = $"永久限购:{foreverBuy}/{data.Maxforever}";
        }
        else
        {
            limitForever.text = "";
        }
        // Rebound on every Show, so the click uses this draw's maxCount and counters.
        Extend.Btn(transform, ()=>
        {
            if (maxCount <= 0)
            {
                ExtentOfTips.Fly("商品已无法购买");
                return;
            }
            var script = extendItemShowCell.OpenDialog(new LogicSer.Item()
            {
                ItemId = goodsId,
                Count = needCnt,
                ItemType = ItemShow.GetItemType(goodsId)
            });
            script.AddBtnEvent(() =>
            {
                LogicService.GetInstance().net.SendAndListen<ReqBuyShopItem, ResBuyShopItem>(MsgId.BuyShopItem,
                    (req) =>
                    {
                        req.CnfId = data.Id;
                        req.Count = 1;
                    }, (res) =>
                    {
                        // A single buy adds 1 to both counters locally and redraws, so maxCount is
                        // recomputed.
                        todayBuy += 1;
                        foreverBuy += 1;
                        ServerData.shopDataForever[data.Id] = foreverBuy;
                        ServerData.shopDataDaily[data.Id] = todayBuy;
                        Show(data);
                    }, true);
            }, "买1个");

            script.AddBtnEvent(() =>
            {
                // The count page offers 1 to maxCount. The counters then grow by the reply's
                // RealCnt, which may differ from the number requested.
                SecondPageManager.GetInstance().OpenInSecondPage<CountPage>(SecondPageManager.PageType.CountPage,true).OpenCountPage((num) =>
                {
                    LogicService.GetInstance().net.SendAndListen<ReqBuyShopItem, ResBuyShopItem>(MsgId.BuyShopItem,
                        (req) =>
                        {
                            req.CnfId = data.Id;
                            req.Count = (int)num;
                        }, (res) =>
                        {
                            todayBuy += res.RealCnt;
                            foreverBuy += res.RealCnt;
                            ServerData.shopDataForever[data.Id] = foreverBuy;
                            ServerData.shopDataDaily[data.Id] = todayBuy;
                            Show(data);
                        }, true);
                }, 1, maxCount);
            }, "买N个");

        },true);
    }
}

public class ShopPage : MonoBehaviour
{
    Transform content;
    Transform btnGroup;

    void OnEnable()
    {
        // Runs on every enable, so the list is rebuilt from config each time the shop opens.
        content = transform.Find("shopList/view/con");

        List<GroceryStore> configLeftItems = ConfigManager.GetConfigList<GroceryStore>();
        int i = 0;
        var inst = BattleInstance.GetInstance();
        foreach (var cnf in configLeftItems)
        {
            // Only entries whose Type equals the current map's Grouping get a row; i is the next
            // reusable child index.
            if (cnf.Type == inst.curMapCnf.Grouping)
            {
                i = UtilsExtend.ReloadViewListWithOldChild(content, i, (child) =>
                {
                    child.GetComponent<ShopItem>().Show(cnf);
                });
            }
        }
    }
}
