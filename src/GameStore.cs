/*
 * Sets up the store popup: two close targets, toggles that show the charge page, the per-day page
 * or a diamond total panel, and a hook on the daily reset.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class GameStore : MonoBehaviour
{
    Transform content;

    void Awake()
    {
        transform.Find("bg").Btn(()=>
        {
            gameObject.SetActive(false);
        },true);
        transform.Find("page/back").Btn(()=>
        {
            gameObject.SetActive(false);
        },true);
        content = transform.Find("page/chargePage/view/con");

        Transform btnGroup = transform.Find("page/btnList");
        Utils.Find<Toggle>(btnGroup, "1").onValueChanged.AddListener((val =>
        {
            transform.Find("page/chargePage").gameObject.SetActive(val);
        }));
        Utils.Find<Toggle>(btnGroup, "2").onValueChanged.AddListener((val =>
        {
            transform.Find("page/perDayPage").gameObject.SetActive(val);
        }));
        UIManager.GetInstance();
        Utils.Find<Toggle>(transform, "page/chargeInfo/tips").onValueChanged.AddListener((val =>
        {
            transform.Find("page/totalDiamond").gameObject.SetActive(val);
        }));
        // Set after the listeners are attached, so the charge page is shown if toggle 1 was off.
        Utils.Find < Toggle>(btnGroup,"1").isOn = true;
        
        // At the zero-time event, the role data is requested again.
        EventManager.Add(EventManager.EType.ZeroTime_Out, () =>
        {
            ServerData.GetRoleData();
        });
    }
}
