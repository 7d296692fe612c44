/*
 * Shows the hero's five attribute conversion rates as animated bars and lists package items that
 * can be consumed to change them. Awake maps rate keys 1 to 5 to child nodes and draws the rates;
 * OnEnable rebuilds the material list. Tapping a material sends its UUID, and the response
 * replaces AttributeRateMap and redraws both views.
 */
using DG.Tweening;
using LogicSer;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ZhuHunPage : MonoBehaviour
{
    /// <summary>
    /// This map is static, so it is shared by all instances and holds the nodes from the last
    /// Awake. FlashRateValue expects every AttributeRateMap key to be present here.
    /// </summary>
    static Dictionary<int, Transform> attributeRateNodeMap = new Dictionary<int, Transform>();
    Transform itemContent;
    void Awake()
    {
        attributeRateNodeMap[1] = transform.Find("hp");
        attributeRateNodeMap[2] = transform.Find("mp");
        attributeRateNodeMap[3] = transform.Find("def");
        attributeRateNodeMap[4] = transform.Find("mdef");
        attributeRateNodeMap[5] = transform.Find("dmg");
        itemContent = transform.Find("MaterialList/Viewport/Content");
        FlashRateValue();
    }
    void OnEnable()
    {
        FlashItemList();
    }
    /// <summary>
    /// For each config entry, the first package item matching NeedItem gets a slot; entries with no
    /// such item are skipped. index threads the child position.
    /// </summary>
    void FlashItemList()
    {
        var yszhushenConfig = PlanTable.ConfigManager.GetConfigList<PlanTable.Yszhushen>();
        int index = 0;
        foreach (var zhushen in yszhushenConfig)
        {
            var items = ServerData.GetItemByItemId(zhushen.NeedItem);
            if (items.Count > 0)
            {
                index = UtilsExtend.ReloadViewListWithOldChild(itemContent, index, ResourcesLoader.getItemSlotPrefab(), (child) =>
                {
                    child.GetComponent<ItemSlot>().Show(items[0]);
                    child.Extend().Btn(() =>
                    {
                        LogicService.GetInstance().net.SendAndListen<ReqHeroZhuHun, ResHeroZhuHun>(MsgId.HeroZhuHun, req =>
                        {
                            req.Uid = items[0].ItemUUID;
                        }, res =>
                        {
                            ServerData.GetHeroData().AttributeRateMap = res.RateMap;
                            FlashRateValue();
                            FlashItemList();
                        }, true);
                    }, true);
                });
            }

        }
    }
    void FlashRateValue()
    {
        foreach (var item in ServerData.GetHeroData().AttributeRateMap)
        {
            var itemTransform = attributeRateNodeMap[item.Key];
            // A rate of 45 tweens the bar to 0.45 over one second.
            Utils.Find<Image>(itemTransform, "val").DOFillAmount(item.Value / 100f, 1f);
            Utils.Find<Text>(itemTransform, "Text").text = $"属性转化率{item.Value}%";
        }
    }
}
