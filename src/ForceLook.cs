/*
 * Shows six job positions, each labelled with the role that holds it according to
 * ServerData.forceJobBean, and lets the player request a position by clicking its slot.
 */
using System.Collections.Generic;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class ForceLook : MonoBehaviour
{
    Dictionary<int, Transform> positionSlotMap;

    // Start is called before the first frame update
    void Start()
    {
        // Slot keys 1 to 6 are the job types matched against ForceJobBean.JobType.
        positionSlotMap = new Dictionary<int, Transform>();
        positionSlotMap[1] = transform.Find("bg/slot1");
        positionSlotMap[2] = transform.Find("bg/slot2");
        positionSlotMap[3] = transform.Find("bg/slot3");
        positionSlotMap[4] = transform.Find("bg/slot4");
        positionSlotMap[5] = transform.Find("bg/slot5");
        positionSlotMap[6] = transform.Find("bg/slot6");

        var list = ServerData.forceJobBean;
        foreach (var val in positionSlotMap)
        {
            var slot = val.Value;
            ForceJobBean info = null;
            // The first bean with a matching JobType is used; if none matches, info stays null and
            // the label is empty.
            for (int i = 0; i < list.Count; i++)
            {
                var bean = list[i];
                if (bean.JobType == val.Key)
                {
                    info = bean;
                    break;
                }
            }

            Utils.Find<Text>(slot, "Name").text = info == null? "": info.RoleName+"\n战力:"+info.BattleCount.NumShow();
            slot.Btn(() =>
            {
                // Clicking an empty slot, or one held by another role, sends the request with the
                // slot's key; the response is ignored.
                if (info != null && ServerData.GetRoleUid() == info.RoleId)
                {
                    ExtentOfTips.Fly("无法挑战自己");
                    return;
                }

                LogicService.GetInstance().net.SendAndListen<ReqForceTakeOnJob, ResForceTakeOnJob>(MsgId.ForceTakeOnJob, req =>
                {
                    req.Job = val.Key;
                }, res =>
                {
                }, true);
            }, true);
        }
    }
}
