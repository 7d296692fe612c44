/*
 * Builds two scrolling grids of item cells, one for equipment in the bag and one for the storage
 * chest, and rebuilds both each time the object is enabled. Each scroll row holds up to eight
 * cells, and the OnFill callbacks map a row offset to a slice of the item list and fill the cells
 * one by one. Tapping a bag item once sends it to storage, tapping it twice opens its detail
 * dialog, and tapping a stored item takes it back. Every server reply ends in OnEnable, which
 * reloads both grids from ServerData. Storage rows past the stored items show empty open slots,
 * then locked slots that open the unlock page.
 */
using System.Collections.Generic;
using LogicSer;
using Mopsicus.InfiniteScroll;
using UnityEngine;

public class StoragePage:MonoBehaviour
{
    private Transform storageContent;
    private Transform packageContent;
   
    private EndlessScroll storageScroll;
    private EndlessScroll packageScroll;
    private TaskHelper.GameTaskCell depositTask;

    private void Awake()
    {
        storageContent = transform.Find("storage/Viewport/Content");
        packageContent = transform.Find("package/Viewport/Content");


        storageScroll = Utils.Find<EndlessScroll>(transform, "storage");
        packageScroll = Utils.Find<EndlessScroll>(transform, "package");
    }
    

    /// <summary>
    /// Both grids are rebuilt from current ServerData on every enable, and the network replies and
    /// the unlock callback below call this again to refresh after a change.
    /// </summary>
    private void OnEnable()
    {
        loadPackage();
        loadStorage();
    }

    private void loadPackage()
    {
        var data = ServerData.GetRoleData();

        // Only equipment goes into the bag grid; other package items are skipped.
        var sortList = new List<Item>();
        ServerData.AllPackageItem(item =>
        {
            if (item.IsEquip())
            {
                sortList.Add(item);
            }
            
            return true;
        });

        // With no equipment the bag grid is emptied and the method returns.
        if (sortList.Count == 0)
        {
            packageScroll.Prefab = packageContent.GetChild(0).gameObject;
            packageScroll.InitData(0);
            return;
        }

        // Row count is the item count divided by 8, plus one; for 20 items that is 20/8+1 = 3
        // rows, and the last row covers items 16 to 19.
        var count = (sortList.Count / 8) + 1;
        var tmpCount = count;

        packageScroll.Prefab = packageContent.GetChild(0).gameObject;

        packageScroll.OnFill = (offset, slotChild) =>
        {
            // The offset is wrapped by the starting row count and used as the row number, so row 1
            // covers sortList[8] to sortList[15].
            var index = offset % tmpCount;

            var max = (index + 1) * 8;
            var pack = 0;
            UtilsExtend.CloseAllChild(slotChild.transform);

            for (var myIndex = index * 8; myIndex < max; myIndex++)
            {
                if (myIndex >= sortList.Count)
                {
                    break;
                }

                // The counter returned by ReloadViewListWithOldChild is fed into the next call, so
                // each item lands in the next cell of the row.
                pack = UtilsExtend.ReloadViewListWithOldChild (slotChild.transform, pack, ResourcesLoader.getItemSlotPrefab(), child =>
                {
                    var slot = child.GetComponent<ItemSlot>();
                    var itemInfo = sortList[myIndex];

                    slot.Show(itemInfo).SetSize(80, 80);
                    slot.transform.Btn(() =>
                    {
                        // The tapCount of the first touch separates a single tap, which moves the
                        // item to storage once the double-tap time has passed, from a double tap,
                        // which cancels that move and opens the detail dialog.
                        if (Input.GetTouch(0).tapCount == 1)
                        {
                            // The clone is made at tap time, before the request, and that clone
                            // rather than itemInfo is what InsertToStorage receives.
                            var tmp = Serializer.Proto.CloneObject(itemInfo);
                            depositTask = UIManager.NewTask(500, () => LogicService.GetInstance().net.SendAndListen<ReqInsertItemToStorage, ResInsertItemToStorage>(MsgId.InsertItemToStorage, req =>
                            {
                                req.ItemUid = itemInfo.ItemUUID;
                            }, res =>
                            {
                                ServerData.InsertToStorage(tmp);
                                OnEnable();
                            }));
                        }
                        else if (Input.GetTouch(0).tapCount == 2)
                        {
                            depositTask?.Cancel();
                            extendItemShowCell.OpenDialog(itemInfo);
                        }
                    }, false
                    );
                });
            }
        };
        
        packageScroll.OnHeight = idx => 110;
        packageScroll.OnWidth = idx => 80;
        // Pulling adds four rows to the count and passes the new total to ApplyDataTo.
        packageScroll.OnPull= dir =>
        {
            count += 4;
            packageScroll.ApplyDataTo(count, 4, dir);
        };
        packageScroll.InitData(count);
    }
    
