/*
 * Shows one item-detail popup, with a main cell for the inspected item and an optional row of
 * comparison cells. Awake stores the single instance, makes a click on the background mask hide
 * the popup, hides the popup itself and calls CloseAllChild on the comparison container.
 * GetInstance returns null until Awake has run, so OpenDailog can only be reached after that.
 */
using LogicSer;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemShow : MonoBehaviour
{
    static ItemShow instance;
    Transform content;
    private void Awake()
    {
        instance = this;
        transform.Find("bgMask").Btn(() =>
        {
            gameObject.SetActive(false);
        });
        gameObject.SetActive(false);
        content = transform.Find("layout/Content");
        UtilsExtend.CloseAllChild(content);
    }
    public static ItemShow GetInstance()
    {
        return instance;
    }
    /// <summary>
    /// 打开详情弹窗
    /// </summary>
    /// <param name="showItem"></param>
    /// <param name="list">是一个装备列表，比较物品用</param>
    /// <returns></returns>
    public ItemShowCell OpenDailog(Item showItem, IEnumerable<Item> list = null)
    {
        var index = 0;
        UtilsExtend.CloseAllChild(content);
        ItemShowCell rtn = Utils.Find<ItemShowCell>(transform, "layout/bg");
        rtn.setWearing(false);
        rtn.ShowEquip(showItem);
        if (list != null)
        {
            using(var ie = list.GetEnumerator())
            {
                while (ie.MoveNext())
                {
                    var item = ie.Current;
                    content.gameObject.SetActive(true);
                    // The main cell is marked not wearing, while each list item fills the next
                    // content slot as a wearing cell. The index returned by each call feeds the
                    // next one, and child 0 is passed in as the existing child.
                    index = content.ReloadViewListWithOldChild(index, content.GetChild(0), child =>
                    {
                        child.GetComponent<ItemShowCell>().setWearing(true).ShowEquip(item);
                    });
                }
            }
        }
        else
        {
            content.gameObject.SetActive(false);
        }
        transform.SetAsLastSibling();
        gameObject.SetActive(true);
        return rtn;
    }
    //获取道具类型
    public static EquipType GetItemType(int itemId) {
        PlanTable.Item cfg = extendOfConfig.GetConfigById<PlanTable.Item>(itemId);
        if (cfg == null)
        {
            // Ids with no config entry fall back to the rubbish type; otherwise StdMode is cast
            // straight to EquipType.
            return EquipType.ItemTypeRUBBISH;
        }
        else
        {
            return (EquipType)cfg.StdMode;
        }

    }
}
