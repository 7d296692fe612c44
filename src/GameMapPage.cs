/*
 * Lists enterable map regions and sends the request that moves the player into a chosen instance
 * map. Awake groups Instance configs by their Grouping value, which OpenList later looks up by
 * Region id. It also builds three tabs that call OpenList with region type 5, 4 or 1, and opens
 * type 5 first. OpenList rebuilds the region cards: a type-4 region enters its first instance
 * after a confirmation, while any other type opens the small map listing its instances. A
 * successful enter response resets BattleInstance to the new map, switches to the battle tab and
 * hides this page and the small map.
 */
using LogicSer;
using PlanTable;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameMapPage : MonoBehaviour
{
    /// <summary>
    /// Static, so the id of the last entered map is shared by every instance of this page; it is
    /// written after each successful enter.
    /// </summary>
    static int curEnterMap;
    Transform mapArea;
    /// <summary>
    /// 公共区域列表滚动内容物
    /// </summary>
    Transform publicAreaContent;
    /// <summary>
    /// 小地图
    /// </summary>
    Transform smallMap;
    Transform mapListContent;
    Toggle battleToggle;
    void Awake()
    {
        mapArea = transform.Find("page");
        publicAreaContent = mapArea.Find("PublicArea/Viewport/Content");
        smallMap = mapArea.Find("SmallMap");

        var mapGroup = ConfigManager.GetConfigList<Instance>();
        var mapGroupList = ConfigManager.GetConfigList<Region>();
        // Grouping is matched against Region.Id in OpenList, so a region with no Instance rows of
        // that grouping does nothing when clicked.
        var mapGroupDic = new Dictionary<int, List<Instance>>();
        foreach (var cnf in mapGroup)
        {
            if (mapGroupDic.ContainsKey(cnf.Grouping))
                mapGroupDic[cnf.Grouping].Add(cnf);
            else
                mapGroupDic.Add(cnf.Grouping, new List<Instance>() { cnf });
        }
        // Set on after entering a map, so the main battle tab becomes the active view.
        battleToggle = Utils.Find<Toggle>(UIManager.GetInstance().btnGroup, "battleBtn");
        mapListContent = smallMap.Find("page/mapContent/Viewport/Content");
        smallMap.Find("bg").Btn(() =>
        {
            smallMap.gameObject.SetActive(false);
        });
        var btnList = mapArea.Find("PublicArea/btnList/Viewport/Content");
        var index = 0;
        index = btnList.ReloadViewListWithOldChild(index, child =>
        {
            child.Find<Text>("Text").text = "单人区域";
            var toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val =>
            {
                if (val == false)
                    return;
                OpenList(mapGroupList, mapGroupDic, 5);
            });
        });
        index = btnList.ReloadViewListWithOldChild(index, child =>
        {
            child.Find<Text>("Text").text = "主城区域";
            var toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val =>
            {
                if (val == false)
                    return;
                OpenList(mapGroupList, mapGroupDic, 4);
            });
        });
        index = btnList.ReloadViewListWithOldChild(index, child =>
        {
            child.Find<Text>("Text").text = "公共区域";
            // The unlock check runs when the tab is built, but the returned delegate is called on
            // each selection, so a locked tab shows no list.
            var check = UIManager.GetInstance().CheckUnlockSystem(child, UIManager.SystemType.PublicArea);
            var toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(val =>
            {
                if (val == false)
                    return;
                if (check() == false)
                    return;
                OpenList(mapGroupList, mapGroupDic, 1);
            });
        });
        // Type 5 is shown when the page first wakes, before any tab is touched.
        OpenList(mapGroupList, mapGroupDic, 5);
    }

    void OpenList(List<Region> mapGroupList, Dictionary<int, List<Instance>> mapGroupDic, int tp)
    {
        var index = 0;
        // Cards are rebuilt from index 0 each time, and index advances only for regions that pass
        // both filters.
        publicAreaContent.CloseAllChild();
        foreach (var cnf in mapGroupList)
        {
            if (cnf.Type != tp)
                continue;
            // Regions above the role's current level are left out of the list entirely.
            if(cnf.NeedLv > ServerData.RoleLevel())
                continue;
            index = publicAreaContent.ReloadViewListWithOldChild(index, child =>
            {
                child.Find<Image>("bgImg").sprite = ResourcesLoader.LoadAtlasSprite("common_p/instanceBgIcon", cnf.Image);
                child.Find<Text>("TitleBg/Text").text = cnf.Name;
                child.Find<Text>("Level").text = string.Format("进入最低战力需求 {0} 或 Lv.{1}", cnf.Ability, cnf.NeedLv);
                child.Find<Text>("InfoTips").text = cnf.Shows2;
                child.Btn(() =>
                {
                    // Entry is refused only when both the level and the combat power fall short,
                    // so meeting either one is enough.
                    if (cnf.NeedLv > ServerData.RoleLevel() && ServerData.GetRoleData().RoleAttribute.BattleCnt() < cnf.Ability)
                    {
                        ExtentOfTips.Fly("您现在的实力还无法涉足该区域");
                        return;
                    }
                    var list = mapGroupDic.GetValue(cnf.Id);
                    if (list == null)
                        return;
                    // Type-4 regions skip the small map and enter their first grouped instance
                    // directly.
                    if (cnf.Type == 4)
                    {
                        ExtentOfTips.Confirm("是否进入该区域", () => {
                            // Re-entering the map the player is already on sends nothing.
                            if (BattleInstance.GetInstance().CurMap()?.Id == list[0].Id)
                                return;
                            LogicService.GetInstance().net.SendAndListen(MsgId.GameInstanceEnterMap, (LogicSer.ReqGameInstanceEnterMap req) =>
                            {
                                req.CnfMapId = list[0].Id;
                            }, (LogicSer.ResGameInstanceEnterMap res) =>
                            {
                                // This check is always true inside the type-4 branch, so the map
                                // is always stored in ServerData here.
                                if (cnf.Type == 4)
                                    ServerData.SetMap(list[0].Id);
                                curEnterMap = list[0].Id;
                                BattleInstance.GetInstance().ClearAllMon();
                                BattleInstance.GetInstance().curMapCnf = list[0];
                                battleToggle.isOn = true;
                                gameObject.SetActive(false);
                                smallMap.gameObject.SetActive(false);
                                UIManager.GetUI<BattlePage>(UIManager.UIType.BattlePage).CloseMapBtnToggle();
                            }, false);
                        });
                        return;
                    }
                    // For other types, one row is drawn per grouped instance, reusing rows by
                    // index.
                    smallMap.gameObject.SetActive(true);
                    for (int i = 0; i < list.Count; i++)
                    {
                        var instanceMapCnf = list[i];
                        mapListContent.ReloadViewListWithOldChild(i, slot =>
                        {
                            slot.Find<Text>("Name").text = instanceMapCnf.Name ?? "";
                            // Instances flagged PK are marked in red; the others get an empty
                            // label.
                            slot.Find<Text>("Kind").text = instanceMapCnf.PK == true ? "危险".ColorText("red") : "";
                            slot.Btn(() =>
                            {
                                if (BattleInstance.GetInstance().CurMap()?.Id == instanceMapCnf.Id)
                                    return;
                                LogicService.GetInstance().net.SendAndListen(MsgId.GameInstanceEnterMap, (LogicSer.ReqGameInstanceEnterMap req) =>
                                {
                                    req.CnfMapId = instanceMapCnf.Id;
                                }, (LogicSer.ResGameInstanceEnterMap res) =>
                                {
                                    curEnterMap = instanceMapCnf.Id;
                                    // Only instances of Kind 6 are stored through
                                    // ServerData.SetMap; the others only update BattleInstance and
                                    // curEnterMap.
                                    if (instanceMapCnf.Kind == 6)
                                        ServerData.SetMap(instanceMapCnf.Id);
                                    UIManager.GetUI<BattlePage>(UIManager.UIType.BattlePage).CloseMapBtnToggle();
                                    // Old monsters are cleared before curMapCnf is replaced, so
                                    // none from the previous map remain.
                                    BattleInstance.GetInstance().ClearAllMon();
                                    BattleInstance.GetInstance().curMapCnf = instanceMapCnf;
                                    battleToggle.isOn = true;
                                    gameObject.SetActive(false);
                                    smallMap.gameObject.SetActive(false);
                                }, false);
                            });
                        });
                    }
                });
            });
        }
    }
}
