/*
 * Renders one skill row from its PlanTable.Magic config and lets the player upgrade the skill or
 * switch it on or off. Show resolves the config from the SkillId and fills the texts, icon and
 * frame animation through FlashSlot. It also rebinds the level-up button and the toggle to server
 * requests, while OnEnable repaints from the cached config. A successful upgrade writes the
 * upgraded id into the shared SkillInfo and calls Show again, so the whole row is rebuilt for the
 * new level.
 */
using UnityEngine;
using LogicSer;
using UnityEngine.UI;
using System.Collections.Generic;

public class SkillSlot : MonoBehaviour {
    Text skillName;
    Text skillDesc;
    Text skillDamageText;
    bool load_=false;
    Toggle activeToggle;
    Transform lvBtn;
    Image expBar;
    Image skillIcon;
    SrcAnimator skillSlotAnimation;
    Text expValText;
    GameObject skillProgress;
    PlanTable.Magic cnf;
    /// <summary>
    /// Looks up the child components once; the load_ flag makes repeated Show calls skip this.
    /// </summary>
    void load() {
        if(load_)return;
        load_=true;
        skillName=Utils.Find<Text>(transform,"nameSlot/name");
        var info=transform.Find("info");
        skillDesc=Utils.Find<Text>(info,"desc");
        lvBtn=info.Find("lvup");
        activeToggle=Utils.Find<Toggle>(info,"SkillState");
        
        skillSlotAnimation=Utils.Find<SrcAnimator>(transform,"nameSlot/frame");
        skillIcon=Utils.Find<Image>(transform,"nameSlot/Icon");
        skillDamageText=Utils.Find<Text>(info,"damageInfo");
    }

    void OnEnable() {
        FlashSlot();
    }
    void FlashSlot() {
        // OnEnable can run before Show has set a config, and then nothing is drawn.
        if (cnf == null) return;
        skillName.text = cnf.MagName;
        if (string.IsNullOrEmpty(cnf.Frame)) {
            skillSlotAnimation.gameObject.SetActive(false);
        }
        else {
            skillSlotAnimation.gameObject.SetActive(true);
            skillSlotAnimation.SetClips(ResourcesLoader.LoadAtlas("icon_p/skillSlot/" + cnf.Frame), 10, true);
        }
        skillIcon.sprite = ResourcesLoader.LoadAtlasSprite("icon_p/skill", cnf.Icin);
        if (cnf.SkillType == 2) {
            skillDamageText.text = "被动技能";
        }else {
            // Delay is divided by 1000, so 1500 shows as 1.5秒.
            skillDamageText.text = $"耗蓝 {cnf.CostMp} 点\t冷却{cnf.Delay / 1000f}秒\t施法距离{cnf.CastRange}\n";
            if (cnf.SkillType == 1) {
                if (cnf.EffectType == 1) {
                    var atr = ServerData.GetRoleData().RoleAttribute;
                    int min = 0, max = 0;
                    switch (cnf.SkillTypeVal) {
                        case 1:
                            min = atr.AtkMin;
                            max = atr.AtkMax;
                            break;
                        case 2:
                            min = atr.MagicMin;
                            max = atr.MagicMax;
                            break;
                        case 3:
                            min = atr.DaoMin;
                            max = atr.DaoMax;
                            break;
                        default:
                            break;
                    }
                    // The range is Hurt1 + min*Power/100 to FixHurt + max*FixPower/100, with min
                    // and max taken from the attribute chosen by SkillTypeVal. For example, Hurt1
                    // 10, AtkMin 50 and Power 120 give 10 + 6000/100 = 70. An unknown SkillTypeVal
                    // leaves min and max at 0.
                    skillDamageText.text += $"技能基础伤害{cnf.Hurt1+min*cnf.Power/100}-{cnf.FixHurt+max*cnf.FixPower/100}";
                }
            }
        }
    }
    public void Show(SkillInfo info) {
        load();
        cnf = extendOfConfig.GetConfigById<PlanTable.Magic>(info.SkillId);
        FlashSlot();
        var net = LogicService.GetInstance();
        Extend.Btn(lvBtn,()=>{
            var nextCnf=extendOfConfig.GetConfigById<PlanTable.Magic>(cnf.Upgrade);
            if(nextCnf==null){
                ExtentOfTips.Fly("技能无法继续升级");
                return;
            }
            List<Item> consumeList=new List<Item>();
            // Each Needitem entry is split on '#' into item id and count, so "1001#5" gives id
            // 1001 and count 5. A part that fails to parse becomes 0.
            foreach(var para in cnf.Needitem){
                var param=para.Split('#');
                int.TryParse(param[0],out int id);
                int.TryParse(param[1],out int cnt);
                consumeList.Add(new Item(){ItemId=id,Count=cnt,ItemType=ItemShow.GetItemType(id)});
            }
            TipsManager.GetInstance().ItemShowWindows(
                consumeList,
                "升级"+cnf.MagName+"至"+nextCnf.MagName+"需要下列道具",
                () =>{
                    net.net.SendAndListen<ReqLevelUpSkill,ResLevelUpSkill>(MsgId.LevelUpSkill,
                        (req) => {//请求体
                            req.SkillId=info.SkillId;
                        },
                        (res) => {
                            info.SkillId=cnf.Upgrade;
                            Show(info);
                            ExtentOfTips.Fly("升级成功");
                        });
                },
                () => { });
        });
        skillDesc.text=cnf.Info;
        // Sets the stored state without firing the listener. The old listeners are dropped next,
        // since Show runs again for the same slot after an upgrade.
        activeToggle.SetIsOnWithoutNotify(info.IsOn);
        activeToggle.onValueChanged.RemoveAllListeners();
        activeToggle.onValueChanged.AddListener((val)=>{
            net.net.SendAndListen<ReqSetSkillOnPos,ResSetSkillOnPos>(MsgId.SetSkillOnPos,
                (req) => {//请求体
                    req.SkillId=info.SkillId;
                    req.On=val;
                },
                (res) => {
                    if(res.Succeed){
                        info.IsOn=val;
                        ExtentOfTips.Fly("技能设置"+(val? "开启":"关闭"));
                    }else{
                        // On failure the toggle is flipped back quietly, undoing the change the
                        // player just made.
                        activeToggle.SetIsOnWithoutNotify(!activeToggle.isOn);
                    }
                    
                });
        });
    }
}
