/*
 * Runs a staged battle screen. Buttons start a battle for the next stage or raise the attack or
 * defence level, each through one server request whose reply updates ServerData.commonData.WLData
 * and redraws. FlashPage draws the stage number plus the current bonus and next upgrade cost for
 * both tracks, using WlszScroll configs found by type (1 defence, 2 attack) and level.
 * FlashInfoPage draws the drops of the next stage and the reward for the next block of five
 * stages, using WlszRefresh configs. All three action buttons refuse to act while battleField
 * reports a battle in progress.
 */
using System;
using System.Collections.Generic;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class WoLongPage : MonoBehaviour
{
    
    private Image defenceNeed;
    private Image attackNeed;
    private Text defenceNeedText;
    private Text attackNeedText;
    private Text defenceDmgText;
    private Text attackDmgText;
    private Text stageTextName;

    private Text perfiveRewardTextTitle;
    
    private BattleField battleField;
    private Transform infoPage, rewardLayout, fiveStageRewardContent;
    /// <summary>
    /// Holds all WlszScroll configs, filled on the first lookup in GetCnfByTypeAndLevel.
    /// </summary>
    private List<WlszScroll> cnfListGW;


    /// <summary>
    /// Awake caches the UI references that FlashPage and FlashInfoPage write to, so it must run
    /// before Start calls them.
    /// </summary>
    private void Awake()
    {
        battleField = Utils.Find<BattleField>(transform, "battle");
        battleField.InitState();

        defenceDmgText = Utils.Find<Text>(transform, "defence/DmgText");
        attackDmgText = Utils.Find<Text>(transform, "attack/DmgText");

        defenceNeed = Utils.Find<Image>(transform, "defence/Gold");
        defenceNeedText = Utils.Find<Text>(defenceNeed.transform, "val");
        attackNeed = Utils.Find<Image>(transform, "attack/Gold");
        attackNeedText = Utils.Find<Text>(attackNeed.transform, "val");
        stageTextName = Utils.Find<Text>(transform, "StartBattle/DmgText");
        infoPage = transform.Find("InfoPage");
        rewardLayout = infoPage.Find("reward/layout");
        perfiveRewardTextTitle = Utils.Find<Text>(infoPage, "perfiveReward");
        fiveStageRewardContent = infoPage.Find("perfiveReward/layout");

        infoPage.Find("perfiveReward/btn").Btn(() =>
        {
           
            var sdata = ServerData.commonData;
            // The next unclaimed block ends at stage (WLFiveStage + 1) * 5, and WLStage must reach
            // it. For example, with WLFiveStage at 1 the claim needs WLStage of at least 10.
            if ((sdata.WLData.WLFiveStage + 1) * 5 > sdata.WLData.WLStage)
            {
                ExtentOfTips.Fly("关卡未达到");
                return;
            }
            
            LogicService.GetInstance().net.SendAndListen<ReqTakeWLFiveStageReward,
                ResTakeWLFiveStageReward>(MsgId.TakeWLFiveStageReward,
                res =>
                {
                    // Counts the claimed block locally, then redraws so the title and items move
                    // on to the next block of five.
                    sdata.WLData.WLFiveStage++;
                    FlashInfoPage();
                });
        });
    }

    /// <summary>
    /// Shows the info panel only when a WlszRefresh config exists for stage WLStage + 1. Otherwise
    /// it returns and leaves the panel as it was.
    /// </summary>
    private void FlashInfoPage()
    {
        var wlData = ServerData.commonData.WLData;
        
        var info = extendOfConfig.GetConfigById<WlszRefresh>(wlData.WLStage + 1);
        if (info == null) return;
        infoPage.gameObject.SetActive(true);
        
        var index = 0;
        foreach (var str in info.Dropped)
        {
            index = rewardLayout.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), child =>
            {
                child.GetComponent<ItemSlot>().Show(str).ClickOpenDialog();
            });
        }
        
        // For example, WLFiveStage 0 gives stage 5, so the block reward shown is the Dropped1 list
        // of config id 5.
        var fiveStage = (wlData.WLFiveStage + 1) * 5;
        var fiveInfo = extendOfConfig.GetConfigById<WlszRefresh>(fiveStage);
        perfiveRewardTextTitle.gameObject.SetActive(fiveInfo != null);
        // Without a config for that stage, the title is hidden and the block items are left
        // untouched.
        if (fiveInfo == null) return;
        perfiveRewardTextTitle.text = $"通过{fiveStage}关奖励";
        
        index = 0;
        fiveInfo.Dropped1.Each<String>(str =>
        {
            index = fiveStageRewardContent.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(),
                child =>
                {
                    child.GetComponent<ItemSlot>().Show(str).ClickOpenDialog();
                });
            return true;
        });
    }

    // Start is called before the first frame update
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

            net.SendAndListen<ReqWoLongBattleEnter, ResWoLongBattleEnter>(MsgId.WoLongBattleEnter,
                res =>
                {
                    // Hides the info panel while the battle plays. It is shown again through
                    // FlashInfoPage when the result window calls back.
                    infoPage.gameObject.SetActive(false);
                    
                    var data = ServerData.commonData.WLData;
                    // On success the stage advances and both upgrade levels restart at 0, so
                    // FlashPage then shows level 0 bonuses and the first upgrade costs.
                    if (res.Succeed)
                    {
                        data.WLDefenceLevel = 0;
                        data.WLAttackLevel = 0;
                        data.WLStage++;
                    }
                    
                    // The once flag makes ServerData.ReadItemChange apply the reward items only a
                    // single time, even if the battle-end callback runs more than once.
                    var once = false;
                    battleField.StartRoundBattle(res.List, () =>
                    {
                        FlashPage();

                        // CostMills is in milliseconds, and dividing by 1000 gives seconds for
                        // UtilsExtend.GetDay; for example, 90000 becomes 90.
                        TipsManager.GetInstance().ItemShowWindows(res.Items, (res.Succeed ? "通关成功" : "通关失败") +  " 耗时" + UtilsExtend.GetDay(res.CostMills / 1000L), () =>
                        {
                            FlashInfoPage();
                        });
                        
                        if (!once)
                        {
                            once = true;
                            ServerData.ReadItemChange(res.Items);
                        }
                    }, 3 * UtilsExtend.OneMinSec);
                });
        });

        transform.Find("attack").Btn(() =>
        {
            if (battleField.InBattle())
            {
                ExtentOfTips.Fly("战斗还在进行");
                return;
            }
            
            net.SendAndListen<ReqWoLongBattleUp, ResWoLongBattleUp>(
                MsgId.WoLongBattleUp, req => 
                {
                    // Tp 2 is the attack track, matching type 2 in FlashPage.
                    req.Tp = 2;
                }, 
                res =>
                {
                    var sdata = ServerData.commonData;
                    sdata.WLData.WLAttackLevel++;
                    FlashPage();
                });
        });

        transform.Find("defence").Btn(() =>
        {
            if (battleField.InBattle())
            {
                ExtentOfTips.Fly("战斗还在进行");
                return;
            }
            
            net.SendAndListen<ReqWoLongBattleUp, ResWoLongBattleUp>(
                MsgId.WoLongBattleUp, req => 
                {
                    // Tp 1 is the defence track, matching type 1 in FlashPage.
                    req.Tp = 1;
                },
                res =>
                {
                    var sdata = ServerData.commonData;
                    sdata.WLData.WLDefenceLevel++;
                    FlashPage();
                }
            );
        });

        FlashPage();
        FlashInfoPage();
    }

    private void FlashPage()
    {
        var sdata = ServerData.commonData;
        // Shows WLStage + 1, the same stage whose drops FlashInfoPage lists.
        stageTextName.text = $"关卡{sdata.WLData.WLStage + 1}";

        // For each track, the config at the current level supplies the bonus text, and the config
        // at level + 1 supplies the upgrade cost.
        var defence = GetCnfByTypeAndLevel(1, sdata.WLData.WLDefenceLevel);
        var defenceNext = GetCnfByTypeAndLevel(1, sdata.WLData.WLDefenceLevel + 1);
        if (defence == null)
        {
            defenceDmgText.text = "";
        }
        else
        {
            var dic = new LogicSer.Attribute();
            dic.Add(defence.Attribute);
            defenceDmgText.text = extendItemShowCell.GetAttributeText(dic, "\t", true);
        }
        if (defenceNext != null)
        {
            // Items holds "id#count": the id picks the cost icon and the count text is shown as
            // is. When no next-level config exists, the cost is hidden.
            var infos = defenceNext.Items.Split('#');
            defenceNeed.gameObject.SetActive(true);
            defenceNeed.sprite = ResourcesLoader.LoadItemImg(int.Parse(infos[0]));
            defenceNeedText.text = infos[1];
        }
        else
        {
            defenceNeed.gameObject.SetActive(false);
        }

        var attack = GetCnfByTypeAndLevel(2, sdata.WLData.WLAttackLevel);
        var attackNext = GetCnfByTypeAndLevel(2, sdata.WLData.WLAttackLevel + 1);
        if (attack == null)
        {
            attackDmgText.text = "";
        }
        else
        {
            var dic = new LogicSer.Attribute();
            dic.Add(attack.Attribute);
            attackDmgText.text = extendItemShowCell.GetAttributeText(dic, "\t", true);
        }
        if (attackNext != null)
        {
            var infos = attackNext.Items.Split('#');
            attackNeed.gameObject.SetActive(true);
            attackNeed.sprite = ResourcesLoader.LoadItemImg(int.Parse(infos[0]));
            attackNeedText.text = infos[1];
        }
        else
        {
            attackNeed.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Does a linear search for the first config whose type and Level both match. It returns null
    /// when none does, which FlashPage treats as no bonus or no further upgrade.
    /// </summary>
    private WlszScroll GetCnfByTypeAndLevel(int tp, int lv)
    {
        if (cnfListGW == null)
        {
            cnfListGW = ConfigManager.GetConfigList<WlszScroll>();
        }

        for (int i = 0; i < cnfListGW.Count; i++)
        {
            var cnf = cnfListGW[i];
            if (cnf.type == tp && cnf.Level == lv)
            {
                return cnf;
            }
        }

        return null;
    }
}
