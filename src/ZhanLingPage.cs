/*
 * Draws level rows in an EndlessScroll, each row holding a normal reward, a list of super rewards
 * and two claim buttons, with a buy button for the premium track above them. Every server reply
 * updates ServerData.GetRoleData().Zhanling and reruns OnEnable. That rerun rewires the buy button
 * and sets up the scroll again from scratch.
 */
using Mopsicus.InfiniteScroll;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class ZhanLingPage : MonoBehaviour
{
    private void OnEnable()
    {
        var net = LogicService.GetInstance().net;
        var buy = transform.Find("Title/buy");
        var data = ServerData.GetRoleData().Zhanling;
        buy.gameObject.SetActive(!data.BuyZhanLing);
        buy.Btn(() =>
        {
            if (data.BuyZhanLing) return;
            ExtentOfTips.Confirm("购买荣耀战令需要花费9980元宝", () =>
            {
                // Unlike LiCaiPage, the balance is checked only after the user confirms, and 9980
                // matches the price in the dialog text.
                if (ServerData.diamondCnt < 9980)
                {
                    ExtentOfTips.Fly("元宝不足");
                    return;
                }
                
                net.SendAndListen<LogicSer.ReqBuyRongYaoZhanLing, LogicSer.ResBuyRongYaoZhanLing>(LogicSer.MsgId.BuyRongYaoZhanLing,
                    res =>
                    {
                        data.BuyZhanLing = true;
                        OnEnable();
                    });
            });
        });

        var content = transform.Find("Viewport/Content");

        var endless = transform.GetComponent<EndlessScroll>();
        var cnfList = ConfigManager.GetConfigList<Warorder>();
        var count = cnfList.Count;
        // The scroll uses the first child of Content as its item template.
        endless.Prefab = content.GetChild(0).gameObject;
        endless.OnFill = (index, child) =>
        {
            // The row index wraps over the config list, so rows pulled in past the end repeat the
            // list. For example, with 30 configs, row 35 shows config 5.
            var maxIndex = index % (cnfList.Count);
            var cnf = cnfList[maxIndex];
            // cnf.Id serves as the level: it labels the row, gates both claim buttons and is sent
            // as req.Level.
            Utils.Find<Text>(child, "day").text = $"{cnf.Id}级战令";
            Utils.Find(child, "item").ReloadViewListWithOldChild(0, ResourcesLoader.getItemSlotPrefab(),
                node =>
                {
                    node.GetComponent<ItemSlot>().Show(cnf.Reward1).SetNameText(false);
                });

            var superItem = Utils.Find(child, "superItem");
            for (var sIndex = 0; sIndex < cnf.Reward2.Count; sIndex++)
            {
                superItem.ReloadViewListWithOldChild( sIndex, ResourcesLoader.getItemSlotPrefab(), node =>
                {
                    node.GetComponent<ItemSlot>().Show(cnf.Reward2[sIndex]).SetNameText(false).ClickOpenDialog();
                });
            }
            
            var takeNormal = Utils.Find(child, "takeNormal");
            var takeSuper = Utils.Find(child, "takeSuper");
            // A claim button shows only when that track's reward is not yet taken and
            // ZhanlingLevel has reached cnf.Id.
            takeNormal.gameObject.SetActive(!data.ZhanlingNormalTake.Contains(cnf.Id) && !(data.ZhanlingLevel < cnf.Id) );
            takeSuper.gameObject.SetActive(!data.ZhanlingSuperTake.Contains(cnf.Id) && !(data.ZhanlingLevel < cnf.Id));

            takeNormal.Btn(() =>
            {
                net.SendAndListen<LogicSer.ReqTakeZhanLingReward, LogicSer.ResTakeZhanLingReward>(
                    LogicSer.MsgId.TakeZhanLingReward, req =>
                    {
                        req.Level = cnf.Id;
                        req.Super = false;
                    },res =>
                    {
                        data.ZhanlingNormalTake.Add(cnf.Id);
                        OnEnable();
                    });
            });
            
            takeSuper.Btn(() =>
            {
                net.SendAndListen<LogicSer.ReqTakeZhanLingReward, LogicSer.ResTakeZhanLingReward>(
                    LogicSer.MsgId.TakeZhanLingReward, req =>
                    {
                        req.Level = cnf.Id;
                        req.Super = true;
                    },res =>
                    {
                        data.ZhanlingSuperTake.Add(cnf.Id);
                        OnEnable();
                    });
            });
        };

        // Every row has a fixed height of 120 and width of 80.
        endless.OnHeight = (index)=>
        {
            return 120;
        };
        endless.OnWidth = index =>
        {
            return 80;
        };
        endless.ItemSpacing = 1;
        // Each pull grows the count by 10 and passes 10 along with the direction to ApplyDataTo.
        // Together with the wrap in OnFill, this keeps extending the list.
        endless.OnPull = direction =>
        {
            count += 10;
            endless.ApplyDataTo(count, 10, direction);
        };
        endless.InitData(count);
    }
}
