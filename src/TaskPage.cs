/*
 * Shows daily or weekly tasks, one cell per task chain. Every enable, and every claim made through
 * a cell, sends a task-list request. The handler registered once in Awake groups both lists by
 * TaskRequire and draws the first unclaimed task of each group for the current tab. It then
 * rebinds both tab toggles to closures over the newly built maps. Switching tabs therefore redraws
 * from the last response without asking the server again.
 */
using System.Collections.Generic;
using LogicSer;
using PlanTable;
using UnityEngine;

public class TaskPage : MonoBehaviour
{
    UnityEngine.UI.Toggle daily, weekly;
    /// <summary>
    /// 0 selects the daily tab and any other value selects the weekly tab. The field outlives each
    /// response, so a refresh after a claim stays on the tab that was open.
    /// </summary>
    int pageType;

    void Awake()
    {
        daily = Utils.Find<UnityEngine.UI.Toggle>(transform, "taskBtnGroup/daily");
        weekly = Utils.Find<UnityEngine.UI.Toggle>(transform, "taskBtnGroup/weekly");
        var timeText = Utils.Find<UnityEngine.UI.Text>(transform, "Text");
        Transform content = this.transform.Find("list/port/content");
        // Registered once, this handler runs for every DailyTaskList response, including those
        // requested by cells after a claim.
        LogicService.GetInstance().net.RegistFunc(MsgId.DailyTaskList, (ResDailyTaskList res) =>
        {
            int index = 0;
            // cur marks when the response arrived. The countdown subtracts the seconds elapsed
            // since then from WeekLeft, so a tab switch 600 s later with WeekLeft 3600 passes 3000
            // to GetDay.
            var cur = UtilsExtend.CurTimeOfSeconds();
            timeText.gameObject.SetActive(false);
            
            // Tasks sharing a TaskRequire form one group, and each group yields at most one
            // visible cell.
            var dailyTpMap = new Dictionary<int, List<DailyTaskData>>();
            var weeklyTpMap = new Dictionary<int, List<DailyTaskData>>();
            //分类任务
            foreach (var data in res.DailyTasks)
            {
                var cnf = data.CnfId.GetConfigById<Task>();
                if (dailyTpMap.TryGetValue(cnf.TaskRequire, out var l))
                {
                    l.Add(data);
                }
                else
                {
                    l = new List<DailyTaskData>() { data };
                    dailyTpMap[cnf.TaskRequire] = l;
                }
            }
            
            //分类任务
            foreach (var data in res.WeeklyTasks)
            {
                var cnf = data.CnfId.GetConfigById<Task>();
                if (weeklyTpMap.TryGetValue(cnf.TaskRequire, out var l))
                {
                    l.Add(data);
                }
                else
                {
                    l = new List<DailyTaskData>() { data };
                    weeklyTpMap[cnf.TaskRequire] = l;
                }
            }

            //刷新界面
            if (pageType == 0)
            {
                // Only the first unclaimed task per group is drawn, because of the break. For a
                // group [A taken, B open, C open] only B is shown, and a group with every task
                // taken adds no cell.
                foreach (var v in dailyTpMap.Values)
                {
                    foreach (var data in v)
                    {
                        if (!data.Take)
                        {
                            index = content.ReloadViewListWithOldChild(index, child =>
                            {
                                // After a claim the cell calls OnEnable, which sends a fresh list
                                // request that re-enters this handler.
                                child.GetComponent<TaskCell>().Show(data, () => this.OnEnable());
                            });
                            break;
                        }
                    }
                }
            }
            else
            {
                timeText.gameObject.SetActive(true);
                // Shows the weekly remaining time, computed as described for cur.
                timeText.text = "结束剩余时长:" + (res.WeekLeft - (UtilsExtend.CurTimeOfSeconds() - cur)).GetDay();
                foreach (var v in weeklyTpMap.Values)
                {
                    foreach (var data in v)
                    {
                        if (!data.Take)
                        {
                            index = content.ReloadViewListWithOldChild(index, child =>
                            {
                                child.GetComponent<TaskCell>().Show(data, () => this.OnEnable());
                            });
                            break;
                        }
                    }
                }
            }


            // Clearing first keeps listeners from stacking across responses. It also ensures the
            // toggles only use the maps from the newest response.
            daily.onValueChanged.RemoveAllListeners();         
            weekly.onValueChanged.RemoveAllListeners();

            daily.onValueChanged.AddListener(isOn =>
            {
                // Toggles report both on and off changes, and only the tab being switched on
                // redraws.
                if (!isOn)
                {
                    return;
                }
                pageType = 0;
                timeText.gameObject.SetActive(false);
                // Restarts the slot index so the redraw fills children from the first one.
                index = 0;
                foreach (var v in dailyTpMap.Values)
                {
                    foreach (var data in v)
                    {
                        if (!data.Take)
                        {
                            index = content.ReloadViewListWithOldChild(index, child =>
                            {
                                child.GetComponent<TaskCell>().Show(data, () => this.OnEnable());
                            });
                            break;
                        }
                    }
                }
            });

            weekly.onValueChanged.AddListener(isOn =>
            {
                if (!isOn)
                {
                    return;
                }
                pageType = 1;
                timeText.gameObject.SetActive(true);
                timeText.text = "结束剩余时长:" + (res.WeekLeft - (UtilsExtend.CurTimeOfSeconds() - cur)).GetDay();
                index = 0;
                foreach (var v in weeklyTpMap.Values)
                {
                    foreach (var data in v)
                    {
                        if (!data.Take)
                        {
                            index = content.ReloadViewListWithOldChild(index, child =>
                            {
                                child.GetComponent<TaskCell>().Show(data, () => this.OnEnable());
                            });
                            break;
                        }
                    }
                }
            });
       
        });
    }

    void OnEnable()
    {
        // The request carries no body. The reply arrives through the handler registered in Awake.
        LogicService.GetInstance().net.SendDataToServer<ReqDailyTaskList>(MsgId.DailyTaskList, null, false);
    }
}
