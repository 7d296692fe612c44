/*
 * Shows the role's equipped items on twelve slot images keyed by EquipIndex and lets the player
 * take one off. FlashEquip resets every slot to its placeholder text, then puts an item slot into
 * the image of each equipped item that has a known slot and config. It runs on enable and on each
 * 装备刷新 event, and the static Instance points to the last awakened component. Unequipping sends
 * EquipItem, removes the entry from the role data and redraws this view and the package.
 */
using LogicSer;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WearingEquip : MonoBehaviour {
    Dictionary<EquipIndex, Image> equipIndexMap;
    public static WearingEquip Instance;
    bool aw;
    void Awake() {
        Instance = this;
        EventManager.Add("装备刷新", () => {
            FlashEquip();
        });
    }
    private void awake() {
        // The map is built lazily and guarded by aw, so closeAll can rely on it whether FlashEquip
        // first runs from OnEnable or from the event.
        if (aw) return;
        aw = true;
        equipIndexMap = new Dictionary<EquipIndex, Image>() {
            { EquipIndex.Het, Utils.Find<Image>(transform,"helmat") },
            { EquipIndex.Weapon, Utils.Find<Image>(transform,"weapon") },
            { EquipIndex.NeckLace, Utils.Find<Image>(transform,"necklace") },
            { EquipIndex.Cloth, Utils.Find<Image>(transform,"cloth") },
            { EquipIndex.Medal, Utils.Find<Image>(transform,"medal") },
            { EquipIndex.HandOne, Utils.Find<Image>(transform,"hand1") },
            { EquipIndex.HandTwo, Utils.Find<Image>(transform,"hand2") },
            { EquipIndex.RingOne, Utils.Find<Image>(transform,"ring1") },
            { EquipIndex.RingTwo, Utils.Find<Image>(transform,"ring2") },
            { EquipIndex.Belt, Utils.Find<Image>(transform,"blet") },
            { EquipIndex.Shoes, Utils.Find<Image>(transform,"shoes") },
            { EquipIndex.Jewel, Utils.Find<Image>(transform,"hunyu") },
        };
        closeAll();
    }
    void closeAll() {
        awake();
        foreach(var kv in equipIndexMap) {
            // Each image keeps an itemSlot child once shown. Here that child is hidden and the
            // placeholder Text shown, so slots with no item look empty.
            kv.Value.transform.Find("itemSlot")?.gameObject.SetActive(false);
            kv.Value.transform.Find("Text")?.gameObject.SetActive(true);
        }
    }
    void OnEnable() {
        FlashEquip();
    }
    public void FlashEquip() {
        closeAll();
        var info = ServerData.GetRoleData();
        // With no role data every slot stays in its empty state.
        if(info == null) return;
        foreach (var equip in info.Equip) {
            if (equip.Item != null) {
                if (equipIndexMap.TryGetValue(equip.Index, out var img)) {
                    var cnf = extendOfConfig.GetConfigById<PlanTable.Item>(equip.Item.ItemId);
                    // An item without config is logged by its ItemType, and its slot stays empty.
                    if (cnf == null) {
                        Debug.LogError(equip.Item.ItemType);
                        continue;
                    }
                    img.transform.Find("Text").gameObject.SetActive(false);
                    Transform itemSlot = img.transform.Find("itemSlot");
                    if (itemSlot == null) {
                        // The prefab copy is named itemSlot, so later Finds and closeAll reuse it
                        // instead of adding another.
                        itemSlot = GameObject.Instantiate(ResourcesLoader.getItemSlotPrefab(), img.transform);
                        itemSlot.name = "itemSlot";
                    }
                    ItemSlot slot = itemSlot.GetComponent<ItemSlot>();
                    slot.Show(equip.Item).SetNameText(false).SetSize();
                    Extend.Btn(slot.transform, () => {
                        ItemShowCell itemInfo = ItemShow.GetInstance().OpenDailog(equip.Item);
                        itemInfo.setWearing(true);
                        itemInfo.AddBtnEvent(() => {
                            LogicService.GetInstance().net.SendAndListen<ReqEquipItem, ResEquipItem>(MsgId.EquipItem, (Req) => {
                                Req.Type = 2;
                                // ItemUid carries the slot index cast to int, not an item id.
                                Req.ItemUid = (int)equip.Index;
                            }, (Res) => {
                                ServerData.GetRoleData().Equip.Remove(equip);
                                OnEnable();
                                UIManager.GetUI<RolePackage>(UIManager.UIType.RolePackage).Show();
                            });
                        }, "卸下");
                    });
                }
            }
        }
    }
}
