/*
 * Lists the mailbox held in ServerData and lets the player open, bulk-delete or bulk-claim mail.
 * LoadMailList rebuilds the rows, then RefreshButton runs FilterMailData, which fills the two
 * cached lists that the delete and claim buttons act on. Those lists are only as fresh as the last
 * rebuild, which happens on enable, on the new-mail and state-changed events, after reading a mail
 * and after a delete. Claiming updates the mails and raises the state-changed event, which brings
 * the rebuild back here through OnMailStateChanged.
 */
using LogicSer;
using PlanTable;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MailBoxPage : MonoBehaviour {
    Transform mailInfoPage;
    private GameObject _mailBox;
    private Transform _delete;
    private Transform _get;
    List<Mail> _canDeleteMailList;
    List<Mail> _canReceivMailList;

    public void Awake() {
        _canDeleteMailList = new List<Mail>();
        _canReceivMailList = new List<Mail>();
        _mailBox = transform.Find("MailBox/Viewport/Content").gameObject;
        _delete = transform.Find("MailBox/BottomUI/DeleteReaded");
        _get = transform.Find("MailBox/BottomUI/GetAll");

        mailInfoPage = transform.Find("MailPage");

        _delete.Btn(DeleteReaded);
        _get.Btn(GetAllAppend);

        EventManager.Add(EventManager.EType.NewMail_Received, OnNewMailReceived);
        EventManager.Add(EventManager.EType.Mail_StateChanged, OnMailStateChanged);
    }

    private void OnEnable() {
        LoadMailList();
    }

    private void OnNewMailReceived() {
        LoadMailList();
    }

    private void OnMailStateChanged() {
        LoadMailList();
    }

    void LoadMailList() {
        int index = 0;
        // All rows are closed first so rows left over from a longer list do not stay visible.
        _mailBox.transform.CloseAllChild();
        foreach (var mail in ServerData.mailBox) {
            index = _mailBox.transform.ReloadViewListWithOldChild(index, (child) => {
                MailItem mailItem = child.GetComponent<MailItem>();
                mailItem.InitUI(mail);
                child.Btn(() => {
                    mailItem.InitUI(mail);

                    // Only an unread mail sends a read request; its callback marks it read and
                    // rebuilds, so the delete button's red dot can turn on.
                    if (!mail.Read) {
                        LogicService.GetInstance().ReadMail(res => {
                            mail.Read = true;
                            LoadMailList();
                        }, new string[] { mail.MailId });
                    }
                    mailInfoPage.GetComponent<MailPage>().UID = mail.MailId;
                    mailInfoPage.gameObject.SetActive(true);
                });
            });
        }
        RefreshButton();
    }

    void RefreshButton() {
        FilterMailData();
        // The red dots just show whether each cached list is non-empty.
        if (_canDeleteMailList.Count > 0) {
            _delete.SetOnRedDot();
        } else {
            _delete.SetRedDotOff();
        }
        if (_canReceivMailList.Count > 0) {
            _get.SetOnRedDot();
        } else {
            _get.SetRedDotOff();
        }
    }

    void FilterMailData() {
        _canDeleteMailList.Clear();
        _canReceivMailList.Clear();
        foreach (var mail in ServerData.mailBox) {
            if (CanDelete(mail)) {
                _canDeleteMailList.Add(mail);
            }
            if (CanReceiv(mail)) {
                _canReceivMailList.Add(mail);
            }
        }
    }

    /// <summary>
    /// A mail can be deleted only once read, and then only if it is expired, has no items or its
    /// reward was taken. E.g. a read, unexpired mail with unclaimed items stays.
    /// </summary>
    bool CanDelete(Mail mail) {
        if (!mail.Read) {
            return false;
        }
        if (!MailIsExpired(mail) && mail.ItemList.Count > 0 && !mail.TakeReward) {//已领取
            return false;
        }
        return true;
    }

    /// <summary>
    /// The reverse of the delete rule for attachments: there must be items, not yet taken, on an
    /// unexpired mail.
    /// </summary>
    bool CanReceiv(Mail mail) {
        if (mail.ItemList.Count == 0) {
            return false;
        }
        if (mail.TakeReward) {
            return false;
        }
        if (MailIsExpired(mail)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Counts seconds from the Unix epoch in local time and compares them to EndTime as seconds. A
    /// mail ending exactly now gives 0 and counts as expired.
    /// </summary>
    bool MailIsExpired(Mail mail) {
        DateTime now = DateTime.Now;
        DateTime dateStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        TimeSpan toNow = now - dateStart;
        long leftTime = Convert.ToInt64(mail.EndTime - toNow.TotalSeconds);
        return leftTime <= 0;
    }

    private void DeleteReaded() {
       
        if (_canDeleteMailList.Count <= 0) {
            ExtentOfTips.Fly("没有已读邮件");
            return;
        }

        // Mails are dropped from ServerData first and the server is told afterwards with no
        // callback, so the rebuild below already leaves them out.
        List<string> uids = new List<string>();
        foreach (var mail in _canDeleteMailList) {
            uids.Add(mail.MailId);
            ServerData.DeleteMail(mail.MailId);
        }

        LogicService.GetInstance().DeleteMail(null, uids.ToArray());
        LoadMailList();
    }

    Mail FindOldMail(List<Mail> oldMailList, string uid) {
        foreach (var mail in oldMailList) {
            if (mail.MailId == uid) {
                return mail;
            }
        }
        return null;
    }

    private void GetAllAppend() {
        if (_canReceivMailList.Count <= 0) {
            ExtentOfTips.Fly("没有可以领取的附件");
            return;
        }
        List<string> uids = new List<string>();
        foreach (var mail in _canReceivMailList) {
            uids.Add(mail.MailId);
        }

        // Only the ids the server returns in MailUidList are marked read and taken, so a mail the
        // server skipped keeps its state.
        LogicService.GetInstance().TakeMailReward(res => {
            foreach (var mail in ServerData.mailBox) {
                if (res.MailUidList.Contains(mail.MailId)) {
                    mail.Read = true;
                    mail.TakeReward = true;
                }
            }
            EventManager.Invoke(EventManager.EType.Mail_StateChanged);
        }, uids.ToArray());
    }
}

public class MailEvent : UnityEngine.Events.UnityEvent<string> {
}
