/*
 * Shows the monster collection. Awake groups every TujianShow config by ShowName into lists that
 * keep config order. Each enable requests collection data, fills the total-attribute panel and the
 * battle-count text, and builds one TujianSlot per group. A slot's claim callback calls OnEnable
 * again to refetch.
 */
using System;
using System.Collections.Generic;

using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class TuJian : MonoBehaviour
{
    /// <summary>
    /// Static, so all instances share it. Each Awake clears and rebuilds it.
    /// </summary>
    static List<List<TujianShow>> listOfShow = new List<List<TujianShow>>();
    Transform content;
    Transform attributeContent;
    Text attributeBattleCountText;

    void Awake()
    {
        attributeContent = this.transform.Find("Attribute/Viewport/Content");
        attributeBattleCountText = (Utils.Find<Text>(this.transform, "battleCnt/Text"));
        content = this.transform.Find("view/port/Content");
        content.CloseAllChild();
        var allCnfList = ConfigManager.GetConfigList<TujianShow>();
        listOfShow.Clear();
        // Each config joins the first group whose first entry has the same ShowName. Configs A1,
        // B1, A2 give [[A1, A2], [B1]].
        foreach (var cnfShowTmp in allCnfList)
        {
            bool needAdd = false;
            foreach (var listCnf in listOfShow)
            {
                if (listCnf == null) {
                    continue;
                }
                if (listCnf[0].ShowName == cnfShowTmp.ShowName)
                {
                    needAdd = true;
                    listCnf.Add(cnfShowTmp);
                    break;
                }
            }
            if (!needAdd) 
            {
                listOfShow.Add(new List<TujianShow>() {cnfShowTmp});
            }
        }
    }

    void OnEnable()
    {
        LogicService.GetInstance().net.SendAndListen<ReqTujianData, ResTujianData>(MsgId.TujianData, (res) =>
        {
            extendItemShowCell.PutAttributeInContentView(res.TotalAttribute, attributeContent, attributeContent.GetChild(0), null);
            attributeBattleCountText.text = $"图鉴战斗力:{ res.TotalAttribute.BattleCnt()}";
            // Clears the old slots on every response before rebuilding them.
            content.CloseAllChild();
            int index = 0;
            foreach (var cnfList in listOfShow)
            {
                index = content.ReloadViewListWithOldChild(index, p =>
                 {
                     var cnfFirst = cnfList[0];
                     // Both counts are looked up by the group's shared ShowName.
                     var killCnt = res.KillMap.GetValue(cnfFirst.ShowName);
                     var takedCnt = res.TakeList.GetValue(cnfFirst.ShowName);
                     p.GetComponent<TujianSlot>().Show(killCnt, takedCnt, () =>
                    {
                        OnEnable();
                    }, cnfList);
                });
            }
        }, false);
    }
}
