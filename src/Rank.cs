/*
 * Shows server leaderboards in a scroll list. Three tab buttons each send a rank request with type
 * 0 for level, 1 for combat power and 2 for kills. Each also registers the reply handler that
 * fills the list with the matching value prefix. On Start the level ranking is requested at once.
 */
using LogicSer;
using UnityEngine;

public class Rank : MonoBehaviour
{

    Transform content;

    private void Awake()
    {
        // Cached here because show fills this container on each reply.
        content = transform.Find("page/list/view/Content");
        transform.Find("page/close").Btn(() =>
        {
            gameObject.SetActive(false);
        }, true);
    }

    private void Start()
    {
        Transform labels = transform.Find("page").Find("btnGroup");
        // Only the level tab passes lv true, so only its values are divided before display.
        labels.Find("lvBtn").Btn (()=> {
            SocketTcp tcp = LogicService.GetInstance().net;
            tcp.SendDataToServer<ReqRanKList> (MsgId.RanKList, (req)=> {
                req.RankType = 0;
            }, false);
            tcp.RegistFunc<ResRanKList> (MsgId.RanKList, (res)=>{
                 show (res.RankList.ToArray(), "等级:", true);
            });
        }, true);
        labels.Find("atkBtn").Btn (()=> {
            SocketTcp tcp = LogicService.GetInstance().net;
            tcp.SendDataToServer<ReqRanKList> (MsgId.RanKList, (req)=> {
                req.RankType = 1;
            }, false);
            tcp.RegistFunc<ResRanKList> (MsgId.RanKList, (res)=>{
                show (res.RankList.ToArray(), "战斗力:");
            });
        }, true);
        labels.Find("goldBtn").Btn (()=> {
            SocketTcp tcp = LogicService.GetInstance().net;
            tcp.SendDataToServer<ReqRanKList> (MsgId.RanKList, (req)=> {
                req.RankType = 2;
            }, false);
            tcp.RegistFunc<ResRanKList> (MsgId.RanKList, (res)=>{
                show (res.RankList.ToArray(), "杀敌数:");
            });
        }, true);

        // The initial request matches the level tab, so the page opens on that ranking.
        SocketTcp net = LogicService.GetInstance().net;
        net.SendDataToServer<ReqRanKList> (MsgId.RanKList, (req)=> {
            req.RankType = 0;
        }, false);
        net.RegistFunc<ResRanKList> (MsgId.RanKList, (res)=>{
            show (res.RankList.ToArray(), "等级:", true);
        });
    }

    /// <summary>
    /// Hides all existing rows, then reuses or creates one row per entry, starting each index at
    /// the value the previous call returned.
    /// </summary>
    void show(RankBean[] list, string prefix, bool lv = false){ 
        UtilsExtend.CloseAllChild (content);
        int index = 0;
        for(int i = 0; i < list.Length; ++i){
            index = UtilsExtend.ReloadViewListWithOldChild (content, index, (child)=>{
                RankBean bean = list[i];
                if (lv) {
                    // For the level ranking each entry's Val is divided by 100 in the bean itself
                    // before it is shown.
                    bean.Val = bean.Val / 100;
                }
                // The zero-based position i is passed on; RankSlot turns it into the shown rank
                // number.
                child.GetComponent<RankSlot> ().Show (list[i], i, prefix);
                child.gameObject.SetActive (true);
            });
        }
    }
}
