/*
 * Switches the role screen's panels from the toggles in titleBtnGroup: each toggle's value shows
 * or hides one panel, namely the package, recycle, skill or YuanShenPage panel. The recycle and
 * yunshenBtn toggles are first passed to UIManager.CheckUnlockSystem with their system type.
 */
using PlanTable;
using UnityEngine;

public class RolePage : MonoBehaviour {
    void Start () {
        var packageData=Utils.Find<RolePackage>(transform,"package");
        var skillPage=transform.Find("skillPage").gameObject;
        var recyclePage=transform.Find("recyclePage");
        var titleGroup=transform.Find("titleBtnGroup");
        var yuanShenPage = transform.Find("YuanShenPage");
        Utils.Find<UnityEngine.UI.Toggle>(titleGroup,"packBtn").onValueChanged.AddListener((val)=>{
            packageData.gameObject.SetActive(val);
        });
        var recycleToggle = Utils.Find<UnityEngine.UI.Toggle>(titleGroup, "recycleBtn");
        // The returned check is called only when the recycle toggle turns on. If it returns false
        // the panel is not activated, while turning the toggle off always hides it.
        var recycleCheck = UIManager.GetInstance().CheckUnlockSystem(recycleToggle.transform, UIManager.SystemType.EquipRecycle);
        recycleToggle.onValueChanged
        .AddListener((val)=>{
            if(val){
                if(!recycleCheck()) return;
            }
            recyclePage.gameObject.SetActive(val);
        });
        Utils.Find<UnityEngine.UI.Toggle>(titleGroup,"skillBtn").onValueChanged.AddListener((val)=>{
            skillPage.SetActive(val);
        });

        var hero = Utils.Find<UnityEngine.UI.Toggle>(titleGroup, "yunshenBtn");
        UIManager.GetInstance().CheckUnlockSystem(hero.transform, UIManager.SystemType.Hero, true);
        hero.onValueChanged.AddListener((val) => {
            yuanShenPage.gameObject.SetActive(val);
        });
    }
}
