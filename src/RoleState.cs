/*
 * Shows the role's attributes, battle power and remaining bonus-rate time, read from
 * ServerData.GetRoleData(). Awake redraws the attributes on each AttributeChange event and
 * refreshes the time text from a repeating UIManager task. Both callbacks test this != null, which
 * Unity's equality makes false once the component is destroyed.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class RoleState : MonoBehaviour {
    Text doubleTime;
    Text monthCard;
    Transform attributeContent;
	void Awake () {
        EventManager.Add(EventManager.EType.AttributeChange, () => { if (this != null) Show(); });
        attributeContent = transform.Find("attribute");
        doubleTime = Utils.Find<Text>(transform, "doubleTime");
        UIManager.NewRoundTask(1000f, (TaskHelper.GameTaskCell info) => {
            if (this != null) FlashTimeInfo();
        });
        Show();
        FlashTimeInfo();
    }
    void FlashTimeInfo() {
        AccountInfo accInfo = ServerData.GetRoleData();
        long nls = UtilsExtend.CurTimeOfSeconds();
        //双倍时间
        long lstDlt = accInfo.LeftRateTime - nls;
        // Seconds left are LeftRateTime minus now. ExpRate is divided by 100, so 200 reads as 2倍,
        // and the text is emptied once no time remains.
        doubleTime.text = lstDlt > 0 ? $"{accInfo.ExpRate / 100f}倍剩余:{UtilsExtend.GetDay(lstDlt)}" : "";
    }
    //属性部分
    public void Show() {
        UtilsExtend.CloseAllChild(attributeContent, false);
        AccountInfo info = ServerData.GetRoleData();
        Attribute attr = info.RoleAttribute;
        extendItemShowCell.PutAttributeInContentView(attr, attributeContent, attributeContent.GetChild(0), luck:attr.Luck);
        Utils.Find<Text>(transform, "battleCnt").text = $"战斗力:"+UtilsExtend.NumShowChinese(Extend.BattleCnt(info.RoleAttribute));
    }
}
