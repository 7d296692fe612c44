/*
 * Builds a gameplay menu from a fixed list of system types; each button opens a named page under
 * pageContent and hides the page opened before it. A separate setup routine wires three
 * target-mode toggles to atkType. It also runs a recurring task with period 5000 that auto-selects
 * a player target on PK maps. On an instance map change, it updates the map label and, on kind-4
 * maps, shows a button that targets the current boss owner after a confirm.
 */
using System;
using LogicSer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 游戏玩法
/// </summary>
public class GamePlay : MonoBehaviour {
    private Transform pageContent;
    /// <summary>
    /// The page currently shown; OpenPage hides it before showing the next one, so only one page is
    /// visible at a time.
    /// </summary>
    private GameObject lastPage;

    private void OpenPage(string pageName) {
        // The container is shown again because the close button hides it as a whole.
        pageContent.gameObject.SetActive(true);
        // Transform.Find returns null for a missing name, so an unknown pageName throws when
        // .gameObject is read.
        var page = pageContent.Find(pageName).gameObject;
        lastPage?.SetActive(false);
        lastPage = page;
        page.SetActive(true);
    }

    private void Start() {
        var btnGroup = transform.Find("pageBg/btnGroup/Viewport/Content");
        pageContent = transform.Find("pageBg/pageContent");
        Extend.Btn(pageContent.Find("close"), () => {
            pageContent.gameObject.SetActive(false);
        });
        // Shared by the setMenu closures; each call advances it, so the buttons fill btnGroup in
        // call order.
        var index = 0;

        Action<UIManager.SystemType, string> setMenu = (tp, name) => {
            index = UtilsExtend.ReloadViewListWithOldChild(btnGroup, index, child => {
                // The system type's numeric value is the SystemUnlock config id, and that config
                // supplies the button's name, text and icon.
                var cnf = extendOfConfig.GetConfigById<PlanTable.SystemUnlock>((int) tp);
                child.Find<Text>("Name/Text").text = cnf.Name;
                child.Find<Text>("Info").text = cnf.Content + "\n" + cnf.Descriptive;
                child.Find<Image>("bg").sprite = ResourcesLoader.LoadAtlasSprite("common_p/gamePlay", cnf.UnlockIcon);
                Extend.Btn(child, () => {
                    OpenPage(name);
                });
                UIManager.GetInstance().CheckUnlockSystem(child, tp, true);
            });
        };
        // The order of these calls is the order of the buttons in the menu.
        setMenu(UIManager.SystemType.GrowTask, "chengzhangjihua");
        setMenu(UIManager.SystemType.SingUpReward, "rewardPage");
        setMenu(UIManager.SystemType.Task, "TaskPage");
        setMenu(UIManager.SystemType.EquipCollection, "EquipCollection");
        setMenu(UIManager.SystemType.AreaDiscvory, "MonsterCollection");
        setMenu(UIManager.SystemType.TiGuanSystem, "tianguanBattle");
        setMenu(UIManager.SystemType.WoLongSystem, "wolongBattle");
        setMenu(UIManager.SystemType.Trade, "transaction");
        setMenu(UIManager.SystemType.JiuCengYaoTa, "jiucengYaoTa");
    }

    /// <summary>
    /// Target mode: 1 leaves auto-targeting off, 2 targets red players, and 3 targets any player
    /// from another force. The toggles only set it when switched on, so switching one off keeps the
    /// last mode.
    /// </summary>
    private int atkType = 1;

