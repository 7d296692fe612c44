/*
 * Shows the ZhuHunPage child while the zhuHun toggle under btnGroup is on and hides it when the
 * toggle is off.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class YuanShenPage: MonoBehaviour
{
    void Awake()
    {
        Toggle zhuHunToggle = Utils.Find<Toggle>(transform.Find("btnGroup"), "zhuHun");
        Transform zhuHunPage = transform.Find("ZhuHunPage");
        zhuHunToggle.onValueChanged.AddListener(val =>
        {
            zhuHunPage.gameObject.SetActive(val);
        });
    }
}
