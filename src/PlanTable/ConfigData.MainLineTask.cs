/*
 * Registers ten main-line task rows, Ids 1 to 10, under "MainLineTask". Each row holds only a
 * NeeTitle and an Info text, so targets such as level 5 or 10 kills exist only as display text.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        public static void MainLineTask()
        {
            // A capacity of 10 matches the ten rows added below.
            Dictionary<int, ConfigBase> dic = new Dictionary<int, ConfigBase>(10);

            dic.Add(1, new MainLineTask(){Id = 1, NeeTitle = "【主线】初出茅庐", Info = "将等级提升到5级，完成后点击任务栏领取奖励"});
            dic.Add(2, new MainLineTask(){Id = 2, NeeTitle = "【主线】初探新手村", Info = "前往新手村外探索，完成后点击任务栏领取奖励"});
            dic.Add(3, new MainLineTask(){Id = 3, NeeTitle = "【主线】新手试炼", Info = "在新手村外击杀10只鸡，完成后点击任务栏领取奖励"});
            dic.Add(4, new MainLineTask(){Id = 4, NeeTitle = "【主线】有备无患", Info = "获得5瓶金创药(小)，可在新手村杂货商处购买，完成后点击任务栏领取奖励"});
            dic.Add(5, new MainLineTask(){Id = 5, NeeTitle = "【主线】小有所成", Info = "将等级提升到10级，完成后点击任务栏领取奖励"});
            dic.Add(6, new MainLineTask(){Id = 6, NeeTitle = "【主线】前往比奇", Info = "前往比奇省探索，完成后点击任务栏领取奖励"});
            dic.Add(7, new MainLineTask(){Id = 7, NeeTitle = "【主线】历练", Info = "累计击杀100个敌人，完成后点击任务栏领取奖励"});
            dic.Add(8, new MainLineTask(){Id = 8, NeeTitle = "【主线】强者之路", Info = "将等级提升到20级，完成后点击任务栏领取奖励"});
            dic.Add(9, new MainLineTask(){Id = 9, NeeTitle = "【主线】勇闯骷髅洞", Info = "前往骷髅洞入口探索，完成后点击任务栏领取奖励"});
            dic.Add(10, new MainLineTask(){Id = 10, NeeTitle = "【主线】独当一面", Info = "将等级提升到30级，完成后点击任务栏领取奖励"});

            // A second call throws because the "MainLineTask" key is already present.
            classDataMap.Add("MainLineTask", dic);
        }
    }
}
