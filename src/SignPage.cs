/*
 * Fills the sign-in list from the Sign config, one row per entry, using the first row as the
 * template. Each row has a single reward slot, a day label and a taken mark for days already
 * signed. Rows at or after the next sign day get a click that sends the sign request. After the
 * reward window closes, the click handler stores the reward and rebuilds the list by calling Awake
 * again.
 */
using System.Collections.Generic;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class SignPage : MonoBehaviour {
    void Awake() {
        var content = transform.Find("list/Viewport/Content");
        var firstNode = content.GetChild(0);

        var cnfList = PlanTable.ConfigManager.GetConfigList<PlanTable.Sign>();
        // The next day to sign, counted from 1: with SignDay 3, rows 1 to 3 show as taken and rows
        // from 4 onward are clickable.
        var signDay = ServerData.GetRoleData().SignDay + 1;

        var index = 0;
        foreach (var cnf in cnfList) {
            index = UtilsExtend.ReloadViewListWithOldChild(content, index, firstNode, slot => {
                var itemGroup = slot.Find("item");
                ItemSlot item;
                // Reuses an existing item slot, so a rebuild does not add a second one.
                if (itemGroup.childCount > 0) {
                    item = itemGroup.GetChild(0).GetComponent<ItemSlot>();
                }
                else {
                    item = Object.Instantiate(ResourcesLoader.getItemSlotPrefab(), itemGroup).GetComponent<ItemSlot>();
                }

                // The reward has the form id#count; an unparsable part gives 0, and a string
                // without '#' throws on arr[1].
                var arr = cnf.Reward.Split('#');
                int.TryParse(arr[0], out var id);
                int.TryParse(arr[1], out var num);

                item.Show(id, num).SetSize();

                var takeObj = slot.Find("take").gameObject;
                // Reset before the check because rows are reused across rebuilds.
                takeObj.SetActive(false);
                slot.Find<Text>("day").text = $"{cnf.Id}";
                if (cnf.Id < signDay) {
                    takeObj.SetActive(true);
                }

                if (signDay <= cnf.Id) {
                    Extend.Btn(slot, () => {
                        var con = LogicService.GetInstance().net;
                        // Sends the request with no body, then registers the reply handler.
                        con.SendDataToServer<ReqSignDay>(MsgId.SignDay, null, false);
                        con.RegistFunc<ResSignDay>(MsgId.SignDay, res => {
                            ServerData.GetRoleData().SignDay = res.SignDay;
                            TipsManager.GetInstance().ItemShowWindows(res.List, "签到奖励", () => {
                                ServerData.ReadItemChange(res.List);
                                // Calling Awake again reruns the whole build with the updated
                                // SignDay.
                                Awake();
                            });
                        });
                    }, true);
                }
            });
        }
    }
}
