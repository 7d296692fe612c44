/*
 * Fills one mailbox row from a Mail: title, time left or expired, attachment marker and send time.
 * Time left is EndTime in seconds minus the local-time seconds since the Unix epoch, the same sum
 * the mailbox uses for expiry.
 */
using LogicSer;
using PlanTable;
using System;
using UnityEngine;
using UnityEngine.UI;

public class MailItem : MonoBehaviour
{
    public void InitUI(Mail _mailData)
    {
        // A null mail leaves the row as it was.
        if (_mailData == null)
        {
            return;
        }

        DateTime now = DateTime.Now;
        DateTime dateStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        TimeSpan toNow = now - dateStart;
        long leftTime = Convert.ToInt64(_mailData.EndTime - toNow.TotalSeconds);
        Utils.Find<Text>(transform, "Title").text = _mailData.Title;
        if (leftTime > 0) {
            Utils.Find<Text>(transform, "Time").text = "剩余" + UtilsExtend.GetDay(leftTime);
        } else {
            Utils.Find<Text>(transform, "Time").text = UtilsExtend.ColorText("已过期", "gray");
        }

        var append = Utils.Find<Text>(transform, "Append");
        // The attachment label shows only when the mail has items; its text and color are set
        // below.
        append.gameObject.SetActive(_mailData.ItemList.Count > 0);
        // SendTime is divided by 1000, so it is read as milliseconds while EndTime is in seconds.
        Utils.Find<Text>(transform, "CreateTime").text = UtilsExtend.TimeStampeToDateTimeString(_mailData.SendTime / 1000);


        // The title set above gets a status prefix here. Unexpired mails get one only when they
        // carry items, while expired mails always get the expired prefix.
        if (leftTime > 0) {
            append.text = "附件";
            if (_mailData.ItemList.Count > 0) {
                if (_mailData.TakeReward) {
                    Utils.Find<Text>(transform, "Title").text = "<color=#67AD2E>已领取</color>\n" + _mailData.Title;
                    append.color = Color.gray;
                } else {
                    Utils.Find<Text>(transform, "Title").text = "<color=#4C8DAE>待领取</color>\n" + _mailData.Title + " ";
                    append.color = Color.green;
                }
            }
        } else {
            Utils.Find<Text>(transform, "Title").text = "<color=#C33535>已过期</color>\n" + _mailData.Title + " ";
            append.text = "已过期";
            append.color = Color.gray;
        }
    }
}
