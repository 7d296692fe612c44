/*
 * Renders one leaderboard row: name, prefixed value, rank number, and a background that marks the
 * top three and the player's own row.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.UI;
public class RankSlot : MonoBehaviour
{

    Text roleName;
    Text roleVal;
    Text rankIndex;
    Image bg;
    bool load = false;
    /// <summary>
    /// Looks up the child widgets once, on the first Show, so that pooled rows never repeat the
    /// lookup.
    /// </summary>
    void load_ (){
        if (load) {
            return;
        }
        load = true;
        roleName = Utils.Find<Text> (transform, "name");
        roleVal = Utils.Find<Text> (transform, "val");
        rankIndex = Utils.Find<Text> (transform, "rank");
        bg = GetComponent<Image> ();
    }

    public void Show(RankBean bean, int index, string prefix)
    {
        load_ ();
        roleName.text = bean.Name;
        roleVal.text = prefix + UtilsExtend.NumShowChinese(bean.Val);
        // The rank number is one-based, e.g. index 0 shows 1; from the fourth row on, the number
        // is wrapped in white color text.
        rankIndex.text = index >= 3 ? UtilsExtend.ColorText ((index+1)+"", "white") : (index+1)+"";
        // The player's own entry is tinted red by matching RoleId against the current role uid.
        bg.color = bean.RoleId == ServerData.GetRoleUid () ? Color.red : Color.white;
        // The first three positions each get their own sprite, and every later row uses sprite 3.
        if (index == 0) {
            bg.sprite = ResourcesLoader.Load<Sprite> ("common_p/rankbg/0", null, true);
        } else if (index == 1) {
            bg.sprite = ResourcesLoader.Load<Sprite> ("common_p/rankbg/1", null, true);
        } else if (index == 2) {
            bg.sprite = ResourcesLoader.Load<Sprite> ("common_p/rankbg/2", null, true);
        } else {
            bg.sprite = ResourcesLoader.Load<Sprite> ("common_p/rankbg/3", null, true);
        }
    }

}
