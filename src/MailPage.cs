/*
 * Shows the mail whose UID is set before the page is enabled, rebuilding the title, text and item
 * slots from ServerData each time the page is enabled. Taking the reward or deleting the mail
 * updates the local mail state and raises Mail_StateChanged.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 邮件详情页
/// </summary>
public class MailPage : MonoBehaviour {
    public string UID;

    private void Awake() {
        transform.Find("closeBtn").Btn(() => gameObject.SetActive(false));
        transform.Find("takeBtn").Btn(TakeReward);
        transform.Find("deleteBtn").Btn(Delete);
    }

    private void OnEnable() {
        Show();
    }

    void Show() {
        var mail = ServerData.FindMail(UID);
        if (mail == null) {
            gameObject.SetActive(false);
            return;
        }
        Utils.Find<Text>(transform, "title").text = mail.Title;
        Utils.Find<Text>(transform, "msg").text = mail.Msg;
        var content = transform.Find("items/Viewport/Content");
        content.CloseAllChild();
        int index = 0;
        foreach (var item in mail.ItemList) {
            // The return value of each call becomes the index passed for the next item, so slots
            // follow the order of ItemList.
            index = content.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), node => {
                node.GetComponent<ItemSlot>().Show(item.ItemId, item.Count).ClickOpenDialog();
            });
        }
        transform.Find("takeBtn").gameObject.SetActive(mail.ItemList.Count > 0 && !mail.TakeReward);
    }

    void TakeReward() {
        LogicService.GetInstance().TakeMailReward(res => {
            foreach (var mail in ServerData.mailBox) {
                // Every mail whose id the server returned is marked, and that set can include
                // mails other than the one on this page.
                if (res.MailUidList.Contains(mail.MailId)) {
                    mail.Read = true;
                    mail.TakeReward = true;
                }
            }
            EventManager.Invoke(EventManager.EType.Mail_StateChanged);
            Show();
        }, UID);
    }

    void Delete() {
        ServerData.DeleteMail(UID);
        // The local copy is removed before the server call is made, and that call passes no
        // callback.
        LogicService.GetInstance().DeleteMail(null, UID);
        gameObject.SetActive(false);
        EventManager.Invoke(EventManager.EType.Mail_StateChanged);
    }
}