    private void setBtnEvent() {
        var instanceInfo = transform.Find("instanceBattlePage");
        instanceInfo.localPosition = Vector3.zero;
        var infoList = instanceInfo.Find("btnList");
        Utils.Find<Toggle>(infoList, "btn1").onValueChanged.AddListener((val) => {
            if (val) {
                atkType = 1;
            }
        });
        Utils.Find<Toggle>(infoList, "btn2").onValueChanged.AddListener((val) => {
            if (val) {
                atkType = 2;
                ExtentOfTips.Fly("开始自动选择红名玩家作为攻击目标");
            }
        });
        Utils.Find<Toggle>(infoList, "btn3").onValueChanged.AddListener((val) => {
            if (val) {
                atkType = 3;
                ExtentOfTips.Fly("开始自动选择非本行会作为攻击目标");
            }
        });
        UIManager.NewRoundTask(5000, _ => {
            var battle = BattleInstance.GetInstance();
            // Skips the tick in mode 1, and also when there is no battle or no map config, the map
            // is not PK, a target is already selected, or the map has no roles.
            if (atkType == 1 || battle == null || battle.curMapCnf == null || !battle.curMapCnf.PK || battle.lastSelectBattleRole != null || battle.RoleMap.Count == 0) {
                return;
            }

            foreach (var role in battle.RoleMap.Values) {
                RoleBaseInfo kind = role.roleNetBean.BattleKind;
                // Monsters, roles with ForceId 0 and roles in the player's own force are never
                // chosen.
                if ((kind.RoleKind == RoleKind.RoleTypeMonster) || kind.ForceId == 0 || kind.ForceId == ServerData.GetRoleData().ForceId) {
                    continue;
                }

                var con = LogicService.GetInstance().net;

                // Mode 2 sends a request for the first red role in RoleMap enumeration order;
                // non-red roles are passed over.
                if (atkType == 2) {
                    if (kind.Red) {
                        con.SendAndListen<ReqSelectTarget, ResSelectTarget>(MsgId.SelectTarget, (req) => { req.TargetUid = role.roleNetBean.Uid; }, res => {
                            battle.lastSelectBattleRole?.SetSelect(false);
                            role.SetSelect(true);
                            battle.lastSelectBattleRole = role;
                            ExtentOfTips.Fly("已自动攻击" + kind.RoleName);
                        }, false);
                        // Breaking after the send limits each tick to one request; the selection
                        // state changes only in the reply handler.
                        break;
                    }

                    continue;
                }

                // Mode 3 takes the first role that passed the force filter, whether red or not.
                if (atkType == 3) {
                    con.SendAndListen<ReqSelectTarget, ResSelectTarget>(MsgId.SelectTarget, (req) => { req.TargetUid = role.roleNetBean.Uid; }, res => {
                        battle.lastSelectBattleRole?.SetSelect(false);
                        role.SetSelect(true);
                        battle.lastSelectBattleRole = role;
                        ExtentOfTips.Fly("已自动攻击  " + kind.RoleName);
                    }, false);
                    break;
                }
            }
        });
        var thisInstanceHuangBtn = transform.Find("instanceBattlePage/huanggong");
        EventManager.Add(EventManager.EType.InstanceMapChange, () => {
            // Hidden first, so that moving away from a boss map leaves the button off.
            thisInstanceHuangBtn.gameObject.SetActive(false);

            var battle = BattleInstance.GetInstance();
            if (battle.curMapCnf == null) {
                return;
            }

            // The map index is shown 1-based: index 0 is shown as the map name followed by 1.
            transform.Find<Text>("instanceBattlePage/mapName").text = String.Format("{0}{1}号", battle.curMapCnf.Name, battle.index + 1);
            if (battle.curMapCnf.Kind == 4) {
                thisInstanceHuangBtn.Find<Text>("Text").text = "攻击归属";
                thisInstanceHuangBtn.gameObject.SetActive(true);
                Extend.Btn(thisInstanceHuangBtn, () => {
                    // No request is sent when the boss already belongs to this role.
                    if (battle.bossBelong == ServerData.GetRoleUid()) {
                        ExtentOfTips.Fly("BOSS已归属你了");
                        return;
                    }

                    ExtentOfTips.Confirm("是否强制BOSS归属？",
                        () => {
                            // The owner is looked up when the prompt is confirmed, not when the
                            // button is built, so an owner no longer in the map produces a tip
                            // instead of a request.
                            var target = battle.FindRoleInMap(battle.bossBelong);
                            if (target == null) {
                                ExtentOfTips.Fly("目标不存在");
                                return;
                            }

                            LogicService.GetInstance().net.SendAndListen<ReqSelectTarget, ResSelectTarget>(MsgId.SelectTarget,
                                (req) => { req.TargetUid = battle.bossBelong; }, res => {
                                    battle.lastSelectBattleRole?.SetSelect(false);
                                    target.SetSelect(true);
                                    battle.lastSelectBattleRole = target;
                                    ExtentOfTips.Fly("目标选取成功");
                                }, false);
                        });
                });
            }
        });
    }
}
