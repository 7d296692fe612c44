/*
 * Builds a two-tab switcher: the first two children of btnGroup become Toggles whose state shows
 * or hides the licai page or the zhanling page, and then the first tab is switched on.
 */
using LogicSer;
using Mopsicus.InfiniteScroll;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class ChengZhangPage : MonoBehaviour
{
    private void Start()
    {
        var btnGroup = transform.Find("btnGroup");

        var index = 0;
        var licalPage = transform.Find("licai");
        var zhanling = transform.Find("zhanling");
        // Each call returns an index that is passed into the next call, so the second tab fills
        // the child after the first.
        index = btnGroup.ReloadViewListWithOldChild(index, child =>
        {
            Utils.Find<Text>(child, "Text").text = "理财计划";
            var toggle = child.GetComponent<Toggle>();
            // Old listeners are removed before a new one is added, so a reused child does not pile
            // up handlers across calls.
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val => { licalPage.gameObject.SetActive(val); });
        });
        index = btnGroup.ReloadViewListWithOldChild(index, child =>
        {
            Utils.Find<Text>(child, "Text").text = "成长战令";
            var toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val => { zhanling.gameObject.SetActive(val); });
        });

        btnGroup.GetChild(0).GetComponent<Toggle>().isOn = true;
    }
}
