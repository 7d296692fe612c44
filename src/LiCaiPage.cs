/*
 * Draws a purchasable plan with one row per PlanTable.Wealth config, each row listing its reward
 * items and a claim button. The buy button shows only while the role's LiCai flag is false. A
 * successful purchase sets the flag and reruns OnEnable, which redraws every row so the claim
 * buttons appear. Each claim is gated by role level against Needlevel and by the ids already in
 * LiCaiRewardTake.
 */
using UnityEngine;
using UnityEngine.UI;

public class LiCaiPage : MonoBehaviour
{
    private void OnEnable()
    {
        var net = LogicService.GetInstance().net;
        var content = transform.Find("Viewport/Content");
        var configs = PlanTable.ConfigManager.GetConfigList<PlanTable.Wealth>();

        var buy = transform.Find("Title/buy");
        buy.gameObject.SetActive(!ServerData.GetRoleData().LiCai);
        buy.Btn(() =>
        {
            // The 50000 check runs before the confirmation dialog, so a short balance never
            // reaches the server request.
            if (ServerData.diamondCnt < 50000)
            {
                ExtentOfTips.Fly("元宝不足");
                return;
            }

            ExtentOfTips.Confirm("是否确定购买理财", () =>
            {
                net.SendAndListen<LogicSer.ReqBuyGameLiCai, LogicSer.ResBuyGameLiCai>(LogicSer.MsgId.BuyGameLiCai,
                    res =>
                    {
                        ServerData.GetRoleData().LiCai = true;
                        ExtentOfTips.Fly("购买成功");
                        OnEnable();
                    });
            });
        });

        for (var i = 0; i < configs.Count; i++)
        {
            var cnf = configs[i];
            // Row i reuses content's child i. The returned index is ignored because the loop
            // counter already gives the position.
            content.ReloadViewListWithOldChild(i, child =>
            {
                Utils.Find<Text>(child, "day").text = $"角色等级达到{cnf.Needlevel}级";
                var item = child.Find("item");
                var index = 0;

                foreach (var str in cnf.Reward)
                {
                    // Each reward string is split on '#' into an item id and a count, so "1001#5"
                    // shows item 1001 with count 5.
                    var info = str.Split('#');

                    index = item.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(),
                        node =>
                        {
                            node.GetComponent<ItemSlot>().Show(int.Parse(info[0]), int.Parse(info[1])).SetSize(85, 85)
                                .SetNameText(false).ClickOpenDialog();
                        });
                }

                var takeBtn = child.Find("take");
                var data = ServerData.GetRoleData();
                takeBtn.gameObject.SetActive(data.LiCai);
                // Clears any handler left over from an earlier draw of this reused row, so only
                // the claimable case below gives the button a click action.
                takeBtn.Btn(null);
                
                if (data.LiCai)
                {
                    // The checks run in this order: a level below Needlevel shows one label, then
                    // an id already taken shows a red label, and otherwise the button becomes a
                    // claim.
                    if (ServerData.RoleLevel() < cnf.Needlevel)
                    {
                        Utils.Find<Text>(takeBtn, "Text").text = UtilsExtend.ColorText("不达标", "white");
                        return;
                    }

                    if (data.LiCaiRewardTake.Contains(cnf.Id))
                    {
                        Utils.Find<Text>(takeBtn, "Text").text = UtilsExtend.ColorText("已领取", "red");
                        return;
                    }
                    
                    Utils.Find<Text>(takeBtn, "Text").text = UtilsExtend.ColorText("领取", "white");
                    takeBtn.Btn(() =>
                    {
                        net.SendAndListen<LogicSer.ReqTakeGameLiCaiReward, LogicSer.ResTakeGameLiCaiReward>(
                            LogicSer.MsgId.TakeGameLiCaiReward,
                            req =>
                            {
                                req.CnfId = cnf.Id;
                            },
                            res =>
                            {
                                // Records the claim locally and hides the button without a full
                                // redraw.
                                data.LiCaiRewardTake.Add(cnf.Id);
                                takeBtn.gameObject.SetActive(false);
                            });
                    });
                }
            });
        }
    }
}
