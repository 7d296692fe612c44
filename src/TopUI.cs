/*
 * Runs the top status bar. Start caches the bar images and text fields by child path, stores
 * itself in the static instance and opens a rename dialog when the role name is clicked. That
 * dialog checks the name, sends a rename request and records the new name once the reply arrives.
 * Other code calls the refresh methods. FlashTopStateBar redraws everything and animates the
 * experience bar. FlashGold and FlashDiamond each update one counter. FlashExp sets the experience
 * bar at once from a cached level config. SetHpMp animates the health and mana bars. All values
 * are read from ServerData, so it must be current before a refresh.
 */
using DG.Tweening;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TopUI : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it is null until this component has started.
    /// </summary>
    public static TopUI instance;
    private Image hpBar, mpBar, expBar; //血条
    private Text hpVal, mpVal, expVal, goldVal, diamondVal, roleNameVal, pkPointText;
    /// <summary>
    /// Cache used by FlashExp: the Upgrade config is only looked up again when the level differs
    /// from oldLevel, which starts at 0.
    /// </summary>
    private int oldLevel;
    private Upgrade lvCnf;

    void Start()
    {
        instance = this;
        //血条
        hpBar = Utils.Find<Image>(transform, "stateBg/hp");
        //蓝条
        mpBar = Utils.Find<Image>(transform, "stateBg/mp");
        hpVal = Utils.Find<Text>(hpBar.transform, "val");
        mpVal = Utils.Find<Text>(mpBar.transform, "val");
        var expbarTrans = transform.Find("stateBg/expBar");
        expVal = Utils.Find<Text>(expbarTrans, "exp");
        expBar = Utils.Find<Image>(expbarTrans, "bar");
        expVal.text = "";
        pkPointText = Utils.Find<Text>(transform, "topUI/pkPoint");
        goldVal = Utils.Find<Text>(transform, "topUI/gold/val");
        roleNameVal = Utils.Find<Text>(transform, "topUI/name");
        //元宝
        transform.Find("topUI/diamond").OnEvent(EventTriggerType.PointerClick, _ => { });
        diamondVal = Utils.Find<Text>(transform, "topUI/diamond/val");
        UIManager.SetUI(gameObject, UIManager.UIType.TopUI, false);

        roleNameVal.transform.OnEvent(EventTriggerType.PointerClick, _ =>
        {
            // Each failed check below shows a red floating tip and gives false back to the dialog.
            TipsManager.GetInstance().InputWindows("请输入新名字\n需1000元宝", "请输入...", name =>
            {
                ChatService.maskWords(name, out var masked);
                if (masked)
                {
                    "名字不合法？".Fly();
                    return false;
                }

                // Empty names and names over five characters are refused, so a six-character name
                // fails here.
                if (string.IsNullOrEmpty(name) || name.Length > 5)
                {
                    "名字过长".Fly();
                    return false;
                }

                // The check passes when the balance is at least 1000, the stated price.
                if (ServerData.diamondCnt < 1000)
                {
                    "元宝不够".Fly();
                    return false;
                }

                // True is returned right after sending. The local name and the bar change only
                // when the reply arrives.
                LogicService.GetInstance().net.SendAndListen<ReqAlterName, ResAlterName>(MsgId.AlterName,
                    req => { req.Name = name; },
                    res =>
                    {
                        ServerData.GetRoleData().Name = name;
                        FlashTopStateBar();
                    });
                return true;
            });
        });
    }

    public void FlashTopStateBar()
    {
        goldVal.text = ServerData.goldCnt.NumShowChinese();
        diamondVal.text = ServerData.diamondCnt.NumShowChinese();
        var roleData = ServerData.GetRoleData();
        roleNameVal.text = $"{roleData.Name}  <color=#0A6F9EFF>Lv.{roleData.Level}</color>";
        // Stops any running fill tween first, so a new refresh does not compete with an older
        // animation.
        expBar.DOKill();
        // A ForceId of 0 shows no force name. Any other id is looked up as a ForceInfo config.
        pkPointText.text = $"PK值:{roleData.PkPint} {(roleData.ForceId == 0 ? "" : roleData.ForceId.GetConfigById<ForceInfo>().Name)}";
        var cnf = roleData.Level.GetConfigById<Upgrade>();
        // The float cast avoids integer division: 250 exp of 1000 gives a fill of 0.25, animated
        // over one second.
        expBar.DOFillAmount((float) roleData.CurExp / cnf.exp, 1);
        expVal.text = roleData.CurExp.NumShow() + " / " + cnf.exp.NumShow();
    }
    
    public void FlashGold()
    {
        goldVal.text = ServerData.goldCnt.NumShowChinese();
    }
    public void FlashDiamond()
    {
        diamondVal.text = ServerData.diamondCnt.NumShowChinese();
    }

    public void FlashExp(bool levelUp)
    {
        var roleData = ServerData.GetRoleData();
        if (levelUp)
        {
            roleNameVal.text = $"{roleData.Name}  <color=#0A6F9EFF>Lv.{roleData.Level}</color>";
        }

        pkPointText.text = $"PK值:{roleData.PkPint} {(roleData.ForceId == 0 ? "" : roleData.ForceId.GetConfigById<ForceInfo>().Name)}";
        // Refreshes the cached config only after a level change, so repeated exp gains skip the
        // lookup.
        if (oldLevel != roleData.Level)
        {
            oldLevel = roleData.Level;
            lvCnf = roleData.Level.GetConfigById<Upgrade>();
        }
        
        // Sets the fill directly without a tween, so frequent exp updates show at once.
        expBar.fillAmount = (float) roleData.CurExp / lvCnf.exp;
        expVal.text = roleData.CurExp.NumShow() + " / " + lvCnf.exp.NumShow();
    }

    public void SetHpMp(int hp, int maxHp, int mp, int maxMp)
    {
        // Multiplying by 1.0f makes this float division: 30 of 120 gives 0.25 rather than 0.
        var hpPer = hp * 1.0f / maxHp;
        var mpPer = mp * 1.0f / maxMp;
        hpBar.DOFillAmount(hpPer, 0.2f);
        mpBar.DOFillAmount(mpPer, 0.2f);

        hpVal.text = $"{hp}";
        mpVal.text = $"{mp}";
    }
}
