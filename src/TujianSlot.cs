/*
 * Shows one collection group. The current tier is the first entry whose AtlasIntegral exceeds
 * takedCnt, and with no such tier the slot hides. For the current tier it sets the name, sign and
 * kill progress bar, red below the threshold and green at or above it. A click claims the reward
 * once the threshold is reached, or shows a tip otherwise. The reward text sums the tier's
 * "id#value" attribute entries.
 */
using System;
using System.Collections.Generic;
using PlanTable;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;


public class TujianSlot : MonoBehaviour
{
    Text monName, reward, starText;
    Image needVal;
    bool load_;

    void load() {
        if (load_) {
            return;
        }
        load_ = true;
        monName = Utils.Find<Text>(transform, "monName");
        needVal = Utils.Find<Image>(transform, "progress/val");
        starText = Utils.Find<Text>(transform, "star");
        reward = Utils.Find<Text>(transform, "attribute");
    }

    public void Show(int killCnt, int takedCnt, Action ResCall, List<PlanTable.TujianShow> showListTmp)
    {
        load();

        gameObject.SetActive(true);

        PlanTable.TujianShow cnf = null;
        if (showListTmp == null)
        {
            gameObject.SetActive(false);
            return;
        }
        TujianShow preCnf = null;
        // With tiers 10, 50 and 100 and takedCnt 50, the tier 100 entry is chosen, because 50 < 50
        // fails. preCnf ends as the last tier that was passed.
        foreach (var cnfTmp in showListTmp)
        {
            if (takedCnt < cnfTmp.AtlasIntegral)
            {
                cnf = cnfTmp;
                break;
            }
            preCnf = cnfTmp;
        }

        Action<TujianShow> Accomplish = thisCnf =>
        {
            monName.text = thisCnf.ShowName;
        };

        // No tier is left either because every tier is passed or because the list is empty. A
        // non-empty list shows the last passed tier's name, fills the bar and hides the slot. An
        // empty list returns with the slot still active.
        if (cnf == null)
        {
            if (showListTmp.Count > 0)
            {
                cnf = showListTmp[0];
                Accomplish(preCnf);
                needVal.fillAmount = 1;
                reward.text = "";
                gameObject.SetActive(false);
            }
            return;
        }
        Accomplish(cnf);
        starText.text = cnf.Sign;
        // With killCnt 30 and AtlasIntegral 50, the fill is 0.6.
        needVal.fillAmount = killCnt / (float)cnf.AtlasIntegral;
        needVal.color = killCnt < cnf.AtlasIntegral ? Color.red : Color.green;
        transform.Btn(() =>
        {
            if (killCnt >= cnf.AtlasIntegral)
            {
                LogicService.GetInstance().net.SendAndListen<ReqTujianRewardTake, ResTujianRewardTake>(MsgId.TujianRewardTake, req =>
                {
                    req.MonName = cnf.ShowName;
                }, res =>
                {
                    // ResCall lets the owner refetch so the next tier is shown.
                    ResCall();
                });
                return;
            }
            ExtentOfTips.Fly("探索度不足");
        });
        reward.text = "奖励属性:\n";
        if (cnf.RewardAttribute != null && cnf.RewardAttribute.Count > 0)
        {
            // Every "id#value" entry is added into one Attribute, and the total is listed one line
            // per stat.
            var addUp = new LogicSer.Attribute();
            foreach (var noteShow in cnf.RewardAttribute)
            {
                var noteInfos = noteShow.Split('#');
                int.TryParse(noteInfos[0], out var id);
                int.TryParse(noteInfos[1], out var add);
                addUp.Add(id, add);
            }
            reward.text += addUp.GetAttributeText("\n");
        }
    }
}
