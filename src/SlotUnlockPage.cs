/*
 * Offers the next slot unlock for either the package or the storage, paid with gold, diamonds or,
 * where the config allows, an ad. ShowUnlock picks the PackageSlotUnlock row for the next unlock,
 * shows both costs and wires the buttons. Each button sends UnlockPackageStorageCount with Tp 1
 * for package or 2 for storage. On the reply the local size takes res.CurCount and the unlock
 * counter grows, so the next ShowUnlock reads the following row. The page then closes and the
 * after callback runs.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class SlotUnlockPage : MonoBehaviour {
    Transform adBtn;
    Transform btnGold;
    Transform btnDiamond;
    bool inited;
    void Init() {
        // The child buttons are looked up once, on the first ShowUnlock.
        if (inited) return;
        inited = true;
        adBtn = transform.Find("btnAd");
        btnGold = transform.Find("btnGold");
        btnDiamond = transform.Find("btnDiamond");
    }
    public void ShowUnlock(bool isPackage, System.Action after) {
        Init();
        var net = LogicService.GetInstance().net;
        var packData = ServerData.GetRoleData().Package;
        PlanTable.PackageSlotUnlock packageSlotUnlock = null;
        if (isPackage) {
            // Rows are keyed by unlock count plus one, so with PackUnlockTimes 2 the row with id 3
            // is used.
            packageSlotUnlock = extendOfConfig.GetConfigById<PlanTable.PackageSlotUnlock>(packData.PackUnlockTimes + 1);
        }else {
            packageSlotUnlock = extendOfConfig.GetConfigById<PlanTable.PackageSlotUnlock>(packData.StorageUnlockTimes + 1);
        }
        // No row for the next count means no further unlock is configured, so the page closes
        // without wiring any buttons.
        if (packageSlotUnlock == null) {
            SecondPageManager.GetInstance().CloseSecondPage(SecondPageManager.PageType.UnlockSlotPage);
            return;
        }
        // Cost1 and Cost2 are "itemId#amount" strings. The first part picks the icon and must
        // parse, since int.Parse throws otherwise; the second part is shown as it is.
        var costItems = packageSlotUnlock.Cost1.Split('#');
        Utils.Find<Image>(btnGold, "icon").sprite = ResourcesLoader.LoadItemImg(int.Parse(costItems[0]));
        Utils.Find<Text>(btnGold, "val").text = costItems[1];
        costItems = packageSlotUnlock.Cost2.Split('#');
        Utils.Find<Image>(btnDiamond, "icon").sprite = ResourcesLoader.LoadItemImg(int.Parse(costItems[0]));
        Utils.Find<Text>(btnDiamond, "val").text = costItems[1];
        if (packageSlotUnlock.Advert) {
            adBtn.gameObject.SetActive(true);
            Extend.Btn(adBtn, () => {
                var roleData=ServerData.GetRoleData();
                // The check reads the locally kept count of remaining ads before asking for
                // confirmation.
                if(roleData.VideoTimes.PackageVideoTimes<=0){
                    ExtentOfTips.Fly("次数不足");
                    return;
                }
                ExtentOfTips.Confirm($"当前剩余{roleData.VideoTimes.PackageVideoTimes}次广告机会",
                    ()=>{
                        UIManager.GetInstance().GetAd(()=>{
                            net.SendAndListen<ReqUnlockPackageStorageCount, ResUnlockPackageStorageCount>(MsgId.UnlockPackageStorageCount,
                            (req) => { req.Tp = isPackage ? 1 : 2; req.UnlockSlotType = UnlockSlotType.Ad; },
                            (res) => {
                                if (isPackage) {
                                    packData.PackageSize = res.CurCount;
                                    packData.PackUnlockTimes++;
                                }else {
                                    packData.StorageSize = res.CurCount;
                                    packData.StorageUnlockTimes++;
                                }
                                SecondPageManager.GetInstance().CloseSecondPage(SecondPageManager.PageType.UnlockSlotPage);
                                after?.Invoke();
                            });
                            // The local ad count drops as soon as the request is sent, without
                            // waiting for its reply.
                            roleData.VideoTimes.PackageVideoTimes--;
                        },(string err)=>{
                            ExtentOfTips.Alert(err);
                        });
                    }, null);
                
            });
        }else {
            adBtn.gameObject.SetActive(false);
        }
        // The diamond and gold buttons differ from the ad path only in UnlockSlotType, and they
        // skip the ad and count checks.
        Extend.Btn(btnDiamond, () => {
            net.SendAndListen<ReqUnlockPackageStorageCount, ResUnlockPackageStorageCount>(MsgId.UnlockPackageStorageCount,
                (req) => { req.Tp = isPackage ? 1 : 2; req.UnlockSlotType = UnlockSlotType.Diamond; },
                (res) => {
                    if (isPackage) {
                        packData.PackageSize = res.CurCount;
                        packData.PackUnlockTimes++;
                    }else {
                        packData.StorageSize = res.CurCount;
                        packData.StorageUnlockTimes++;
                    }
                    SecondPageManager.GetInstance().CloseSecondPage(SecondPageManager.PageType.UnlockSlotPage);
                    after?.Invoke();
                });
        });
        Extend.Btn(btnGold, () => {
            net.SendAndListen<ReqUnlockPackageStorageCount, ResUnlockPackageStorageCount>(MsgId.UnlockPackageStorageCount,
              (req) => { req.Tp = isPackage ? 1 : 2; req.UnlockSlotType = UnlockSlotType.Gold; },
              (res) => {
                  if (isPackage) {
                      packData.PackageSize = res.CurCount;
                      packData.PackUnlockTimes++;
                  }else {
                      packData.StorageSize = res.CurCount;
                      packData.StorageUnlockTimes++;
                  }
                  SecondPageManager.GetInstance().CloseSecondPage(SecondPageManager.PageType.UnlockSlotPage);
                  after?.Invoke();
              });
        });
    }
}
