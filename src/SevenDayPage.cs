/*
 * Lists each seven-day config entry as a row of reward item slots with a day label. Taken days are
 * marked, and untaken rows become claimable through a server request.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class SevenDayPage : MonoBehaviour {
    void Awake() {
        var content = transform.Find("list/Viewport/Content");
        
        int index = 0;
        foreach (var cnf in PlanTable.ConfigManager.GetConfigList<PlanTable.Sevenday>()) {
            index = UtilsExtend.ReloadViewListWithOldChild(content, index, child => {
                // index2 restarts at 0 for each row, so each row's item slots are filled from its
                // first child.
                var index2 = 0;
                var itemGroup = child.Find("item");
                foreach (var item in cnf.Reward) {
                    index2 = UtilsExtend.ReloadViewListWithOldChild(itemGroup, index2, ResourcesLoader.getItemSlotPrefab(), (node => {
                        // Each reward string has the form id#count; for example, "1001#5" gives id
                        // 1001 and count 5. A part that fails to parse leaves 0, and a string
                        // without '#' throws on arr[1].
                        var arr = item.Split('#');
                        int.TryParse(arr[0], out var id);
                        int.TryParse(arr[1], out var num);

                        node.GetComponent<ItemSlot>().Show(id, num).SetSize(80, 80);
                    }));
                }

                child.Find<Text>("day").text = $"第{cnf.Id}天";

                var takeObj = child.Find("take").gameObject;

                // The taken state comes from the role's SevenDayTaked list, and taken rows get no
                // click handler.
                var isTaked = ServerData.GetRoleData().SevenDayTaked.Contains(cnf.Id);
                takeObj.SetActive(isTaked);

                if (!isTaked) {
                    Extend.Btn(child, () => {
                        LogicService.GetInstance().net.SendAndListen<ReqSevenDayRewardTake, ResSevenDayRewardTake>(MsgId.SevenDayRewardTake,
                            req => { req.Day = cnf.Id; },
                            res => {
                                // On reply, the day is recorded locally, the mark is shown and the
                                // click is removed, so the row cannot be claimed again until the
                                // page is rebuilt.
                                ServerData.GetRoleData().SevenDayTaked.Add(cnf.Id);
                                takeObj.SetActive(true);

                                child.ButtonUnset();
                            }, true);
                    });
                }
            });
        }
    }
}
