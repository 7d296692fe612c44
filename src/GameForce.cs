/*
 * Shows one map slot per force from the config list and routes a slot click to the right page. A
 * click goes through loadTownPage, which looks at the player's current force id and either opens
 * the join page (with or without its join button) or the town page. The join page asks the server
 * for the force's live level and member count before showing. A successful join writes the new
 * force id and job list into ServerData, so the next click on that force opens the town page.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using LogicSer;
using PlanTable;


public class GameForce : MonoBehaviour {
    void Awake() {
        loadMapSlot();
    }

    /// <summary>
    /// Slots are filled through the running index that ReloadViewListWithOldChild hands back, so
    /// each config lands in the next child under "bg".
    /// </summary>
    void loadMapSlot() {
        List<ForceInfo> mapList = ConfigManager.GetConfigList<ForceInfo>();
        int index = 0;
        var mapBg = transform.Find("bg");
        foreach (var cnf in mapList) {
            index = mapBg.ReloadViewListWithOldChild(index, (mapSlot) => {
                mapSlot.GetComponent<Image>().sprite = ResourcesLoader.LoadAtlasSprite("common_p/mapIcon", cnf.Icon);
                Utils.Find<Text>(mapSlot, "Text").text = cnf.Name;
                // XY holds "x#y" in local pixels, e.g. "120#-40" puts the slot at (120, -40); a
                // part that fails to parse leaves that coordinate at 0.
                string[] xy = cnf.XY.Split('#');
                int.TryParse(xy[0], out int x);
                int.TryParse(xy[1], out int y);
                mapSlot.localPosition = new Vector3(x, y);

                mapSlot.Btn(() => {
                    loadTownPage(cnf);
                });
            });
        }

        var page = transform.Find("townPage");
        // The back button is wired once here and only hides the town page.
        transform.Find("townPage/page/backBtn").Btn(() => {
            page.gameObject.SetActive(false);
        });
    }

    /// <summary>
    /// enter decides whether the join button shows; the page still opens either way, so a player
    /// can view another force's details.
    /// </summary>
    void EnterForcePage(ForceInfo info, bool enter = true) {
        var page = transform.Find("enterPage");
        page.Find("bg").Btn(() => {
            page.gameObject.SetActive(false);
        });

        SocketTcp net = LogicService.GetInstance().net;
        net.SendAndListen<ReqForceMapData, ResForceMapData>(MsgId.ForceMapData, (req) => {
            req.Id = info.Id;
        }, (res) => {
            page.gameObject.SetActive(true);

            var p = page.Find("page");
            Utils.Find<Text>(p, "Title/Text").text = info.Name;
            Utils.Find<Text>(p, "Info").text = info.Desc;
            Utils.Find<Text>(p, "Level/val").text = res.InfoList.Level.ToString();
            Utils.Find<Text>(p, "Count/val").text = res.InfoList.PeopleCnt.ToString();
            // The required level is green when the role level meets it and red otherwise, e.g.
            // need 10 at role level 8 shows red.
            Utils.Find<Text>(p, "Need/val").text = string.Format("<color={0}>{1}</color>",
                info.NeedLevel <= ServerData.RoleLevel() ? "green" : "red",
                info.NeedLevel);

            var btn = p.Find("Button");
            btn.gameObject.SetActive(enter);
            btn.Btn(() => {
                // The level is checked again at click time because the role level may have changed
                // since the page opened.
                if (info.NeedLevel > ServerData.RoleLevel()) {
                    ExtentOfTips.Fly("等级不足");
                    return;
                }
                 net.SendAndListen<ReqForceEnterOne, ResForceEnterOne>(MsgId.ForceEnterOne, (req) => {
                     req.ForceId = info.Id;
                 }, (data) => {
                     ServerData.GetRoleData().ForceId = info.Id;
                     ServerData.forceJobBean = data.ForceJobBeanList;
                     page.gameObject.SetActive(false);
                },true);
            }, true);
        }, true);
    }

    void loadTownPage(ForceInfo info) {
        AccountInfo roleData = ServerData.GetRoleData();
        // A ForceId of 0 means the player has no force yet, so the join button is offered.
        if (roleData.ForceId == 0) {
            this.EnterForcePage(info, true);
            return;
        }
        if (roleData.ForceId != info.Id) {
            this.EnterForcePage(info, false);
            return;
        }

        transform.Find("townPage").gameObject.SetActive(true);
        // townCnf must be set before OnEnable runs so the town page reads this force's config.
        TownPage.townCnf = info;
        TownPage.instance.OnEnable();
    }
}
