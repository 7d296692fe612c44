/*
 * Reads a redeem code from an input field and, on button press, rejects empty codes or codes over
 * 100 characters locally; otherwise it sends the code to the server and, on reply, applies the
 * returned item changes to local data and shows them in a reward window.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class CdKeyPage : MonoBehaviour {
    void Start() {
        var input = transform.Find<InputField>("cdKey/val");
        Extend.Btn(transform.Find("cdKey/btn"), () => {
            var val = input.text;
            if (string.IsNullOrEmpty(val) || val.Length > 100) {
                ExtentOfTips.Fly("无效激活码");
                return;
            }

            var con = LogicService.GetInstance().net;

            con.SendAndListen<ReqCdKeyReward, ResCdKeyReward>(
                MsgId.CdKeyReward,
                req => { req.Key = val; },
                res => {
                    ServerData.ReadItemChange(res.List);
                    TipsManager.GetInstance().ItemShowWindows(res.List, "获得奖励");
                }, true);
        }, true);
    }
}
