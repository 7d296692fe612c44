/*
 * Shows the player's achievement list. AchievementPage groups Achieve configs by Group, asks the
 * server for progress on enable, and fills one AchieveSlot row per group with the first config in
 * that group whose Id is not yet in the taken list. AchieveSlot renders the name, reward
 * attributes and progress. When progress reaches the target, it turns the row into a claim button
 * that sends the group id. A successful claim calls back into AchievementPage.OnEnable, which
 * requests the data again and rebuilds the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class AchieveSlot : MonoBehaviour
{
    Text achieveName;
    Text reward;
    Text desr;
    Text takeText;
    bool init;

    /// <summary>
    /// Unity calls only Awake, not this lowercase method, so Show invokes it; the init flag limits
    /// the child lookups to the first call.
    /// </summary>
    void awake()
    {
        if (init) return;
        init = true;
        achieveName = Utils.Find<Text>(transform, "name");;
        reward= Utils.Find<Text>(transform, "reward");;
        desr= Utils.Find<Text>(transform, "desc");;
        takeText= Utils.Find<Text>(transform, "takeText");
    }

    public void Show(Achieve cnf, long completeCnt, Action call)
    {
        awake();
        if (cnf == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        achieveName.text = cnf.AchieveName;
        reward.text = "奖励内容:\n";
        LogicSer.Attribute attribute = new LogicSer.Attribute();
        // Reward attributes are collected into a fresh Attribute so GetAttributeText can format
        // them one per line.
        attribute.Add(cnf.RewardAttribute.ToArray());
        reward.text += extendItemShowCell.GetAttributeText(attribute, "\n");
        desr.text = $"{cnf.CompleteDesc}({completeCnt}/{cnf.Count})";
        // A row is claimable once progress meets the target: 5/5 or 6/5 gives the green state,
        // while 4/5 gives the red one and sets no click handler here.
        if (completeCnt >= cnf.Count)
        {
            takeText.text = UtilsExtend.ColorText("可领取", "green");
            transform.Btn(() =>
            {
                SocketTcp net = LogicService.GetInstance().net;
                // The reward is claimed by group id, and the response handler runs call, which the
                // page uses to reload itself.
                net.SendDataToServer<ReqTakeAchievementReward>(MsgId.TakeAchievementReward, req =>
                {
                    req.GId = cnf.Group;
                });
                net.RegistFunc<ResTakeAchievementReward>(MsgId.TakeAchievementReward, res =>
                {
                    call();
                });
            }, true);
        }
        else
        {
            takeText.text = UtilsExtend.ColorText("未完成", "red");
        }
    }
}

public class AchievementPage : MonoBehaviour
{
    Transform content;
    Transform attributeContent;
    Text battleCount;
    void Awake()
    {
        attributeContent = transform.Find("Top/Attribute/Viewport/Content");
        battleCount = Utils.Find<Text>(transform, "Top/BattleCnt/Text");
        content = transform.Find("page/view/Content");
        content.CloseAllChild();
        // achieve is static and shared, so it is emptied before being refilled; each group keeps
        // its entries in config order.
        achieve.Clear();
        foreach (var val in ConfigManager.GetConfigList<Achieve>())
        {
            if (achieve.ContainsKey(val.Group))
            {
                achieve[val.Group].Add(val);
            }
            else
            {
                achieve[val.Group] = new List<Achieve>{val};
            }
        }
    }

    static Dictionary<int, List<Achieve>> achieve = new Dictionary<int, List<Achieve>>();


    private void OnEnable()
    {
        SocketTcp net = LogicService.GetInstance().net;
        net.SendDataToServer<ReqAchievementData>(MsgId.AchievementData);
        // Captured before the response arrives: the first child of content is the template every
        // row is built from.
        var prefab = content.GetChild(0);
        net.RegistFunc<ResAchievementData>(MsgId.AchievementData, (res =>
        {
            if (res.Data == null) return;
            extendItemShowCell.PutAttributeInContentView(res.TotalAttribute, attributeContent, attributeContent.GetChild(0));
            battleCount.text = $"成就战斗力:{res.TotalAttribute.BattleCnt()}";
            content.CloseAllChild();
            var cnt = 0;
            Dictionary<int, bool> map = new Dictionary<int, bool>();
            // TakedList ids become a lookup of configs already claimed; Dictionary.Add throws if
            // the same id appears twice.
            foreach (var val in res.Data.TakedList)
            {
                map.Add(val, true);
            }

            // Progress entries are keyed by Type alone when Val is empty and by Type#Val
            // otherwise, and ToDictionary throws on two entries with the same key. Slots look
            // entries up by cnf.Type.
            Dictionary<string, AchievementVal> nameMap = res.Data.List.ToDictionary((key => key.Val==""?key.Type.ToString():key.Type+"#"+key.Val));
            int[] arr = new List<int>(achieve.Keys).ToArray();
            // Groups are shown in ascending group id order.
            Array.Sort(arr);
            foreach (var val in arr)
            {
                var list = achieve[val];
                foreach (var cnf in list)
                {
                    if (!map.ContainsKey(cnf.Id))
                    {
                        // cnt is the running row index, advanced only when a row is built.
                        content.ReloadViewListWithOldChild(cnt, prefab, (achieveSlot =>
                        {
                            var achieveVal = nameMap.GetValue(cnf.Type);
                            // A config with no progress entry is shown as 0 done.
                            if (achieveVal != null)
                            {
                                achieveSlot.GetComponent<AchieveSlot>().Show(cnf, achieveVal.Count, () =>
                                {
                                    OnEnable();
                                });
                            }
                            else
                            {
                                achieveSlot.GetComponent<AchieveSlot>().Show(cnf, 0, () =>
                                {
                                    OnEnable();
                                });
                            }
                        }));
                        cnt++;
                        // Stops after the first unclaimed config, so each group shows one row, its
                        // next achievement. A group whose configs are all claimed shows nothing.
                        break;
                    }
                }
            }
        }));
    }
}
