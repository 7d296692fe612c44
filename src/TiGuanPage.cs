/*
 * Runs the tower challenge page. Awake caches the widgets and initialises the battle field, and
 * Start wires the start button and shows the stage label and boss info for level TianGuanLevel +
 * 1. A start press is refused while a battle is running. Otherwise the page requests a battle,
 * hides the info panel, raises the local level on success and plays the returned rounds. When
 * playback finishes it relabels the stage and shows the reward window, whose close reopens the
 * boss info.
 */
using System;
using System.Collections.Generic;
using LogicSer;
using PlanTable;
using UnityEngine.UI;

public class TiGuanPage : UnityEngine.MonoBehaviour
{
    Text stageTextName, monsterName, monsterAttribute;
    BattleField battleField;
    UnityEngine.Transform infoPage;
    UnityEngine.Transform dropLayOut;

    void Awake()
    {
        battleField = Utils.Find<BattleField>(transform, "battle");
        battleField.InitState();
        stageTextName = Utils.Find<Text>(transform, "StartBattle/DmgText");

        infoPage = this.transform.Find("InfoPage");
        monsterName = Utils.Find<Text>(infoPage, "role/Name");
        monsterAttribute = Utils.Find<Text>(infoPage, "role/Attribute");
        dropLayOut = infoPage.Find("tipsDrop/dropLayout");
    }

    void Start()
    {
        var net = LogicService.GetInstance().net;

        transform.Find("StartBattle").Btn(() =>
        {
            if (battleField.InBattle())
            {
                ExtentOfTips.Fly("战斗还在进行");
                return;
            }
            net.SendAndListen<ReqTianGuanBattle, ResTianGuanBattle>(MsgId.TianGuanBattle, res =>
            {
                infoPage.gameObject.SetActive(false);
                if (res.Succeed)
                {
                    // The level is raised before playback, so the label set after the battle
                    // already names the following stage. Level 4 with a success becomes 5, and the
                    // label shows stage 6.
                    ServerData.commonData.TianGuanLevel += 1;
                }
                // If the finish callback fires again, the label and window repeat, but the item
                // changes are applied only the first time.
                bool once = false;
                battleField.StartRoundBattle(res.List, () =>
                {
                    stageTextName.text = $"关卡{ServerData.commonData.TianGuanLevel + 1}";
                    // CostMills is divided as an integer, so 2500 ms becomes 2 seconds before
                    // GetDay formats it.
                    TipsManager.GetInstance().ItemShowWindows(res.Items, (res.Succeed ? "通关成功" : "通关失败") + " 耗时" + (res.CostMills / 1000).GetDay(), () => FlashInfoPage());
                    if (!once)
                    {
                        once = true;
                        ServerData.ReadItemChange(res.Items);
                    }
                }, UtilsExtend.OneMinSec);
            });
        });

        stageTextName.text = $"关卡{ServerData.commonData.TianGuanLevel + 1}";
        FlashInfoPage();
    }

    void FlashInfoPage()
    {
        // With no config for the next level, the method returns early. The info panel then stays
        // hidden after a battle.
        var pageCnf = (ServerData.commonData.TianGuanLevel + 1).GetConfigById<Pagoda>();
        if (pageCnf == null)
        {
            return;
        }
        infoPage.gameObject.SetActive(true);
        monsterName.text = "关卡BOSS:" + pageCnf.MonName;

        // Every attack range uses Attack1 for both its min and max, and every defence range uses
        // Defense. Each stat therefore shows as a single value.
        var attribute = new LogicSer.Attribute() { HpRecover = pageCnf.MonRecovery, Hp = pageCnf.MonHp, AtkMin = pageCnf.Attack1, AtkMax = pageCnf.Attack1, DaoMin = pageCnf.Attack1, DaoMax = pageCnf.Attack1, MagicMin = pageCnf.Attack1, MagicMax = pageCnf.Attack1, DefMax = pageCnf.Defense, DefMin = pageCnf.Defense, MDefMin = pageCnf.Defense, MDefMax = pageCnf.Defense };
        monsterAttribute.text = "BOSS属性:\n" + attribute.GetAttributeText("\n");

        int index = 0;
        foreach (var item in pageCnf.Dropped)
        {
            // The index is chained so each dropped item fills the next slot, and each slot opens
            // its dialog on click.
            index = dropLayOut.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), child =>
            {
                child.GetComponent<ItemSlot>().Show(item).ClickOpenDialog();
            });
        }
    }
}
