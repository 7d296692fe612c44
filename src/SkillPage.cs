/*
 * Lists the role's skills in a scroll view, asking the server for them only while the static
 * SkillChange flag is set. OnEnable clears the flag and sends OpenSkillPanel. The reply handler
 * registered in Awake replaces SkillList with the skills sorted by SkillId, highest first, and
 * rebuilds the rows.
 */
using LogicSer;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class SkillPage : MonoBehaviour {
    public static bool SkillChange = true;
    SocketTcp net;
    void Awake() {
        net = LogicService.GetInstance().net;
        net.RegistFunc<ResOpenSkillPanel>(MsgId.OpenSkillPanel, res => {
            var accInfo = ServerData.GetRoleData();
            var tmp = res.Info.OrderByDescending(s => s.SkillId);
            accInfo.SkillList.Clear();
            accInfo.SkillList.AddRange(tmp);
            flashSkillList();
        });
    }
    void OnEnable() {
        if(!SkillChange) return;
        SkillChange = false;  
        net.SendDataToServer<ReqOpenSkillPanel>(MsgId.OpenSkillPanel, null, false);
    }
    void flashSkillList() {
        Transform content=transform.Find("skillList/Viewport/Content");
        var accInfo = ServerData.GetRoleData();
        int idx = 0;
        UtilsExtend.CloseAllChild(content, false);
        foreach (var skill in accInfo.SkillList) {
            // idx carries over from one call to the next, starting at 0 after all rows have been
            // hidden.
            idx=UtilsExtend.ReloadViewListWithOldChild(content,idx,(child)=> {
                child.GetComponent<SkillSlot>().Show(skill);
            });
        }
    }
}
