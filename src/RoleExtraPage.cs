/*
 * Switches the role's extra page between two child panels, roleLook and statePage, so that exactly
 * one is visible as toggle1 is turned on or off.
 */
using UnityEngine.UI;
using UnityEngine;
using System;
using PlanTable;
using LogicSer;

using Random = UnityEngine.Random;
public class RoleExtraPage: MonoBehaviour {
    
    private void Awake() {
        var roleLookPage = transform.Find("roleLook");
        var statePage    = transform.Find("statePage");
        Utils.Find<Toggle>(transform, "toggle1").onValueChanged.AddListener(
            (bool val)=>{
                roleLookPage.gameObject.SetActive(val);
                statePage.gameObject.SetActive(!val);
        });
    }
}
