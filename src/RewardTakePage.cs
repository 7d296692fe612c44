/*
 * Builds four toggle tabs in btnGroup, each showing or hiding its own sub-page, then switches the
 * first tab on.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class RewardTakePage : MonoBehaviour {
    void Awake() {
        var btnGroup = transform.Find("btnGroup");

        // The index threads through each call, so the tabs fill consecutive children, each with
        // its own label and target page.
        var index = 0;
        index = UtilsExtend.ReloadViewListWithOldChild(btnGroup, index, child => {
            child.Find<Text>("Text").text = "每日签到";
            // Each toggle shows its page while on and hides it when turned off.
            child.GetComponent<Toggle>().onValueChanged.AddListener((val => { transform.Find("signSys").gameObject.SetActive(val); }));
        });
        index = UtilsExtend.ReloadViewListWithOldChild(btnGroup, index, child => {
            child.Find<Text>("Text").text = "开服七天";
            child.GetComponent<Toggle>().onValueChanged.AddListener((val => { transform.Find("sevenDay").gameObject.SetActive(val); }));
        });
        index = UtilsExtend.ReloadViewListWithOldChild(btnGroup, index, child => {
            child.Find<Text>("Text").text = "视频观看";
            child.GetComponent<Toggle>().onValueChanged.AddListener((val => { transform.Find("videoPage").gameObject.SetActive(val); }));
        });
        index = UtilsExtend.ReloadViewListWithOldChild(btnGroup, index, child => {
            child.Find<Text>("Text").text = "兑换码";
            child.GetComponent<Toggle>().onValueChanged.AddListener((val => { transform.Find("CDKey").gameObject.SetActive(val); }));
        });
        // Switching the first toggle on fires its listener and shows the sign-in page at start; if
        // the toggle is already on, no change event fires.
        btnGroup.GetChild(0).GetComponent<Toggle>().isOn = true;
    }
}
