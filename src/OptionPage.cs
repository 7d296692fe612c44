/*
 * Holds the game's option values in static fields, which the settings page and two repeating
 * auto-potion tasks share. InitAllData restores every value from PlayerCache with a default for
 * each missing key. It also starts tasks that request a quick drug whenever health or mana falls
 * below the chosen percentage. Start later binds the page's sliders, toggles and buttons to those
 * same fields, and every change is written back to PlayerCache. Recycle settings are different:
 * they are kept in server role data, and each change sends the full set of four quality tiers to
 * the server.
 */
using System;
using System.Collections.Generic;
using LogicSer;
using static TaskHelper;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class OptionPage : MonoBehaviour {
    /// <summary>
    /// These are static so the battle-time tasks started by InitAllData can read them without a
    /// page instance; Start only mirrors them into widgets.
    /// </summary>
    public static bool skilleffect;
    public static bool dropEffect;
    public static bool dmgText;
    public static bool qualitySet;
    public static bool deadReborn;
    public static bool hpAutoSwitch;
    public static bool mpAutoSwitch;
    /// <summary>
    /// Percentage thresholds that the add and dec handlers keep between 5 and 95, in steps of half
    /// a point.
    /// </summary>
    public static double hpRate;
    public static double mpRate;
    /// <summary>
    /// Item ids of the chosen potions; 0 means none is chosen, and the name label is then left
    /// blank.
    /// </summary>
    public static int hpItemId;
    public static int mpItemId;
    public static long hpDrugTimeMills;
    public static long mpDrugTimeMills;

    /// <summary>
    /// Must run before Start, because Start reads these fields as they are; without it the toggles
    /// would show false and the rates 0.
    /// </summary>
    public static void InitAllData() {
        skilleffect = PlayerCache.HasKey("skillEffect") ? PlayerCache.RestoreInUnity<bool>("skillEffect")  : true;
        // Volume is stored as a double and cast back to float; with no saved value it defaults to
        // 1, the top of the slider's 0 to 1 range.
        AudioListener.volume = PlayerCache.HasKey("gameVolume") ?  (float)PlayerCache.RestoreInUnity<double>("gameVolume") : 1.0f;
        dropEffect = PlayerCache.HasKey("物品掉落") ? PlayerCache.RestoreInUnity<bool>("物品掉落") : true;
        dmgText = PlayerCache.HasKey("dmgTextBtn") ? PlayerCache.RestoreInUnity<bool>("dmgTextBtn"): true;
        qualitySet = PlayerCache.HasKey("qualitySet") ? PlayerCache.RestoreInUnity<bool>("qualitySet"): true;
        deadReborn = PlayerCache.HasKey("deadReborn") ? PlayerCache.RestoreInUnity<bool>("deadReborn"):false;
        hpRate = PlayerCache.HasKey("血药百分比") ? PlayerCache.RestoreInUnity<double>("血药百分比"):95;
        mpRate = PlayerCache.HasKey("蓝药百分比") ? PlayerCache.RestoreInUnity<double>("蓝药百分比"):95;
        hpAutoSwitch = PlayerCache.HasKey("自动血药") ? PlayerCache.RestoreInUnity<bool>("自动血药"):false;
        mpAutoSwitch = PlayerCache.HasKey("自动蓝药") ? PlayerCache.RestoreInUnity<bool>("自动蓝药"):false;
        hpItemId = PlayerCache.HasKey("血药") ? PlayerCache.RestoreInUnity<int>("血药"):0;
        mpItemId = PlayerCache.HasKey("蓝药") ? PlayerCache.RestoreInUnity<int>("蓝药"):0;

        // Each tick of this 5000 round task returns early unless auto health is on, a battle
        // exists, the player's role is on its map, health is under the threshold and the chosen
        // potion is in the bag.
        UIManager.NewRoundTask(5000,(cell)=>{
            if(!hpAutoSwitch) return;

            BattleInstance instance = BattleInstance.GetInstance();
            if(instance == null) return;
            
            BattleRole role = instance.FindRoleInMap(ServerData.GetRoleUid());
            if(role == null) return;

            // Health is scaled to a percentage before comparing, e.g. 400 of 1000 gives 40, which
            // is below the default 95, so the potion is requested.
            if(role.roleNetBean.Hp * 100 / role.roleNetBean.MaxHp >= hpRate)return;
            if(ServerData.GetItemByItemId(hpItemId).Count <= 0) return;

            LogicService.GetInstance().net.SendAndListen<ReqBattleQuickDrug, ResBattleQuickDrug>(MsgId.BattleQuickDrug,(req)=>{
                req.ItemUid = hpItemId;
            }, (res)=>{
                PlanTable.Item config = extendOfConfig.GetConfigById<PlanTable.Item>(hpItemId);
                // On reply, the battle page starts the health potion cooldown using the item's
                // DurMax, or 5 when the item has no config.
                UIManager.GetUI<BattlePage>(UIManager.UIType.BattlePage).HpCd(config == null ? 5:config.DurMax);
            },false);
        });

        // Same flow as the health task, using the mana switch, threshold and item and the battle
        // page's MpCd.
        UIManager.NewRoundTask(5000,(cell)=>{
            if(!mpAutoSwitch) return;
 
            BattleInstance instance = BattleInstance.GetInstance();
            if(instance == null) return;
            
            BattleRole role = instance.FindRoleInMap(ServerData.GetRoleUid());
            if(role == null) return;

            if(role.roleNetBean.Mp * 100 / role.roleNetBean.MaxMp >= mpRate)return;
            if(ServerData.GetItemByItemId(mpItemId).Count <= 0) return;

            LogicService.GetInstance().net.SendAndListen<ReqBattleQuickDrug, ResBattleQuickDrug>(MsgId.BattleQuickDrug,(req)=>{
                req.ItemUid = mpItemId;
            }, (res)=>{
                PlanTable.Item config = extendOfConfig.GetConfigById<PlanTable.Item>(mpItemId);
                UIManager.GetUI<BattlePage>(UIManager.UIType.BattlePage).MpCd(config == null ? 5:config.DurMax);
            },false);
        });
    }

    private void Start() {
        var page = transform.Find("page");
        page.Find("exit").Btn(() => {
            ServerData.QuitGame();
        },true);
        

        var sound = Utils.Find<Slider>(page, "closeSound/sound");
        sound.minValue = 0;
        sound.maxValue = 1;
        sound.value = AudioListener.volume;
        sound.onValueChanged.AddListener((val) => {
            AudioListener.volume = val;
            // Volume is applied immediately and persisted as a double, which matches the read in
            // InitAllData.
            PlayerCache.StoreInUnity("gameVolume", (double)val);
        });

        //物品掉落
        var drop = Utils.Find<Toggle>(page, "closeDrop");
        // Writes the default true so that the key exists from now on.
        if (!PlayerCache.HasKey("物品掉落")) {
            PlayerCache.StoreInUnity("物品掉落", true);
        }
        // The listener is added before isOn is set, so the assignment persists the value again
        // only if it differs from the toggle's current state.
        drop.onValueChanged.AddListener((val) => {
            dropEffect = val;
            PlayerCache.StoreInUnity("物品掉落",val);
        });
        drop.isOn = dropEffect;

        var skilleffecttoggle = Utils.Find<Toggle>(page, "closeSkillEffect");
        skilleffecttoggle.onValueChanged.AddListener((val) => {
           skilleffect = val;
           PlayerCache.StoreInUnity("skillEffect", val);
        });
        skilleffecttoggle.isOn = skilleffect;

        var dmgTextBtn = Utils.Find<Toggle>(page, "closeDmageText");
        dmgTextBtn.onValueChanged.AddListener((val) => {
            PlayerCache.StoreInUnity("dmgTextBtn",val);
            dmgText = val;
        });
        dmgTextBtn.isOn = dmgText;

        var qualitySettingToggle = Utils.Find<Toggle>(page,"qualitySetting/on");
        // Both branches set the same quality level; the switch changes only the frame rate: -1
        // lets Unity use the platform default, and off caps it at 30.
        UnityAction<bool> setQuailty = (on)=>{
            if(on){
                QualitySettings.SetQualityLevel(1);
                Application.targetFrameRate = -1;
            }else{
                QualitySettings.SetQualityLevel(1);
                Application.targetFrameRate = 30;
            }
        };

        qualitySettingToggle.onValueChanged.AddListener((val)=>{
            qualitySet = val;
            setQuailty(val);
            PlayerCache.StoreInUnity("qualitySet", val);
        });
        // Applied explicitly because assigning isOn below fires the listener only when the value
        // changes.
        setQuailty(qualitySet);
        qualitySettingToggle.isOn = qualitySet;

        //凌晨0点刷新视频次数
        EventManager.Add(EventManager.EType.ZeroTime_Out,()=>{
            var videoTimes = ServerData.GetRoleData().VideoTimes;
            videoTimes.ExpRateVideoTimes = 3;
            videoTimes.PackageVideoTimes = 5;
        });

        var dead = Utils.Find<Toggle>(transform,"page/deadReborn");
        // isOn is assigned before the listener exists, so restoring the value causes no write.
        dead.isOn = deadReborn;
        dead.onValueChanged.AddListener((val)=>{
            deadReborn = val;
            PlayerCache.StoreInUnity("deadReborn",deadReborn);
        });

        // hp mp set
        DrugFunction();

        // Defaults for each of the four tiers, used when the server role data has no entry for
        // that Star.
        var normalSet = new LogicSer.RecycleSet{Star = 0};
        var goodSet = new LogicSer.RecycleSet{Star = 1};
        var rareSet = new LogicSer.RecycleSet{Star = 2};
        var fineSet = new LogicSer.RecycleSet{Star = 3};

        // Server entries replace the default with the same Star; if a Star appears twice the last
        // one wins, and Stars outside 0 to 3 are ignored.
        foreach(var rs in ServerData.GetRoleData().RecycleLevels){
            if(rs.Star == 0){
                normalSet = rs;
                continue;
            }
            if(rs.Star == 1){
                goodSet = rs;
                continue;
            }
            if(rs.Star == 2){
                rareSet = rs;
                continue;
            }
            if(rs.Star == 3){
                fineSet = rs;
                continue;
            }
        }

        // The closure captures the four objects, which SetRecycleOption mutates in place, so every
        // request carries the latest values of all tiers.
        Action invoke = () => {
            LogicService.GetInstance().net.SendAndListen<ReqAutoGameOption,ResAutoGameOption>(MsgId.AutoGameOption,(req)=>{
                req.RecycleLevels = new List<RecycleSet>{normalSet,goodSet,rareSet,fineSet};
            },(res)=>{
            }, true);
        };
        
        SetRecycleOption(page.Find("RecycleSetting/normalRecycle"), normalSet, invoke);
        SetRecycleOption(page.Find("RecycleSetting/goodRecycle"), goodSet, invoke);
        SetRecycleOption(page.Find("RecycleSetting/rareRecycle"), rareSet, invoke);
        SetRecycleOption(page.Find("RecycleSetting/fineRecycle"), fineSet, invoke);
    }
    /// <summary>
    /// Binds one tier's toggle and min-level stepper to the given RecycleSet, calling invoke to
    /// send the change.
    /// </summary>
    void SetRecycleOption(Transform rootNode, RecycleSet set, Action invoke) {
        // The add and dec buttons share one acceleration counter, which is reset on every release.
        int pressNum = 1;
        
        var toggle = rootNode.GetComponent<Toggle>();
        // isOn is set before the listener is attached, so showing the stored value sends nothing.
        toggle.isOn = set.Auto;
        toggle.onValueChanged.AddListener((val) => {
            set.Auto = val;
            invoke();
        });
        
        var rate = Utils.Find<Text>(rootNode,"Rate");
        rate.text = set.MinLevel.ToString();
        // Each press callback adds a growing step, e.g. from 10 the values go 11, 13, 16; the
        // result is capped at 999.
        rootNode.Find("Rate/add").OnPress(() => {
            set.MinLevel += pressNum;
            pressNum++;
            if (set.MinLevel > 999){
                set.MinLevel = 999;
            }
            rate.text = set.MinLevel.ToString();
        }).OnPressCancel(() => {
            // The server is told only on release, not on each step.
            invoke();
            pressNum = 1;
        });
        rootNode.Find("Rate/dec").OnPress(() => {
            set.MinLevel -= pressNum;
            pressNum++;
            // Lowering is floored at 0 with the same growing step.
            if (set.MinLevel < 0) {
                set.MinLevel = 0;
            }
            rate.text = set.MinLevel.ToString();
        }).OnPressCancel(() => {
            invoke();
            pressNum = 1;
        });
    }
    /// <summary>
    /// Binds the health row first and then the mana row; each has its own threshold stepper, potion
    /// picker and on/off toggle.
    /// </summary>
    void DrugFunction() {    
        hpSetting();
        mpSetting();
    }

    /// <summary>
    /// Binds the mana potion row, whose state lives in the static mp fields.
    /// </summary>
    void mpSetting() {
        var node = transform.Find("page/DrugContent/mpRecover");
 
        var rateText = Utils.Find<Text>(node,"Rate");
        rateText.text = $"{mpRate}%";
        // Step multiplier: held presses move 0.5, 1, 1.5 points, so 90 becomes 90.5, then 91.5,
        // then 93.
        var rateNum = 1;
        rateText.transform.Find("add").OnPress(()=>{
            mpRate+= 0.5 * rateNum;
            rateNum++;
            // Above 95 the value is clamped before it is written to the cache.
            if(mpRate > 95){
                mpRate = 95;
            }
            PlayerCache.StoreInUnity("蓝药百分比",mpRate);
            rateText.text = $"{mpRate}%";
        }).OnPressCancel(()=>{
            rateNum = 1;
        });
        rateText.transform.Find("dec").OnPress(()=>{
            mpRate-= 0.5*rateNum;
            rateNum++;
            // Below 5 the value is clamped and a tip is shown pointing to the off toggle.
            if(mpRate < 5){
                mpRate = 5;
                ExtentOfTips.Fly("如需关闭自动喝药点击关闭按钮即可");
            }
            PlayerCache.StoreInUnity("蓝药百分比",mpRate);
            rateText.text = $"{mpRate}%";
        }).OnPressCancel(()=>{
            rateNum = 1;
        });

        var drugNameText = Utils.Find<Text>(node,"Name");
        if(mpItemId == 0) drugNameText.text = "";
        else{
            PlanTable.Item config = extendOfConfig.GetConfigById<PlanTable.Item>(mpItemId);
            if(config != null) drugNameText.text = config.Name;
        }
        // Lists only bag drug items whose config Mac is 1; the health row uses Mac 0, which keeps
        // the two pickers' potions apart.
        node.Find("setBtn").Btn(()=>{
            //弹出药品
            List<Item> itemList = new List<Item>();
            ServerData.AllPackageItem((item)=>{
                if(item.ItemType == EquipType.ItemTypeDRUG){
                    PlanTable.Item c = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                    if(c.Mac == 1){
                        itemList.Add(item);
                    }
                }
                return true;
            });
            TipsManager.GetInstance().ItemShowFunctionWin(itemList,"请选择药品",(item)=>{
                PlanTable.Item config = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                if(config != null){
                    // A potion whose NeedLevel is above the role's level is rejected with a tip,
                    // and nothing is saved.
                    if(config.NeedLevel >  ServerData.RoleLevel()){
                        ExtentOfTips.Fly("药品使用等级过高，无法上阵");
                        return;
                    }
                    drugNameText.text = config.Name;
                }
                 
                // The id is saved even when the item has no config; only the name label is
                // skipped.
                mpItemId = item.ItemId;
                PlayerCache.StoreInUnity("蓝药",mpItemId);
                 
                // The null-conditional call makes the battle page refresh its drug list only when
                // that page exists.
                UIManager.GetUI<BattlePage>(UIManager.UIType.BattlePage)?.FlashDrugList();
            },()=>{

            });
        },true);

        var drugtoggle = node.GetComponent<Toggle>();
        drugtoggle.isOn = mpAutoSwitch;
        drugtoggle.onValueChanged.AddListener((val)=>{
            mpAutoSwitch = val;
            PlayerCache.StoreInUnity("自动蓝药",val);
        });
    }

    /// <summary>
    /// Health counterpart of mpSetting, with the same 5 to 95 stepping, but it lists Mac 0 potions
    /// and uses the health keys.
    /// </summary>
    void hpSetting() {
        var node = transform.Find("page/DrugContent/hpRecover");
 
        var rateText = Utils.Find<Text>(node,"Rate");
        rateText.text = $"{hpRate}%";
        var rateNum = 1;
        rateText.transform.Find("add").OnPress(()=>{
            hpRate+= 0.5*rateNum;
            rateNum++;
            if(hpRate > 95){
                hpRate = 95;
            }
            PlayerCache.StoreInUnity("血药百分比",hpRate);
            rateText.text = $"{hpRate}%";
        }).OnPressCancel(()=>{
            rateNum = 1;
        });
        rateText.transform.Find("dec").OnPress(()=>{
            hpRate-= 0.5*rateNum;
            rateNum++;
            if(hpRate < 5){
                hpRate = 5f;
                ExtentOfTips.Fly("如需关闭自动喝药点击关闭按钮即可");
            }
            PlayerCache.StoreInUnity("血药百分比",hpRate);
            rateText.text = $"{hpRate}%";
        }).OnPressCancel(()=>{
            rateNum = 1;
        });
        var hpDrugName = Utils.Find<Text>(node,"Name");
        if(hpItemId == 0) hpDrugName.text = "";
        else{
            PlanTable.Item config = extendOfConfig.GetConfigById<PlanTable.Item>(hpItemId);
            if(config != null) hpDrugName.text = config.Name;
        }

        node.Find("setBtn").Btn(()=>{
            //弹出药品
            List<Item> itemList = new List<Item>();
            ServerData.AllPackageItem((item)=>{
                if(item.ItemType == EquipType.ItemTypeDRUG){
                    PlanTable.Item c = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                    if(c.Mac == 0){
                        itemList.Add(item);
                    }
                }
                return true;
            });
            TipsManager.GetInstance().ItemShowFunctionWin(itemList,"请选择药品",(item)=>{
                PlanTable.Item config = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                if(config != null){
                    if(config.NeedLevel >  ServerData.RoleLevel()){
                        ExtentOfTips.Fly("药品使用等级过高，无法上阵");
                        return;
                    }
                    hpDrugName.text = config.Name;
                }
                 
                hpItemId = item.ItemId;
                PlayerCache.StoreInUnity("血药",hpItemId);
                 
                UIManager.GetUI<BattlePage>(UIManager.UIType.BattlePage)?.FlashDrugList();
            },()=>{

            });
        },true);
 
        var drugtoggle = node.GetComponent<Toggle>();
        drugtoggle.isOn = hpAutoSwitch;
        drugtoggle.onValueChanged.AddListener((val)=>{
            hpAutoSwitch = val;
            PlayerCache.StoreInUnity("自动血药",val);
        });
    }
}
