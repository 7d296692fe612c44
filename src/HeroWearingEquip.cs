/*
 * Shows the hero's equipped items on ten slot images and lets the player put gear on or take it
 * off through server requests. Awake maps each EquipIndex to a child Image, resets the slots and
 * subscribes FlashEquip to a named event. closeAll puts every slot back to its empty label and
 * installs a tap handler: it lists package items of the slot's equip type and sends a wear request
 * for the chosen one. FlashEquip then fills the slots of equipped items and gives each filled slot
 * an unequip handler. Every server response updates stored hero data and calls OnEnable to redraw.
 */
using LogicSer;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class HeroWearingEquip : MonoBehaviour
{
    /// <summary>
    /// Equip entries whose index has no image in this map are skipped by FlashEquip.
    /// </summary>
    Dictionary<EquipIndex, Image> equipIndexMap = new Dictionary<EquipIndex, Image>();
    void Awake()
    {
        equipIndexMap.Add(EquipIndex.Het, Utils.Find<Image>(transform, "helmat"));
        equipIndexMap.Add(EquipIndex.Weapon, Utils.Find<Image>(transform, "weapon"));
        equipIndexMap.Add(EquipIndex.NeckLace, Utils.Find<Image>(transform, "necklace"));
        equipIndexMap.Add(EquipIndex.Cloth, Utils.Find<Image>(transform, "cloth"));
        equipIndexMap.Add(EquipIndex.HandOne, Utils.Find<Image>(transform, "hand1"));
        equipIndexMap.Add(EquipIndex.HandTwo, Utils.Find<Image>(transform, "hand2"));
        equipIndexMap.Add(EquipIndex.RingOne, Utils.Find<Image>(transform, "ring1"));
        equipIndexMap.Add(EquipIndex.RingTwo, Utils.Find<Image>(transform, "ring2"));
        equipIndexMap.Add(EquipIndex.Belt, Utils.Find<Image>(transform, "blet"));
        equipIndexMap.Add(EquipIndex.Shoes, Utils.Find<Image>(transform, "shoes"));
        // Slots start empty until the event or OnEnable triggers FlashEquip.
        closeAll();
        EventManager.Add("英雄装备", () =>
        {
            FlashEquip();
        });
    }
    /// <summary>
    /// Runs at the start of every FlashEquip. It hides each slot's item view, shows its label, and
    /// installs the tap handler that opens the wear chooser.
    /// </summary>
    void closeAll()
    {

        foreach (var val in equipIndexMap)
        {
            // The null-conditional guards slots whose itemSlot child has not been created yet;
            // FlashEquip creates it the first time it fills a slot.
            val.Value.transform.Find("itemSlot")?.gameObject.SetActive(false);
            val.Value.transform.Find("Text")?.gameObject.SetActive(true);
            val.Value.transform.Extend().Btn(() =>
            {
                List<Item> itemList = new List<Item>();
                ServerData.AllPackageItem((item) =>
                {
                    EquipType tmpEquipType = EquipType.ItemTypeRUBBISH;
                    // Maps the slot to an item type. Both hand slots share one type, as do both
                    // ring slots, so each pair offers the same candidates. An unmatched key keeps
                    // RUBBISH.
                    switch (val.Key)
                    {
                        case EquipIndex.Belt:
                            tmpEquipType = EquipType.ItemTypeBELT;
                            break;
                        case EquipIndex.Cloth:
                            tmpEquipType = EquipType.ItemTypeCLOTHMAN;
                            break;
                        case EquipIndex.HandOne:
                        case EquipIndex.HandTwo:
                            tmpEquipType = EquipType.ItemTypeHAND;
                            break;
                        case EquipIndex.RingOne:
                        case EquipIndex.RingTwo:
                            tmpEquipType = EquipType.ItemTypeRING;
                            break;
                        case EquipIndex.Shoes:
                            tmpEquipType = EquipType.ItemTypeSHOES;
                            break;
                        case EquipIndex.Weapon:
                            tmpEquipType = EquipType.ItemTypeWEAPON;
                            break;
                        case EquipIndex.Het:
                            tmpEquipType = EquipType.ItemTypeHET;
                            break;
                        case EquipIndex.Jewel:
                            tmpEquipType = EquipType.ItemTypeJEWEL;
                            break;
                        case EquipIndex.Medal:
                            tmpEquipType = EquipType.ItemTypeMEDAL;
                            break;
                        case EquipIndex.NeckLace:
                            tmpEquipType = EquipType.ItemTypeNECKLACE;
                            break;
                    }
                    if (item.ItemType == tmpEquipType)
                    {
                        itemList.Add(item);
                    }
                    return true;
                });
                // The chosen item is sent with the slot index, a wear flag and its UUID. The
                // response replaces the stored equipment through SetHeroEquip, then OnEnable
                // redraws.
                TipsManager.GetInstance().ItemShowFunctionWin(itemList, "选择穿戴装备", item =>
                {
                    LogicService.GetInstance().net.SendAndListen<ReqHeroWearingEquip, ResHeroWearingEquip>(MsgId.HeroWearingEquip, req =>
                    {
                        req.Index = val.Key;
                        req.IsWearing = true;
                        req.ItemUid = item.ItemUUID;
                    }, res =>
                    {
                        ServerData.SetHeroEquip(res.CurWearing);
                        OnEnable();
                    }, true);
                });
            }, true);
        }
    }
    void OnEnable()
    {
        FlashEquip();
    }
    /// <summary>
    /// Resets every slot first so removed gear disappears, and returns early with all slots empty
    /// when there is no hero data. A slot is filled only if its entry has an item, a mapped image
    /// and an item config.
    /// </summary>
    void FlashEquip()
    {
        closeAll();
        var roleData = ServerData.GetHeroData();
        if (roleData == null)
        {
            return;
        }
        foreach (var equip in roleData.Equip)
        {
            if (equip.Item != null && equipIndexMap.TryGetValue(equip.Index, out Image equipImage))
            {
                if (extendOfConfig.GetConfigById<PlanTable.Item>(equip.Item.ItemId) != null)
                {
                    equipImage.transform.Find("Text").gameObject.SetActive(false);
                    var parent = equipImage.transform.Find("itemSlot");
                    // The slot view is created once under the image and reused on later redraws.
                    if (parent == null)
                    {
                        parent = UnityEngine.Object.Instantiate(ResourcesLoader.getItemSlotPrefab(), equipImage.transform);
                        parent.name = "itemSlot";
                    }
                    var slot = parent.GetComponent<ItemSlot>();
                    slot.SetSize().Show(equip.Item).SetNameText(false);
                    // Holds this entry for the unequip request and the local removal that follows
                    // it.
                    var tmpEquip = equip;
                    slot.transform.Extend().Btn(() =>
                    {
                        ItemShowCell itemShowCell = ItemShow.GetInstance().OpenDailog(equip.Item);
                        itemShowCell.setWearing(true);
                        itemShowCell.AddBtnEvent(() =>
                        {
                            // Unequipping sends IsWearing false with the slot index cast to int.
                            // The response removes the entry from the local equip list instead of
                            // reloading it, then redraws.
                            LogicService.GetInstance().net.SendAndListen<ReqHeroWearingEquip, ResHeroWearingEquip>(MsgId.HeroWearingEquip, req =>
                            {
                                req.IsWearing = false;
                                req.ItemUid = (int)tmpEquip.Index;

                            }, res =>
                            {
                                roleData.Equip.Remove(tmpEquip);
                                OnEnable();

                            }, true);
                        }, "卸下");

                    }, true);
                }
            }
        }
    }
}
