/*
 * Shows the role's remaining ad-watch count. After a confirm, it plays an ad and sends a watch
 * request that lowers the count and grants one hour of experience at rate 200.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class VideoPage : MonoBehaviour {
    private Text timeText;

    void Start() {
        var readyObj = transform.Find("page");

        timeText = readyObj.Find<Text>("Info/Text");
        timeText.text = $"当前剩余次数{ServerData.GetRoleData().VideoTimes.ExpRateVideoTimes}/3";

        var btn = readyObj.Find("Btn");
        Extend.Btn(btn, () => {
            var role = ServerData.GetRoleData();
            // No ad is offered when the count is zero or below.
            if (role.VideoTimes.ExpRateVideoTimes <= 0) {
                ExtentOfTips.Fly("次数不足");
                return;
            }

            ExtentOfTips.Confirm($"当前剩余{role.VideoTimes.ExpRateVideoTimes}次广告,观看后获得一小时2倍经验\n<color=red>会覆盖高倍率经验</color>", () => {
                UIManager.GetInstance().GetAd(() => {
                    LogicService.GetInstance().net.SendAndListen<ReqWatchAd, ResWatchAd>(MsgId.WatchAd, (res) => {
                        role.VideoTimes.ExpRateVideoTimes--;
                        timeText.text = $"当前剩余次数{role.VideoTimes.ExpRateVideoTimes}/3";
                        ExtentOfTips.Alert("广告观看完毕，2倍经验已下发");
                        var now = UtilsExtend.CurTimeOfSeconds();
                        // If the current rate has expired or is not 200, the hour starts from now;
                        // otherwise it extends the existing end time. Example: with 30 minutes
                        // left at rate 200, the total becomes 90 minutes.
                        if (role.LeftRateTime < now || role.ExpRate != 200) {
                            role.LeftRateTime = now;
                        }

                        role.LeftRateTime += UtilsExtend.OneHourSec;
                        role.ExpRate = 200;
                    }, false);
                }, (err) => { ExtentOfTips.Alert(err); });
            });
        }, true);
    }
}
