/*
 * Renders one equipment-collection entry: its name, its required level and a grid of required
 * equipment slots. Each slot shows the piece already placed, or a greyed placeholder, plus a red
 * dot when a stronger eligible piece is in the pack. Show stores a redraw closure in enableEvent
 * so OnEnable can rebuild the entry, then starts Flash on the UIManager's coroutine runner after
 * stopping any earlier run held in coID. Flash fills the grid a few children per frame. Clicking a
 * slot opens a picker, and the server reply writes the new entry into ServerData and calls Show
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using LogicSer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class EquipCollectionSlot : MonoBehaviour {
    private Transform content;
    /// <summary>
    /// Guards load so the child lookups happen once per instance, however often Show is called.
    /// </summary>
    private bool init;
    private Text Name;
    private Text Attribute;
    private Text LookBtn;
    /// <summary>
    /// Set by Show to redraw this entry; Flash clears it once the entry is complete, so later
    /// enables skip the redraw.
    /// </summary>
    private UnityAction enableEvent;
    /// <summary>
    /// Handle of the running Flash coroutine, started on the UIManager rather than on this object;
    /// kept so that a new render can stop the previous one before both write into the same
    /// children.
    /// </summary>
    private Coroutine coID;

    private void load() {
        if (init) {
            return;
        }
        init = true;
        content = transform.Find("equipList");
        Name = transform.Find<Text>("Name");
        Attribute = transform.Find<Text>("Attribute");
        LookBtn = transform.Find<Text>("LookBtn");
    }

    private void OnEnable() {
        // Redraws on each re-enable while enableEvent is set; null-conditional because the field
        // is unset before the first Show and after completion.
        enableEvent?.Invoke();
    }

    public void Show(PlanTable.Collect cnf, LogicSer.EquipCollection collection, UnityAction<PlanTable.Collect> action) {
        load();
        var m = UIManager.GetInstance();
        enableEvent = () => {
            gameObject.SetActive(true);
            if (coID != null) {
                m.StopCoroutine(coID);
                coID = null;
            }

            coID = m.StartCoroutine(Flash(cnf, collection, action));
        };
        Name.text = cnf.Itemname;
        Attribute.text = string.Format("收集等级Lv.{0}", cnf.LevelNeed);
        Extend.Btn(LookBtn.transform, () => {
            var minStar = 99;
            if (collection != null) {
                foreach (var itemInfo in collection.ItemNameList) {
                    if (itemInfo.Value != null && itemInfo.Value.Star < minStar) {
                        minStar = itemInfo.Value.Star;
                    }
                }
            }

            action.Invoke(cnf);
        }, true);
        // Stopping before restarting keeps two Flash runs from interleaving over the same content
        // children.
        if (coID != null) {
            m.StopCoroutine(coID);
            coID = null;
        }

        coID = m.StartCoroutine(Flash(cnf, collection, action));
    }

    private IEnumerator Flash(PlanTable.Collect cnf, LogicSer.EquipCollection collection, UnityAction<PlanTable.Collect> action) {
        var index = 0;
        // When the collection already holds at least as many pieces as the entry needs, the entry
        // counts as finished and the re-enable redraw is dropped.
        if (collection != null && collection.ItemNameList.Count >= cnf.EquipNeeds.Count) {
            enableEvent = null;
        }

        for (var itemIndex = 0; itemIndex < cnf.EquipNeeds.Count; itemIndex++) {
            var value = cnf.EquipNeeds[itemIndex];
            // EquipNeeds holds item ids as strings: the string is the key into ItemNameList, and
            // the parsed int is the config and pack id. int.Parse throws on a non-numeric entry.
            var itemId = int.Parse(value);
            var item = extendOfConfig.GetConfigById<PlanTable.Item>(itemId);
            var oldEquip = collection?.ItemNameList.GetValue(value);

            // The returned index is fed back on the next pass, so the children under content are
            // filled in order.
            index = UtilsExtend.ReloadViewListWithOldChild(content, index, ResourcesLoader.getItemSlotPrefab(),
                (child) => {
                    var slot = child.GetComponent<ItemSlot>();
                    // Below the required role level, the slot shows only the greyed required item,
                    // with no red dot and no click handler.
                    if (cnf.LevelNeed > ServerData.RoleLevel()) {
                        slot.Show(itemId).SetBlack().SetSize(75, 75);
                        Extend.SetRedDotOff(child);
                        return;
                    }

                    // The battle count and star of the piece already placed, or 0 when none is
                    // placed, are the thresholds a pack candidate must beat.
                    var battleCnt = oldEquip == null ? 0 : oldEquip.EquipBattleCount();
                    var star = oldEquip == null ? 0 : oldEquip.Star;

                    List<Item> itemInpack = null;
                    if (EquipCollection.itemList.ContainsKey(itemId)) {
                        itemInpack = ServerData.GetItemByItemId(itemId);
                        if (itemInpack != null) {
                            // Iterates over a ToArray copy so that removing from itemInpack inside
                            // the loop is allowed. A candidate is dropped if it has star 4 or more
                            // with no AttributeSuper, or if its battle count is not above
                            // battleCnt, or if its star is below star. Example: the placed piece
                            // has star 3 and count 100; a pack piece with star 3 and count 120
                            // stays, while one with count 100 is removed.
                            Utils.Each(itemInpack.ToArray(), val => {
                                if (val.Star >= 4 && val.AttributeSuper == null) {
                                    itemInpack.Remove(val);
                                }

                                if (val.EquipBattleCount() <= battleCnt || val.Star < star) {
                                    itemInpack.Remove(val);
                                }

                                return true;
                            });
                        }

                        // The red dot means at least one candidate survived the filter.
                        if (itemInpack != null && itemInpack.Count > 0) {
                            Extend.SetOnRedDot(child);
                        }
                        else {
                            Extend.SetRedDotOff(child);
                        }
                    }
                    else {
                        Extend.SetRedDotOff(child);
                    }

                    if (oldEquip != null) {
                        slot.Show(oldEquip).SetSize(75, 75);
                    }
                    else {
                        slot.Show(item.Id).SetSize(75, 75);
                    }

                    // The slot stays greyed unless the level requirement is met and a piece is
                    // already placed.
                    if (cnf.LevelNeed > ServerData.RoleLevel() || oldEquip == null) {
                        slot.SetBlack();
                    }
                    else {
                        slot.SetWhite();
                    }

                    Extend.Btn(child, () => {
                        if (cnf.LevelNeed > ServerData.RoleLevel()) {
                            ExtentOfTips.Fly("未达到解锁等级");
                            return;
                        }

                        // With no candidates, the click does nothing.
                        if (itemInpack == null || itemInpack.Count == 0) {
                            return;
                        }

                        TipsManager.GetInstance().ItemShowFunctionWin(itemInpack, "选择投入的装备", thisItem => {
                            var con = LogicService.GetInstance().net;
                            // The request is sent first, and the reply handler is registered
                            // afterwards with RegistFunc under the same MsgId.PutEquipOn.
                            con.SendDataToServer<ReqPutEquipOn>(MsgId.PutEquipOn, (req) => {
                                req.CnfId = cnf.Id;
                                req.ItemUid = thisItem.ItemUUID;
                            }, false);
                            con.RegistFunc<ResPutEquipOn>(MsgId.PutEquipOn, res => {
                                // Writes the returned entry into the shared collection state, then
                                // re-renders this slot with it. Point is overwritten only when the
                                // reply carries a nonzero value.
                                ServerData.ResEquipCollectionInfo.CollectionInfo[cnf.Id] = res.NewCnf;
                                Show(cnf, res.NewCnf, action);
                                ServerData.ResEquipCollectionInfo.TotalAttribute = res.TotalAttribute;
                                if (res.Point != 0) {
                                    ServerData.ResEquipCollectionInfo.Point = res.Point;
                                }

                                EquipCollection.instance?.FlashPage();
                                // Removes this child's click handler once the reply has been
                                // handled.
                                child.ButtonUnset();
                            });
                        });
                    }, true);
                });
            // Yields one frame each time the advanced index is a multiple of 3, spreading the slot
            // building over several frames.
            if (index % 3 == 0) {
                yield return null;
            }
        }

        // Clearing coID marks that no Flash run is active, so the next Show does not try to stop a
        // finished coroutine.
        coID = null;
    }
}
