/*
 * Shows the player's bag as a scrolling grid and lets the player act on each item by sending
 * requests through a shared socket. Three toggles pick a category. Show() recounts the equipment,
 * then loadPackContent filters the server-side package into that category and wires the scroll
 * view's fill, height and pull callbacks. Each filled cell gets an ItemSlot whose click handler
 * comes from ItemFunction. Depending on the item, a click opens dialogs to identify, sell, equip
 * on the main role or a hero, or use it. Success callbacks update ServerData, hide or redraw the
 * slot, and for some uses call UseItemFlash to adjust local role state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LogicSer;
using Mopsicus.InfiniteScroll;
using System;
using System.Linq;

#region import gen code

using EquipIndex = LogicSer.EquipIndex;
using ItemServer = LogicSer.Item;
using ResEquipUnlock = LogicSer.ResEquipUnlock;
using ReqHeroWearingEquip = LogicSer.ReqHeroWearingEquip;
using ResHeroWearingEquip = LogicSer.ResHeroWearingEquip;
using UseType = LogicSer.UseType;
using EquipType = LogicSer.EquipType;
using ReqEquipUnlock = LogicSer.ReqEquipUnlock;
using ReqEquipItem = LogicSer.ReqEquipItem;
using ResEquipItem = LogicSer.ResEquipItem;
using ReqUsedItem = LogicSer.ReqUsedItem;
using ResUsedItem = LogicSer.ResUsedItem;
using Package = LogicSer.Package;

#endregion

/// <summary>
/// MonoBehaviour for the bag panel; it expects children named PackageContent,
/// PackageContent/titleBtnGroup, PackageContent/Viewport/Content and PackageContent/AddBtn under
/// its own transform.
/// </summary>
public class RolePackage : MonoBehaviour
{
    private Transform content;
    private EndlessScroll packageScroll;
    /// <summary>
    /// Static, so every instance and every captured callback below shares whichever socket the most
    /// recent Awake fetched from LogicService.
    /// </summary>
    private static SocketTcp net;
    private void Awake()
    {
        net = LogicService.GetInstance().net;
        // The EndlessScroll drives the grid; loadPackContent later replaces its OnFill, OnHeight
        // and OnPull delegates on every refresh.
        packageScroll = Utils.Find<EndlessScroll>(transform, "PackageContent");
        packageScroll.transform.Find("titleBtnGroup").gameObject.SetActive(true) ;
        this.content = transform.Find("PackageContent/Viewport/Content") ;
        UIManager.SetUI(gameObject, UIManager.UIType.RolePackage, false);
        
        Transform titleRoot = transform.Find("PackageContent/titleBtnGroup");
        int i = 0;
        Toggle first = null;
        // Each ReloadViewListWithOldChild call is given the running index i and returns the next
        // one, so the three calls configure the first, second and third tab in order. The first
        // tab's Toggle is kept in first so it can be preselected below.
        i = titleRoot.ReloadViewListWithOldChild(i, child =>
        {
            Utils.Find<Text>(child, "Text").text = "装备";
            first = child.GetComponent<Toggle>();
            // Listeners are cleared before adding, so running this setup again does not stack
            // duplicate handlers on a reused toggle.
            first.onValueChanged.RemoveAllListeners();
            first.onValueChanged.AddListener(val =>
            {
                // Switching tabs fires the old toggle with false and the new one with true;
                // returning on false means only the newly selected tab triggers a reload.
                if (!val)
                {
                    return;
                }

                equipType = EType.Equip;
                Show();
            });
        });
        i = titleRoot.ReloadViewListWithOldChild(i, child =>
        {
            Utils.Find<Text>(child, "Text").text = "道具";
            var toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val =>
            {
                if (!val)
                {
                    return;
                }

                equipType = EType.Item;
                Show();
            });
        });
        i = titleRoot.ReloadViewListWithOldChild(i, child =>
        {
            Utils.Find<Text>(child, "Text").text = "杂物";
            var toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val =>
            {
                if (!val)
                {
                    return;
                }

                equipType = EType.Rubbish;
                Show();
            });
        });
        // Marks the first tab as selected without invoking its listener. equipType already
        // defaults to Equip, and the first load comes from OnEnable, which Unity runs after Awake.
        first.SetIsOnWithoutNotify(true);
    }

    private void OnEnable()
    {
        // Rebuilds the counter and grid every time the panel becomes visible, so changes made
        // while it was hidden show up.
        this.Show() ;
    }

    /// <summary>
    /// Writes "count/capacity" into AddBtn/Cnt and rebinds AddBtn to open the slot unlock page. Its
    /// callback calls this method again, so the label refreshes once unlocking finishes.
    /// </summary>
    private void FlashPageCount()
    {
        var transform = this.packageScroll.transform.Find("AddBtn");
        var cntTrans = Utils.Find<Text>(transform, "Cnt");
        var cnt = 0;
        // The visitor returns true for every item. Only items whose IsEquip() is true add to the
        // count, whatever tab is open.
        ServerData.AllPackageItem(c =>
        {
            if (c.IsEquip())
            {
                cnt++;
            }

            return true;
        });
        Package package = ServerData.GetRoleData().Package ;
        // Capacity is 50 plus package.PackageSize; with 37 equipment items and a PackageSize of 10
        // the label reads "37/60".
        cntTrans.text = $"{cnt}/{50 + package.PackageSize}";
        transform.Btn(() =>
        {
            SecondPageManager.GetInstance()
                .OpenInSecondPage<SlotUnlockPage>(SecondPageManager.PageType.UnlockSlotPage, true)
                .ShowUnlock(true, () => { FlashPageCount(); });
        }, true);
    }

    /// <summary>
    /// The three tabs. Equip holds items with IsEquip(); Item holds everything else except the
    /// rubbish type; Rubbish holds only the rubbish type.
    /// </summary>
    private enum EType
    {
        Equip,
        Item,
        Rubbish,
    }

    /// <summary>
    /// Current tab, read by loadPackContent; it is changed only by the tab toggle listeners.
    /// </summary>
    private EType equipType = EType.Equip;

    /// <summary>
    /// Public refresh entry point, called from OnEnable, the tab toggles and item-use callbacks.
    /// </summary>
    public void Show()
    {
        // Skips the work while the panel is hidden, since OnEnable will run Show again once it is
        // shown.
        if (!this.gameObject.activeSelf) {return; }
        
        FlashPageCount() ;
        loadPackContent();
    }

    /// <summary>
    /// Maps an equipment type to the slot index sent in equip requests. Several types share a slot:
    /// both cloth types go to Cloth, HorseMedal goes to Medal, and RecoverRock goes to Jewel. Rings
    /// and hands are not mapped here because ItemFunction picks their slot through separate
    /// buttons.
    /// </summary>
    private static EquipIndex getItemWearingIndex(Item t)
    {
        switch (t.ItemType) {
                case LogicSer.EquipType.ItemTypeCLOTHWOMAN:
                    return LogicSer.EquipIndex.Cloth;
                case LogicSer.EquipType.ItemTypeCLOTHMAN:
                    return LogicSer.EquipIndex.Cloth;
                case LogicSer.EquipType.ItemTypeWEAPON:
                    return LogicSer.EquipIndex.Weapon;
                case LogicSer.EquipType.ItemTypeHET:
                    return LogicSer.EquipIndex.Het;
                case LogicSer.EquipType.ItemTypeNECKLACE:
                    return LogicSer.EquipIndex.NeckLace;
                case LogicSer.EquipType.ItemTypeMEDAL:
                    return LogicSer.EquipIndex.Medal;
                case LogicSer.EquipType.ItemTypeBELT:
                    return LogicSer.EquipIndex.Belt;
                case LogicSer.EquipType.ItemTypeSHOES:
                    return LogicSer.EquipIndex.Shoes;
                case LogicSer.EquipType.ItemTypeJEWEL:
                    return LogicSer.EquipIndex.Jewel;
                case LogicSer.EquipType.ItemTypeSHIELD:
                    return LogicSer.EquipIndex.Shield;
                case LogicSer.EquipType.ItemTypeMASK:
                    return LogicSer.EquipIndex.Mask;
                case LogicSer.EquipType.ItemTypeHorseMedal:
                    return LogicSer.EquipIndex.Medal;
                case LogicSer.EquipType.ItemTypeDrum:
                    return LogicSer.EquipIndex.Drum;
                case LogicSer.EquipType.ItemTypeRecoverRock:
                    return LogicSer.EquipIndex.Jewel;
        }
        // Any type not listed, rings and hands included, falls through to NoneEquip.
        return LogicSer.EquipIndex.NoneEquip;

    }
    

    /// <summary>
    /// Builds the filtered list for the current tab, then sets up the grid as rows of 8 cells. Its
    /// row count is the capacity rounded up to whole rows, so the grid shows the full capacity and
    /// not just the occupied cells.
    /// </summary>
    private void loadPackContent()
    {
        var package = ServerData.GetRoleData().Package;
        var items = package.Items;
        var tmpList = new List<LogicSer.Item>();
        ServerData.AllPackageItem(p =>
        {
            // The coin and gold entries are skipped on every tab.
            if (p.ItemId == ServerData.gameCoinId || p.ItemId == ServerData.gameGoldId)
            {
                return true;
            }

            switch (this.equipType)
            {
                case EType.Equip:
                    if (p.IsEquip())
                    {
                        tmpList.Add(p);
                    }

                    break;
                case EType.Item:
                    if (!p.IsEquip() && p.ItemType != EquipType.ItemTypeRUBBISH)
                    {
                        tmpList.Add(p);
                    }

                    break;
                case EType.Rubbish:
                    if (p.ItemType == EquipType.ItemTypeRUBBISH)
                    {
                        tmpList.Add(p);
                    }

                    break;
            }

            return true;
        });
        var itemCount = tmpList.Count;
        // Example: PackageSize 10 gives sizeOfPack 60; 60 % 8 is 4, so count is 60 / 8 + 1 = 8
        // rows, holding cells 0 to 63.
        var sizeOfPack = package.PackageSize + 50;
        var count = sizeOfPack % 8 == 0 ? (sizeOfPack / 8) : ((sizeOfPack / 8) + 1);
        // thisCount keeps the starting row count for OnFill, while count itself is increased by
        // OnPull.
        var thisCount = count;
        packageScroll.OnFill = (offset, itemPrefab) =>
        {
            // Row offsets are reduced modulo the starting row count. With 8 rows, offset 9 fills
            // row 1, which covers items 8 to 15.
            var tOffset = offset % thisCount;
            var end = (tOffset + 1) * 8;
            for (var myIndex = tOffset * 8; myIndex < end; myIndex++)
            {
                var rootTrans = itemPrefab.transform.GetChild(myIndex % 8);
                // Cells past the last filtered item are either empty capacity or beyond capacity.
                // With sizeOfPack 60, the last row's cells 60 to 63 are hidden, and cells from
                // itemCount up to 59 stay visible as empty frames.
                if (myIndex >= itemCount)
                {
                    rootTrans.gameObject.SetActive(myIndex < sizeOfPack);
                    if (rootTrans.childCount > 0)
                    {
                        // Cells are reused between rows, so a slot view left over from an earlier
                        // fill must be hidden here.
                        rootTrans.GetChild(0).gameObject.SetActive(false);
                    }
                    continue;
                }
                if (!rootTrans.gameObject.activeInHierarchy)
                {
                    rootTrans.gameObject.SetActive(true);
                }

                // Reuses or creates the item slot prefab as the cell's first child, then draws the
                // item at 80 by 80 and binds its click actions.
                rootTrans.transform.ReloadViewListWithOldChild(0, ResourcesLoader.getItemSlotPrefab(), child =>
                {
                    var item = tmpList[myIndex];
                    var slot = child.GetComponent<ItemSlot>();
                    slot.Show(item).SetSize(80, 80);
                    ItemFunction(item, slot);
                });
            }
        };
        // Every row has a fixed height of 110.
        packageScroll.OnHeight = index => 110;
        // Each pull adds 2 to the row count and asks the scroll to apply data for 2 more rows in
        // the pull direction. Those extra offsets then wrap through the modulo in OnFill.
        packageScroll.OnPull = direction =>
        {
            count += 2;
            packageScroll.ApplyDataTo(count, 2, direction);
        };
        // Starts the scroll with the rounded-up row count computed above.
        packageScroll.InitData(count);
    }

    /// <summary>
    /// Binds a click handler on the slot according to the item. Equipment opens an identify, sell
    /// or equip dialog. Non-equipment types from HERODEBRIS onward open sell or use dialogs, and
    /// lower types get no handler. mainRole selects whether equip requests and the worn-item list
    /// target the main role or the hero.
    /// </summary>
    public void ItemFunction(ItemServer p, ItemSlot slot, bool mainRole = true)
    {
        if (p.IsEquip())
        {
            slot.transform.Btn(() =>
            {
                // Equipment of 4 stars or more with no AttributeSuper gets only the 鉴定 button. It
                // sends EquipUnlock for this UUID and returns without offering sell or equip.
                if (p.Star >= 4 && p.AttributeSuper == null)
                {
                    var itemShow = ItemShow.GetInstance().OpenDailog(p, null);
                    itemShow.AddBtnEvent((() =>
                    {
                        RolePackage.net.SendAndListen(LogicSer.MsgId.EquipUnlock, (LogicSer.ReqEquipUnlock req) =>
                        {
                            req.Uid = new List<long> { p.ItemUUID };
                        }, (LogicSer.ResEquipUnlock res) =>
                        {
                            // Stores the value the response maps to this UUID, then redraws the
                            // slot and reopens the dialog so the new attribute is shown.
                            p.AttributeSuper = res.Super.GetValue(p.ItemUUID);
                            slot.Show(p);
                            ItemShow.GetInstance().OpenDailog(p, null);
                        }, true);
                    }), "鉴定");
                    return;
                }

                // Gathers the items the chosen character already wears of the same type, ordered
                // by slot index, and passes them to the dialog together with the clicked item.
                var list = new List<Item>();
                if (mainRole)
                {
                    foreach (var c in ServerData.GetRoleData().Equip.OrderBy(c => (int) c.Index))
                    {
                        if (c.Item.ItemType == p.ItemType)
                            list.Add(c.Item);
                    }
                }
                else
                {
                    foreach (var c in ServerData.GetRoleData().HeroData.Equip.OrderBy(c => (int) c.Index))
                    {
                        if (c.Item.ItemType == p.ItemType)
                            list.Add(c.Item);
                    }
                }


                var itemShow1 = ItemShow.GetInstance().OpenDailog(p, list);
                itemShow1.AddBtnEvent(
                    (() =>
                    {
                        ExtentOfTips.Confirm("确定出售吗？", (() =>
                        {
                            RolePackage.net.SendAndListen(LogicSer.MsgId.UsedItem, (LogicSer.ReqUsedItem req) =>
                            {
                                // Sells the whole stack. On success the slot is only hidden; the
                                // grid is not rebuilt.
                                req.List.Add(new LogicSer.Item() {ItemUUID = p.ItemUUID, Count = p.Count});
                                req.UseType = LogicSer.UseType.Sell;
                            }, (LogicSer.ResUsedItem res) => { slot.gameObject.SetActive(false); }, true);
                        }));
                    }),
                    "出售");
                // Rings and hands each have two slots, so they get two equip buttons with fixed
                // indices, RingOne/RingTwo or HandOne/HandTwo. Other equipment gets a single
                // button whose slot comes from getItemWearingIndex.
                if (p.ItemType == EquipType.ItemTypeRING)
                {
                    itemShow1.AddBtnEvent((() =>
                        {
                            if (mainRole)
                            {
                                RolePackage.net.SendAndListen(LogicSer.MsgId.EquipItem,
                                    (LogicSer.ReqEquipItem req) =>
                                    {
                                        req.ItemUid = p.ItemUUID;
                                        // Main-role equip requests always send Type 1 with the
                                        // chosen slot. On success the returned worn set is stored
                                        // through SetEquip, the slot is hidden and WearingEquip
                                        // redraws.
                                        req.Type = 1;
                                        req.Index = LogicSer.EquipIndex.RingOne;
                                    }, (ResEquipItem res) =>
                                    {

                                        ServerData.SetEquip(res.CurWearing);
                                        slot.gameObject.SetActive(false);
                                        WearingEquip.Instance.FlashEquip();
                                    }, true);
                            }
                            else
                            {
                                RolePackage.net.SendAndListen(LogicSer.MsgId.HeroWearingEquip,
                                    (LogicSer.ReqHeroWearingEquip req) =>
                                    {
                                        req.ItemUid = p.ItemUUID;
                                        req.Index = EquipIndex.RingOne;
                                        // The hero path uses HeroWearingEquip with IsWearing set
                                        // to true. On success it stores the hero's worn set and
                                        // raises an event through EventManager so listeners can
                                        // react.
                                        req.IsWearing = true;
                                    }, (ResHeroWearingEquip res) =>
                                    {

                                        ServerData.SetHeroEquip(res.CurWearing);
                                        slot.gameObject.SetActive(false);
                                        EventManager.Invoke("英雄装备");
                                    }, true);
                            }
                        }),
                        "左指");
                    itemShow1.AddBtnEvent((() =>
                    {
                        if (mainRole)
                        {
                            RolePackage.net.SendAndListen(LogicSer.MsgId.EquipItem,
                                (LogicSer.ReqEquipItem req) =>
                                {
                                    req.ItemUid = p.ItemUUID;
                                    req.Type = 1;
                                req.Index = LogicSer.EquipIndex.RingTwo;
                                }, (LogicSer.ResEquipItem res) =>
                                {

                                    ServerData.SetEquip(res.CurWearing);
                                    slot.gameObject.SetActive(false);
                                    WearingEquip.Instance.FlashEquip();
                                }, true);
                        }
                        else
                        {
                            RolePackage.net.SendAndListen(LogicSer.MsgId.HeroWearingEquip,
                                (LogicSer.ReqHeroWearingEquip req) =>
                                {
                                    req.ItemUid = p.ItemUUID;
                                req.Index = EquipIndex.RingTwo;
                                    req.IsWearing = true;
                                }, (ResHeroWearingEquip res) =>
                                {

                                    ServerData.SetHeroEquip(res.CurWearing);
                                    slot.gameObject.SetActive(false);
                                    EventManager.Invoke("英雄装备");
                                }, true);
                        }
                    }), "右指");
                }
                else if (p.ItemType == EquipType.ItemTypeHAND)
                {
                    itemShow1.AddBtnEvent((() =>
                    {
                        if (mainRole)
                        {
                            RolePackage.net.SendAndListen(LogicSer.MsgId.EquipItem,
                                (LogicSer.ReqEquipItem req) =>
                                {
                                    req.ItemUid = p.ItemUUID;
                                    req.Type = 1;
                                req.Index = LogicSer.EquipIndex.HandOne;
                                }, (LogicSer.ResEquipItem res) =>
                                {

                                    ServerData.SetEquip(res.CurWearing);
                                    slot.gameObject.SetActive(false);
                                    WearingEquip.Instance.FlashEquip();
                                }, true);
                        }
                        else
                        {
                            RolePackage.net.SendAndListen(LogicSer.MsgId.HeroWearingEquip,
                                (LogicSer.ReqHeroWearingEquip req) =>
                                {
                                    req.ItemUid = p.ItemUUID;
                                req.Index = EquipIndex.HandOne;
                                    req.IsWearing = true;
                                }, (ResHeroWearingEquip res) =>
                                {

                                    ServerData.SetHeroEquip(res.CurWearing);
                                    slot.gameObject.SetActive(false);
                                    EventManager.Invoke("英雄装备");
                                }, true);
                        }
                    }), "左手");
                    itemShow1.AddBtnEvent((() =>
                    {
                        if (mainRole)
                        {
                            RolePackage.net.SendAndListen(LogicSer.MsgId.EquipItem,
                                (LogicSer.ReqEquipItem req) =>
                                {
                                    req.ItemUid = p.ItemUUID;
                                    req.Type = 1;
                                req.Index = LogicSer.EquipIndex.HandTwo;
                                }, (LogicSer.ResEquipItem res) =>
                                {

                                    ServerData.SetEquip(res.CurWearing);
                                    slot.gameObject.SetActive(false);
                                    WearingEquip.Instance.FlashEquip();
                                }, true);
                        }
                        else
                        {
                            RolePackage.net.SendAndListen(LogicSer.MsgId.HeroWearingEquip,
                                (LogicSer.ReqHeroWearingEquip req) =>
                                {
                                    req.ItemUid = p.ItemUUID;
                                req.Index = EquipIndex.HandTwo;
                                    req.IsWearing = true;
                                }, (ResHeroWearingEquip res) =>
                                {

                                    ServerData.SetHeroEquip(res.CurWearing);
                                    slot.gameObject.SetActive(false);
                                    EventManager.Invoke("英雄装备");
                                }, true);
                        }
                    }), "右手");
                }
                else
                {
                    itemShow1.AddBtnEvent((() =>
                    {
                        // The slot is computed when the button is pressed; an unmapped type is
                        // sent as NoneEquip.
                        var wearingIndex = getItemWearingIndex(p);
                        if (mainRole)
                        {
                            RolePackage.net.SendAndListen(LogicSer.MsgId.EquipItem,
                                (LogicSer.ReqEquipItem req) =>
                                {
                                    req.ItemUid = p.ItemUUID;
                                    req.Type = 1;
                                    req.Index = wearingIndex;
                                }, (LogicSer.ResEquipItem res) =>
                                {

                                    ServerData.SetEquip(res.CurWearing);
                                    slot.gameObject.SetActive(false);
                                    WearingEquip.Instance.FlashEquip();
                                }, true);
                        }
                        else
                        {
                            RolePackage.net.SendAndListen(LogicSer.MsgId.HeroWearingEquip,
                                (LogicSer.ReqHeroWearingEquip req) =>
                                {
                                    req.ItemUid = p.ItemUUID;
                                    req.Index = wearingIndex;
                                    req.IsWearing = true;
                                }, (ResHeroWearingEquip res) =>
                                {

                                    ServerData.SetHeroEquip(res.CurWearing);
                                    slot.gameObject.SetActive(false);
                                    EventManager.Invoke("英雄装备");
                                }, true);
                        }
                    }), "装备");
                }
            });
            return;
        }

        // Relies on the declaration order of the EquipType enum: only types at or after
        // ItemTypeHERODEBRIS get a handler here.
        if (p.ItemType >= EquipType.ItemTypeHERODEBRIS)
        {
            slot.transform.Btn(() =>
            {
                var itemShow = ItemShow.GetInstance().OpenDailog(p, null);
                // Rubbish and drug items get only the 全售 button, which runs sellAll. Items whose
                // id matches superPointId or contributeId get no buttons at all.
                if (p.ItemType == EquipType.ItemTypeRUBBISH || p.ItemType == EquipType.ItemTypeDRUG)
                {
                    if (p.ItemId != ServerData.superPointId && p.ItemId != ServerData.contributeId)
                    {
                        itemShow.AddBtnEvent(sellAll, "全售");
                    }
                }
                else
                {
                    // Opens a CountPage with p.Count passed twice, then asks for confirmation
                    // before selling the chosen amount. On success the slot is redrawn from the
                    // same p object rather than hidden, because part of the stack may remain.
                    itemShow.AddBtnEvent(() => { extendOfSecondPage.OpenSecondPage<CountPage>(SecondPageManager.PageType.CountPage).OpenCountPage(num =>
                    {
                        ExtentOfTips.Confirm("确定出售吗？", new Action(()=>net.SendAndListen(MsgId.UsedItem, (ReqUsedItem req) => 
                        {
                            req.List.Add(new Item() {ItemUUID=p.ItemUUID , Count = num});
                                    req.UseType = UseType.Sell;
                        }, (ResUsedItem res) => 
                        {
                            slot.Show(p) ;
                        }, true)));
                    } , p.Count,p.Count );
                  
                    }, "出售");
                    var config = extendOfConfig.GetConfigById<PlanTable.Item>(p.ItemId);
                    // Uses one unit. On success the slot is redrawn, UseItemFlash applies any
                    // local effect, and Show() rebuilds the counter and grid.
                    itemShow.AddBtnEvent(()=> { net.SendAndListen(MsgId.UsedItem, (ReqUsedItem req) => 
                        {
                            req.List.Add(new Item() {ItemUUID=p.ItemUUID , Count=1});
                                    req.UseType = UseType.Use;
                        }, (ResUsedItem res) => 
                        {
                            slot.Show(p);
                            UseItemFlash(p) ;
                            this.Show();
                        }, true);
                    },"用1个");
                    // Same as using one unit, but the amount comes from the CountPage and is
                    // forwarded to UseItemFlash, so timed effects scale with it.
                    itemShow.AddBtnEvent(()=> { extendOfSecondPage.OpenSecondPage<CountPage>(SecondPageManager.PageType.CountPage).OpenCountPage(num =>
                        {
                        net.SendAndListen(MsgId.UsedItem, (ReqUsedItem req) => 
                        {
                            req.List.Add(new Item() {ItemUUID=p.ItemUUID , Count=num});
                                    req.UseType = UseType.Use;
                        }, (ResUsedItem res) => 
                        {
                            slot.Show(p);
                            UseItemFlash(p, num);
                            this.Show();
                        }, true);
                        
                      } , p.Count,p.Count );
                      
                    },"用N个");
                }
            });
        }

        // Local function that captures p and slot; it sells the entire stack after confirmation
        // and hides the slot on success.
        void sellAll()
        {
            ExtentOfTips.Confirm("确定出售吗？", (() =>
            {
                RolePackage.net.SendAndListen(LogicSer.MsgId.UsedItem, (LogicSer.ReqUsedItem req) =>
                {
                    req.List.Add(new LogicSer.Item() { ItemUUID = p.ItemUUID, Count = p.Count });
                    req.UseType = LogicSer.UseType.Sell;
                }, (LogicSer.ResUsedItem res) => { slot.gameObject.SetActive(false); }, true);
            }));
        }
    }

    /// <summary>
    /// Applies local effects after a successful use. Books set SkillPage.SkillChange. Scrolls may
    /// extend the role's experience rate timer, and useCnt multiplies the added duration.
    /// </summary>
    void UseItemFlash(Item thisItem , long useCnt = 1)
    {
        if (thisItem.ItemType == EquipType.ItemTypeBOOK)
        {
            SkillPage.SkillChange = true;
        }

        if (thisItem.ItemType == EquipType.ItemTypeSCROLL)
        {
            var config = extendOfConfig.GetConfigById<PlanTable.Item>(thisItem.ItemId);
            // No config or an empty Shape means no local effect.
            if (config == null || string.IsNullOrEmpty(config.Shape))
                return;
            // Below the required level, a tip with the needed level is shown and the role data is
            // left unchanged.
            if (config.NeedLevel > ServerData.RoleLevel())
            {
                ExtentOfTips.Fly($"等级不足{config.NeedLevel}");
                return;
            }

            var role = ServerData.GetRoleData();
            // Shape is a '#'-separated list whose first field picks the effect; only "1" is
            // handled here, and its second field is read as the rate. int.Parse throws if that
            // field is missing or not a number.
            var status = config.Shape.Split('#');
            switch (status[0])
            {
                case "1":
                    var percent = int.Parse(status[1]);
                    var curTime = UtilsExtend.CurTimeOfSeconds();
                    // The timer restarts from now when the old one has expired or a different rate
                    // is being applied; otherwise the new time is added to what is left.
                    if (role.LeftRateTime < curTime || role.ExpRate != percent)
                    {
                        role.LeftRateTime = curTime;
                    }

                    // Example: now 1000, LeftRateTime 500, same rate, DurMax 3600, useCnt 2. The
                    // timer resets to 1000, then becomes 1000 + 7200 = 8200.
                    role.LeftRateTime += config.DurMax * useCnt;
                    role.ExpRate = percent;
                    break;
            }
        }
    }
}
