/*
 * Renders one task row and lets the player claim its reward. Show looks up the task config, fills
 * the name, description and reward slots, then shows either a red progress count or a claim
 * button. A claim sends a request. On the response it raises the local Zhanling Exp by one, may
 * raise ZhanlingLevel once, and invokes the caller's callback so the owning list can refetch.
 * Child lookups are cached on the first Show.
 */
using System;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class TaskCell : MonoBehaviour
{
    Text taskInfo, progress, taskName;
    Transform rewardContent, btn;
    bool init;
    /// <summary>
    /// Finds the child widgets only once, guarded by init, so every later Show reuses them.
    /// </summary>
    void load() {
        if (init) {
            return;
        }
        init = true;

        taskInfo = Utils.Find<Text>(transform, "TaskInfo");
        progress = Utils.Find<Text>(transform, "progress");
        taskName = Utils.Find<Text>(transform, "TaskName");
        rewardContent = this.transform.Find("reward/v/c");
        btn = this.transform.Find("btn");
    }

    public void Show(DailyTaskData data, Action call)
    {
        load();

        // A claimed task hides the whole cell and leaves its texts as they were.
        if (data.Take)
        {
            gameObject.SetActive(false);
            return;
        }
        var net = LogicService.GetInstance().net;
        var cnf = data.CnfId.GetConfigById<Task>();
        // A missing config leaves the cell showing whatever it showed before.
        if (cnf == null)
        {
            return;
        }
        taskName.text = cnf.TaskName;
        taskInfo.text = cnf.TaskDes;

        // The slot index is chained through ReloadViewListWithOldChild so each reward fills the
        // next child. Each entry is "id#count", so "1001#5" gives item 1001 with count 5, and a
        // part that fails TryParse yields 0.
        rewardContent.CloseAllChild();
        int index = 0;
        foreach (var reward in cnf.RewardItem)
        {
            var rewardInfo = reward.Split('#');
            int.TryParse(rewardInfo[0], out var id);
            int.TryParse(rewardInfo[1], out var count);
            var cnfItem = id.GetConfigById<PlanTable.Item>();
            var head = int.Parse(rewardInfo[1]);   
            index = rewardContent.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), child =>
            {
                var slot = child.GetComponent<ItemSlot>();                
                slot.Show(id, count);
                slot.SetSize(100, 100);
            });                 
        }

        // The task is claimable once Cnt reaches RequireCount. With RequireCount 10, Cnt 10 shows
        // the button, while Cnt 7 shows "7/10" in red.
        if (cnf.RequireCount <= data.Cnt)
        {
            progress.gameObject.SetActive(false);
            btn.gameObject.SetActive(true);

            btn.Btn(() =>
            {
                net.SendAndListen<ReqTakeDailyTaskReward, ResTakeDailyTaskReward> (MsgId.TakeDailyTaskReward, req =>
                {
                    req.CnfId = data.CnfId;                    
                    req.TypeOfTask = cnf.TaskType;
                }, res =>
                {
                    ExtentOfTips.Fly("领取成功");             
                    var zhanling = ServerData.GetRoleData().Zhanling;      
                    zhanling.Exp += 1;

                    // Checks the config for the next level only, so one claim raises at most one
                    // level. At level 3 with Exp now 5 and WarExp 5, Exp becomes 0 and the level
                    // becomes 4. With no config for the next level, Exp keeps accumulating.
                    var cnfWarorder = (zhanling.ZhanlingLevel + 1).GetConfigById<PlanTable.Warorder>();
                    if (cnfWarorder != null)
                    {
                        if (zhanling.Exp >= cnfWarorder.WarExp)
                        {
                            zhanling.Exp -= cnfWarorder.WarExp;
                            zhanling.ZhanlingLevel += 1;                           
                        }
                    }
                    // Runs after the local Zhanling update, so a refresh started by the caller
                    // sees the new values.
                    call?.Invoke();
                } );
            });
        }
        else
        {
            progress.gameObject.SetActive(true);
            btn.gameObject.SetActive(false);
            progress.text = (data.Cnt.NumShowChinese() + "/" + cnf.RequireCount.NumShowChinese()).ColorText("red");
        }
    }
}
