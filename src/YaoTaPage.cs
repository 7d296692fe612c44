/*
 * Runs a tower-stage page: it shows the next stage's name and drops, starts a server-resolved
 * battle, and allows a limited reset. ServerData.commonData.YaoTaLevel is the shared state:
 * battles raise it, a reset zeroes it, and FlashStage reads YaoTaLevel + 1 as the config id of the
 * stage to show. Awake must run before Start, because Start's first FlashStage uses the text and
 * layouts cached there.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class YaoTaPage : MonoBehaviour
{
    private Text stageTextName;
    private BattleField battleField;
    private Transform rewardLayout;
    private Transform mustDrop;
    private Transform infoPage;
    private void Awake()
    {
        infoPage = transform.Find("InfoPage");
        rewardLayout = infoPage.Find("reward/layout");
        mustDrop = infoPage.Find("must/layout");
        battleField = Utils.Find<BattleField>(transform, "battle");
        battleField.InitState();
        stageTextName = Utils.Find<Text>(transform, "StartBattle/DmgText");
        transform.Find("ResetBtn").Btn(() =>
        {
            // The reset allowance is checked locally before asking for confirmation, and the reply
            // sets it false so the button refuses again.
            if (!ServerData.commonData.YaoTaCanReset) {
                ExtentOfTips.Fly("今日重置机会已用尽");
                return;
            }
            ExtentOfTips.Confirm("确定重置九层妖塔的关卡等级吗?", () =>
            {
                LogicService.GetInstance().net.SendAndListen<ReqYaoTaResetTower, ResYaoTaResetTower>(MsgId.YaoTaResetTower, (res) => {
                    var yaoTa = ServerData.commonData;
                    yaoTa.YaoTaCanReset = false;
                    // After a reset, level 0 means the next stage is config id 1, whose name is
                    // set before FlashStage redraws the drops.
                    yaoTa.YaoTaLevel = 0;
                    PlanTable.Yaota gate = extendOfConfig.GetConfigById<PlanTable.Yaota>(ServerData.commonData.YaoTaLevel + 1);
                    stageTextName.text = gate.TaName;
                    FlashStage();
                });
            });
        });

    }
    private void Start()
    {
        SocketTcp net = LogicService.GetInstance().net;
        transform.Find("StartBattle").Btn(() =>
        {
            if (battleField.InBattle())
            {
                ExtentOfTips.Fly("战斗还在进行");
                return;
            }
            net.SendAndListen<ReqYaoTaBattleEnter, ResYaoTaBattleEnter>(MsgId.YaoTaBattleEnter, (res) =>
            {
                if (res.Succeed)
                {
                    // The level is raised only on a win, before the battle plays, so FlashStage in
                    // the completion callback shows the following stage.
                    ServerData.commonData.YaoTaLevel++;
                }

                // Guards ServerData.ReadItemChange so that, if the completion callback runs more
                // than once, the rewards are applied only on the first run.
                var once = false;
                infoPage.gameObject.SetActive(false);
                battleField.StartRoundBattle(res.List, () =>
                {
                    FlashStage();
                    infoPage.gameObject.SetActive(true);
                    // CostMills is turned into whole seconds before formatting; for example, 65500
                    // ms gives 65.
                    TipsManager.GetInstance().ItemShowWindows(res.Items, (res.Succeed ? "通关成功" : "通关失败") + " 耗时" + UtilsExtend.GetDay(res.CostMills / 1000), null);
                    if (!once)
                    {
                        once = true;
                        ServerData.ReadItemChange(res.Items);
                    }
                }, UtilsExtend.OneMinSec);
            });
        });
        FlashStage();
    }

    private void FlashStage()
    {
        // Config id is YaoTaLevel + 1; a missing entry means no further stage, so both drop lists
        // are cleared and the maximum text is shown.
        PlanTable.Yaota gate = extendOfConfig.GetConfigById<PlanTable.Yaota>(ServerData.commonData.YaoTaLevel + 1);
        if (gate == null)
        {
            stageTextName.text = "最大关卡";
            rewardLayout.CloseAllChild();
            mustDrop.CloseAllChild();
            return;
        }
        stageTextName.text = gate.TaName;
        var index = 0;
        gate.DropItem.Each((str) => {
                index = mustDrop.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), child => {
                child.GetComponent<ItemSlot>().Show(str); });
                return true;
        });
        // The index is reset so the reward list starts filling from its own first slot.
        index = 0;
        // Droppedlooks holds '#'-separated item ids, each shown with count 1; a piece that is not
        // an integer makes int.Parse throw.
        gate.Droppedlooks.Split('#').Each((str) => {
            index = rewardLayout.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), child => {
                child.GetComponent<ItemSlot>().Show(int.Parse(str), 1).ClickOpenDialog(); });
            return true;
        });
    }
}
