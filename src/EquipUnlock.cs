/*
 * Reveals the hidden bonus stats of bag equipment at four stars or more that has none yet.
 * OnEnable lists those items and lets the player toggle them into selectItem. btn1 sends the
 * selected UIDs, while btn2 and btn3 send every unrevealed four-star or five-star bag item. Each
 * reply maps item UIDs to new stats, which are written onto the matching items before OnEnable
 * rebuilds the list, where revealed items no longer appear.
 */
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class EquipUnlock:MonoBehaviour
{
    private Transform itemContent;
    /// <summary>
    /// Static, so the selection is kept across enables and shared by every instance; keyed by
    /// ItemUUID, so an item is selected at most once.
    /// </summary>
    private static Dictionary<long, LogicSer.Item> selectItem = new Dictionary<long, LogicSer.Item>();
    
    private void Awake()
    {
        itemContent = transform.Find("ItemList/Viewport/Content");

        transform.Find("btn1").Btn(() =>
        {
            foreach (var uid in selectItem.Where(p => p.Value.AttributeSuper != null).Select(p => p.Key).ToList())
            {
                selectItem.Remove(uid);
            }
            if (selectItem.Count == 0)
            {
                ExtentOfTips.Fly("未选择装备");
            }
            else
            {
                LogicService.GetInstance().net.SendAndListen<ReqEquipUnlock, ResEquipUnlock>(MsgId.EquipUnlock, req =>
                {
                    req.Uid = selectItem.Keys.ToList();
                }, res =>
                {
                    foreach (var pair in res.Super)
                    {
                        // Each returned UID is looked up in the selection to attach its new stats,
                        // and the selection is then cleared.
                        selectItem.GetValue(pair.Key).AttributeSuper = pair.Value;
                    }

                    selectItem.Clear();
                    OnEnable();
                });
            }
        },true);
        
        transform.Find("btn2").Btn(() =>
        {
            var tmpDic = new Dictionary<long, LogicSer.Item>();
            
            LogicService.GetInstance().net.SendAndListen<ReqEquipUnlock, ResEquipUnlock>(MsgId.EquipUnlock, req =>
            {
                // The item list is gathered inside the request builder, so it reflects the bag at
                // the moment of sending, and tmpDic is kept for matching the reply.
                ServerData.AllPackageItem(item =>
                {
                    if (item.IsEquip() && item.Star == 4 && item.AttributeSuper == null)
                    {
                        tmpDic[item.ItemUUID] = item;
                    }
                    
                    return true;
                });

                req.Uid = tmpDic.Keys.ToList();
            }, res =>
            {
                foreach (var pair in res.Super)
                {
                    tmpDic.GetValue(pair.Key).AttributeSuper = pair.Value;
                }
                OnEnable();

            });

        },true);
        
        // Same flow as btn2 but for five-star items only.
        transform.Find("btn3").Btn(() =>
        {
            var tmpDic = new Dictionary<long, LogicSer.Item>();
            
            LogicService.GetInstance().net.SendAndListen<ReqEquipUnlock, ResEquipUnlock>(MsgId.EquipUnlock, req =>
            {
                ServerData.AllPackageItem(item =>
                {
                    if (item.IsEquip() && item.Star == 5 && item.AttributeSuper == null)
                    {
                        tmpDic[item.ItemUUID] = item;
                    }
                    
                    return true;
                });

                req.Uid = tmpDic.Keys.ToList();
            }, res =>
            {
                foreach (var pair in res.Super)
                {
                    tmpDic.GetValue(pair.Key).AttributeSuper = pair.Value;
                }
                OnEnable();

            });

        },true);
    }

    private void OnEnable()
    {
        var index = 0;
        
        ServerData.AllPackageItem (item =>
        {
            
            // Non-equipment, items below four stars and items already revealed are skipped.
            if (!item.IsEquip() || item.Star < 4 || item.AttributeSuper != null)
            {
                return true;
            }
            index = UtilsExtend.ReloadViewListWithOldChild(itemContent, index, ResourcesLoader.getItemSlotPrefab(), child =>
            {
                var slot = child.GetComponent<ItemSlot>();
            
                slot.Show(item);
                // The check mark is restored from selectItem, so selections made before a rebuild
                // stay visible.
                slot.SetCheck(selectItem.ContainsKey(item.ItemUUID));

                child.Btn(() =>
                {
                    // A click toggles membership in selectItem and the check mark together.
                    if (selectItem.ContainsKey(item.ItemUUID))
                    {
                        slot.SetCheck(false);
                        selectItem.Remove(item.ItemUUID);
                    }
                    else
                    {
                        selectItem[item.ItemUUID] = item;
                        slot.SetCheck(true);
                    }
                }, true);
                
            });

            return true;
        });
        
    }
}