    private void loadStorage()
    {
        var data = ServerData.GetRoleData ();

        var sortList = ServerData.GetStorage ();
        
        // Rows cover StorageSize + 50 open slots plus three extra rows; with StorageSize 14 that
        // is 64/8+3 = 11 rows of 88 cells, and cells 64 to 87 are locked.
        var count = ((data.Package.StorageSize + 50) / 8) + 3;
        // tmpCount keeps the starting row count for wrapping offsets, because OnPull later raises
        // count.
        var tmpCount = count;
        
        storageScroll.Prefab = storageContent.GetChild(0).gameObject;

        storageScroll.OnFill = (offset, slotChild) =>
        {
            var index = offset % tmpCount;
            var max = (index + 1) * 8;

            var pack = 0;
            
            UtilsExtend.CloseAllChild(slotChild.transform);

            for (var myIndex = index * 8; myIndex < max; myIndex++)
            {
                // Cells show stored items in order first; a cell past the end of the list falls
                // through to the open or locked branches below.
                if (myIndex < sortList.Count)
                {
                    pack = UtilsExtend.ReloadViewListWithOldChild(slotChild.transform, pack, ResourcesLoader.getItemSlotPrefab(), child =>
                    {
                        var slot = child.GetComponent<ItemSlot>();;
                        var item = sortList[myIndex];
                        
                        child.SetLockOff();
                        slot.Show(item).SetSize(80, 80);

                        slot.transform.Btn(() =>
                        {
                            LogicService.GetInstance().net.SendAndListen<ReqTakeItemFormStorage, ResTakeItemFormStorage>(MsgId.TakeItemFormStorage, req =>
                            {
                                req.ItemUid = item.ItemUUID;
                            }, res =>
                            {
                                // On success the item is removed from the local storage list
                                // before the rebuild.
                                ServerData.GetStorage().Remove(item);
                                OnEnable();
                            });
                        });

                    });

                    continue;
                }


                // Indexes below StorageSize + 50 are unlocked but empty and have their click
                // handler removed; higher indexes are drawn locked.
                if (data.Package.StorageSize + 50 > myIndex)
                {
                    pack = UtilsExtend.ReloadViewListWithOldChild(slotChild.transform, pack, ResourcesLoader.getItemSlotPrefab(), child =>
                    {
                        child.GetComponent<ItemSlot>().ShowRect ();

                        child.SetLockOff();
                        Utils.ButtonUnset(child);
                    });
                }
                else
                {
                    pack = UtilsExtend.ReloadViewListWithOldChild(slotChild.transform, pack,ResourcesLoader.getItemSlotPrefab(), child =>
                    {
                        child.GetComponent<ItemSlot>().ShowRect ();
                        child.SetOnLock(null);
                        child.Btn(() =>
                        {
                            // The unlock page gets false and OnEnable as its callback, so the
                            // grids reload after an unlock.
                            SecondPageManager.GetInstance().OpenInSecondPage<SlotUnlockPage>(SecondPageManager.PageType.UnlockSlotPage).ShowUnlock(false, () =>
                            {
                                OnEnable();
                            });
                        });
                    });
                }
            }
        };
        
        storageScroll.OnHeight = idx => 110;
        storageScroll.OnWidth = idx => 80;
        storageScroll.OnPull= dir =>
        {
            count += 2;
            storageScroll.ApplyDataTo(count, 2, dir);
        };
        storageScroll.InitData(count);
    }
}
