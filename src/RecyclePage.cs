// RecyclePage  主要用于展示玩家的回收页签信息
// 依赖：Utils、Extend、UtilsExtend、UIManager、ServerData、LogicService、ExtentOfTips、EventManager、ResourcesLoader、PlanTable、LogicSer
using UnityEngine.UI;  // Unity 官方提供的UI组件命名空间
using UnityEngine;  // Unity 官方核心命名空间
using System.Collections.Generic;  // 集合类型（列表、字典）支持
using System;  // System 命名空间下的类型（Action 等）
using PlanTable;  // 配置表命名空间
using LogicSer;   // 逻辑服务层命名空间
using System.Linq;
using Item = LogicSer.Item;

/// <summary>
///  <para>摘要  主要用于展示玩家的回收页签信息</para>
///  <para>作用  处理回收比例的刷新、奖励显示和回收操作</para>
///  <para>用法  作为 Unity 组件挂载到回收页面的父对象，监听用户操作并调用服务器接口</para>
/// </summary>
public class RecyclePage: MonoBehaviour {
    // <para>用来存储页签UI上显示出售物品的Layout，</para>
    Transform  sellPage;
    // recycleCnfMap 是回收配置表的分组数据; key:回收类型分组, value:以 BestType 为键的回收配置;
    Dictionary<int, Dictionary<int, Retrieve>> recycleCnfMap;

    // <para>作用：Unity生命周期，初始化所有字段与事件监听</para>
    // <para> ==&gt;逻辑：
    // [1] 拿到回收配置表，按照分组类型构建成二维字典 recycleCnfMap
    // [2] 定义一个1秒刷新回收倒计时的任务
    // [3] 订阅回收比例变更事件</para>
    private void Awake() {
        // The six star-tier rows that OnEnable builds are placed into this container one after
        // another, and each row holds a Title, a RewardContent and a btn.
        sellPage = transform.Find("itemSellPage");
        // 构建回收种类 2 维字典，第一个key是配置中的回收类型
        recycleCnfMap = new Dictionary<int, Dictionary<int, Retrieve>>();
        // Retrieve rows are grouped by TypeGroup and then by BestType. Dictionary.Add throws an
        // ArgumentException if two rows share a BestType within the same TypeGroup.
        foreach (var cnf in ConfigManager.GetConfigList<Retrieve>())
        {
            if (recycleCnfMap.ContainsKey(cnf.TypeGroup)){
                recycleCnfMap[cnf.TypeGroup].Add(cnf.BestType, cnf);
            }else{
                // The first row seen for a TypeGroup creates that group's inner dictionary. Later
                // rows of the same group take the ContainsKey branch above.
                var dic = new Dictionary<int, Retrieve>();
                recycleCnfMap[cnf.TypeGroup] = dic;
                dic.Add(cnf.BestType, cnf);
            }
        }
        // The Time text is looked up once here and captured by the repeating task below, so the
        // task does no Find call on each tick.
        Text rateTimeText = Utils.Find<Text>(transform, "extraPage/btn/Time");
        // 每1秒执行刷新一次
        UIManager.NewRoundTask(1000, _ =>
        {
            // Role data is read again on every tick, so values the button callbacks in RecycleRate
            // write into the package show up within a second.
            Package pack = ServerData.GetRoleData().Package;
            // Remaining seconds are OneHourSec minus the time elapsed since the last rate change.
            // For example, with a window of 3600 and a change made 600 s ago, 3000 remains.
            // Nothing clamps the result, so it goes negative once the window has passed.
            var nextRefreshTimeSec = UtilsExtend.OneHourSec - (UtilsExtend.CurTimeOfSeconds() - pack.LastRecycleChangeTimeSec);
            rateTimeText.text = "剩余系统重置 " + UtilsExtend.GetDay(nextRefreshTimeSec);
        }); 

        // 回收比例变更时，若页面处于显示状态则重新刷新
        EventManager.Add("回收比例变更", new Action(()=> { if(gameObject.activeInHierarchy) OnEnable(); }));
    }


    /// <summary>
    ///  <para>摘要  刷新UI展示回收比例信息</para>
    ///  <para>作用  根据本地角色数据展示回收比例与重置倒计时，并绑定刷新与广告延长按钮</para>
    ///  <para>用法  由OnEnable或按钮回调调用</para>
    ///  <para>返回  无返回值，直接修改UI</para>
    /// </summary>
    private void RecycleRate() {
        // The button callbacks below capture this package object and write the new rate and change
        // time into it.
        var packData = ServerData.GetRoleData().Package;

        // 展示回收比例信息与倒计时
        var extraPage   = transform.Find("extraPage");
        var btn         = extraPage.Find("btn");        // 常规刷新
        var rateTimeText= Utils.Find<Text>(btn, "Time");  // timer倒计时信息
        // RecycleRate is a percentage. FlashRewardContent reads the same field and divides by 100
        // when it computes the reward amounts.
        Utils.Find<Text>(extraPage, "ChangeInfo").text =  $"当前回收比例: {packData.RecycleRate}%";
        // 求解下一次刷新
        var secNow = UtilsExtend.CurTimeOfSeconds();
        // This is the same countdown formula as the one-second task in Awake, computed here so the
        // text is correct right away instead of after the first tick.
        var nextRefreshTimeSec = UtilsExtend.OneHourSec - (secNow - packData.LastRecycleChangeTimeSec);
        rateTimeText.text = "剩余系统重置 " + UtilsExtend.GetDay(nextRefreshTimeSec);
        Extend.Btn(btn, () =>
        {
            // The reset request is sent with no request setup. On the response, the new rate is
            // stored and the change time is set to the local clock, which restarts the countdown,
            // and then the panel is redrawn. Only the rate panel is redrawn; the reward amounts in
            // the sell rows change when OnEnable runs again.
            LogicService.GetInstance().net.SendAndListen<ReqGameRecycleReset, ResGameRecycleReset>(MsgId.GameRecycleReset,
            res =>
            {
                packData.RecycleRate = res.RateNow;
                packData.LastRecycleChangeTimeSec = UtilsExtend.CurTimeOfSeconds();
                // 刷新回收比例后重新展示
                RecycleRate();
            });
        }, true);

        // The steps run in this order: a local check of the remaining video count, a confirmation
        // dialog, ad playback, the server request, and then the local updates.
        Extend.Btn(extraPage.Find("adBtn"), () =>   // 观看视频刷新
        {
            var utils = UIManager.GetInstance();
            var role = ServerData.GetRoleData();
            // When the count is zero or less, the player gets a tip and nothing further runs, so
            // no ad is shown and no request is sent.
            if (role.VideoTimes.RecycleRateVideoTimes <= 0)
            {
                ExtentOfTips.Fly("次数不足");
                return;
            }
            ExtentOfTips.Confirm($"即将播放广告,剩余{role.VideoTimes.RecycleRateVideoTimes}次",
                () => 
                {
                    // GetAd gets a success callback that sends the extension request and an error
                    // callback that shows the error text in an alert.
                    utils.GetAd(() =>
                    {
                        LogicService.GetInstance().net.SendAndListen<ReqGameRecycleAdInCreaseTime, ResGameRecycleAdInCreaseTime>(MsgId.GameRecycleAdInCreaseTime, res =>
                        {
                            // The video count is decremented only after the server answers. Moving
                            // LastRecycleChangeTimeSec forward by OneHourSec adds one full window
                            // to the countdown. For example, with a window of 3600 and 3000 s
                            // left, the countdown becomes 6600.
                            role.VideoTimes.RecycleRateVideoTimes--;
                            packData.LastRecycleChangeTimeSec += UtilsExtend.OneHourSec;
                            ExtentOfTips.Fly("延长成功");
                            RecycleRate();
                        });
                    }, err =>
                    {
                        ExtentOfTips.Alert(err);
                    });
                }, null);
        }, true);
       
    }

    // 每次展开回收页面都加载
    private void OnEnable() {
        // The rate panel is drawn first. The reward amounts computed below read the package's
        // current RecycleRate.
        RecycleRate();

        // realIndex is passed through the six ReloadViewListWithOldChild calls, so each tier row
        // takes the next child slot of sellPage in order, from star 0 to star 5.
        int realIndex = 0;
        var role = ServerData.GetRoleData();
        // 从角色包裹中过滤出可用于回收的装备
        var tmpRankEquipMap = new Dictionary<int, List<Item>>();
        // Equipment is collected and grouped by Star, leaving out the jewel and recover-rock item
        // types. A star value outside 0 to 5 is collected but no row below displays it.
        ServerData.AllPackageItem(item =>
        {
            if(Extend.IsEquip(item) && item.ItemType != LogicSer.EquipType.ItemTypeJEWEL && item.ItemType != EquipType.ItemTypeRecoverRock) {
                if (tmpRankEquipMap.ContainsKey(item.Star))
                {
                    tmpRankEquipMap[item.Star].Add(item);
                }else {
                    tmpRankEquipMap[item.Star] = new List<Item>(){item};
                }
            }
            return true;
        });

        // This row is star tier 0. The code treats a tier with no items as a null list, so the
        // count shows 0 and no rewards are drawn. The button closure captures this same list, so
        // it sells exactly the items that were counted when the row was built.
        realIndex = UtilsExtend.ReloadViewListWithOldChild(sellPage, realIndex,
            child =>
            {
                var list = UtilsExtend.GetValue<int, List<Item>>(tmpRankEquipMap, 0);
                var title = Utils.Find<Text>(child, "Title");
                title.text = $"普通装备:  {((list == null) ? 0: list.Count)}";
                title.color = Extend.StarColor(0);
                Transform RewardContent = child.Find("RewardContent");
                // RewardContent is reset before it is refilled, so a tier whose list is now null
                // shows no rewards from an earlier build.
                UtilsExtend.CloseAllChild(RewardContent);
                if (list != null)
                {
                    FlashRewardContent(list, RewardContent);
                }

                Transform btn = child.Find("btn");
                Extend.Btn(btn, () =>
                {
                    // A click on an empty tier does nothing. After a successful sell, OnEnable
                    // rebuilds every row from the updated package data.
                    if (list == null || list.Count == 0) return;
                    LogicService.GetInstance().net.SendAndListen<ReqUsedItem, ResUsedItem>(MsgId.UsedItem,
                    req =>
                    {
                        req.List = list;
                        req.UseType = UseType.Sell;
                    }, res =>
                    {
                        OnEnable();
                    });
                });
            });
        // Tier 1 follows the same steps as tier 0 and also sells without asking for confirmation.
        realIndex = UtilsExtend.ReloadViewListWithOldChild(sellPage, realIndex,
            child =>
            {
                var list = UtilsExtend.GetValue<int, List<Item>>(tmpRankEquipMap, 1);
                var title = Utils.Find<Text>(child, "Title");
                title.text = $"精品装备:  {((list == null) ? 0 : list.Count)}";
                title.color = Extend.StarColor(1);
                Transform RewardContent = child.Find("RewardContent");
                UtilsExtend.CloseAllChild(RewardContent);
                if (list != null)
                {
                    FlashRewardContent(list, RewardContent);
                }

                Transform btn = child.Find("btn");
                Extend.Btn(btn, () =>
                {
                    if (list == null || list.Count == 0) return;
                    LogicService.GetInstance().net.SendAndListen<ReqUsedItem, ResUsedItem>(MsgId.UsedItem,
                    req =>
                    {
                        req.List = list;
                        req.UseType = UseType.Sell;
                    }, res =>
                    {
                        OnEnable();
                    });
                });
            });

        // Tier 2 is the last tier that sells immediately on click.
        realIndex = UtilsExtend.ReloadViewListWithOldChild(sellPage, realIndex,
            child =>
            {
                var list = UtilsExtend.GetValue<int, List<Item>>(tmpRankEquipMap, 2);
                var title = Utils.Find<Text>(child, "Title");
                title.text = $"稀有装备:  {((list == null) ? 0 : list.Count)}";
                title.color = Extend.StarColor(2);
                Transform RewardContent = child.Find("RewardContent");
                UtilsExtend.CloseAllChild(RewardContent);
                if (list != null)
                {
                    FlashRewardContent(list, RewardContent);
                }

                Transform btn = child.Find("btn");
                Extend.Btn(btn, () =>
                {
                    if (list == null || list.Count == 0) return;
                    LogicService.GetInstance().net.SendAndListen<ReqUsedItem, ResUsedItem>(MsgId.UsedItem,
                    req =>
                    {
                        req.List = list;
                        req.UseType = UseType.Sell;
                    }, res =>
                    {
                        OnEnable();
                    });
                });
            });

        // Tier 3 follows the same steps, but its button asks for confirmation before it sends the
        // sell request.
        realIndex = UtilsExtend.ReloadViewListWithOldChild(sellPage, realIndex,
            child =>
            {
                var list = UtilsExtend.GetValue<int, List<Item>>(tmpRankEquipMap, 3);
                var title = Utils.Find<Text>(child, "Title");
                title.text = $"极品装备:  {((list == null) ? 0 : list.Count)}";
                title.color = Extend.StarColor(3);
                Transform RewardContent = child.Find("RewardContent");
                UtilsExtend.CloseAllChild(RewardContent);
                if (list != null)
                {
                    FlashRewardContent(list, RewardContent);
                }

                Transform btn = child.Find("btn");
                Extend.Btn(btn, () =>
                {
                    if (list == null || list.Count == 0) return;
                    // Only tiers 3, 4 and 5 show this confirmation dialog. Tiers 0 to 2 send the
                    // UsedItem request as soon as the button is clicked.
                    ExtentOfTips.Confirm("是否确定回收?", () =>
                    {
                        LogicService.GetInstance().net.SendAndListen<ReqUsedItem, ResUsedItem>(MsgId.UsedItem,
                        req =>
                        {
                            req.List = list;
                            req.UseType = UseType.Sell;
                        }, res =>
                        {
                            OnEnable();
                        });
                    });
                });
            });

        // Tier 4 has the same steps as tier 3, including the confirmation.
        realIndex = UtilsExtend.ReloadViewListWithOldChild(sellPage, realIndex,
            child =>
            {
                var list  = UtilsExtend.GetValue<int, List<Item>>(tmpRankEquipMap, 4);
                var title = Utils.Find<Text>(child, "Title");
                title.text = $"罕见装备:  {((list == null) ? 0 : list.Count)}";
                title.color = Extend.StarColor(4);
                Transform RewardContent = child.Find("RewardContent");
                UtilsExtend.CloseAllChild(RewardContent);
                if (list != null)
                {
                    FlashRewardContent(list, RewardContent);
                }

                Transform btn = child.Find("btn");
                Extend.Btn(btn, () =>
                {
                    if (list == null || list.Count == 0) return;
                    ExtentOfTips.Confirm("是否确定回收?", () =>
                    {
                        LogicService.GetInstance().net.SendAndListen<ReqUsedItem, ResUsedItem>(MsgId.UsedItem,
                        req =>
                        {
                            req.List = list;
                            req.UseType = UseType.Sell;
                        }, res =>
                        {
                            OnEnable();
                        });
                    });
                });
            });

        // Tier 5 is the last row. After this call, realIndex equals the number of rows this method
        // placed.
        realIndex = UtilsExtend.ReloadViewListWithOldChild(sellPage, realIndex,
            child =>
            {
                var list = UtilsExtend.GetValue<int, List<Item>>(tmpRankEquipMap, 5);
                var title = Utils.Find<Text>(child, "Title");
                title.text = $"传奇装备:  {((list == null) ? 0 : list.Count)}";
                title.color = Extend.StarColor(5);
                Transform RewardContent = child.Find("RewardContent");
                UtilsExtend.CloseAllChild(RewardContent);
                if (list != null)
                {
                    FlashRewardContent(list, RewardContent);
                }

                Transform btn = child.Find("btn");
                Extend.Btn(btn, () =>
                {
                    if (list == null || list.Count == 0) return;
                    ExtentOfTips.Confirm("是否确定回收?", () =>
                    {
                        LogicService.GetInstance().net.SendAndListen<ReqUsedItem, ResUsedItem>(MsgId.UsedItem,
                        req =>
                        {
                            req.List = list;
                            req.UseType = UseType.Sell;
                        }, res =>
                        {
                            OnEnable();
                        });
                    });
                });
            });
        
    }

    /// <summary>
    /// Sums the four price fields of every item in the list, then looks up the per-currency rates
    /// for the list's star in recycle group 1. It draws one reward entry for each currency whose
    /// total and rate are both non-zero.
    /// </summary>
    private void FlashRewardContent(List<Item> list, Transform rewardContent)
    {
        int gold = 0;
        int contribute = 0;
        int sPoint = 0;
        int diamond = 0;
        // Only TypeGroup 1 is used here. The indexer throws a KeyNotFoundException if the table
        // has no rows for that group.
        var eMap = recycleCnfMap[1];
        var star = 0;
        Utils.Each(list, item =>  // 遍历更新待回收装备的信息，包括星级和金钱
        {
            var cnf = item.ItemId.GetConfigById<PlanTable.Item>();
            gold            += cnf.Price1;
            contribute      += cnf.Price2;
            sPoint          += cnf.Price3;
            diamond         += cnf.Price4;
            // star is overwritten on every item, so the last item decides which config is used.
            // Callers pass a list that holds a single star value, so any item would give the same
            // result.
            star             = item.Star;
            return true;
        });
        Retrieve rCnf;
        // The star found above is the BestType key for the lookup inside group 1.
        rCnf    = UtilsExtend.GetValue<int, Retrieve>(eMap, star);
        var goldRate    = 0;
        var contributeRate    = 0;
        var superRate   = 0;
        var diamondRate = 0;
        // Each ItemValue entry has the form "type#rate". Types 1 to 4 set the gold, contribute,
        // strength-point and diamond rates, and any other type is ignored. A currency with no
        // entry keeps rate 0, so its reward entry is not drawn.
        foreach (var r in rCnf.ItemValue) {
            var arr = r.Split('#');
            switch(arr[0]){

                case "1":
                    goldRate        = int.Parse(arr[1]);
                    break;
                case "2":
                    contributeRate  = int.Parse(arr[1]);
                    break;
                case "3":
                    superRate       = int.Parse(arr[1]);
                    break;
                case "4":
                    diamondRate     = int.Parse(arr[1]);
                    break;

            }
        }
    
        // A fresh realIndex makes the reward entries fill RewardContent's slots from the first
        // one, in the order gold, contribute, strength point, diamond, skipping any currency that
        // is not drawn.
        int realIndex = 0;
        var packData  = ServerData.GetRoleData().Package;
        // Displayed amount = total × rate × RecycleRate / 100, using integer division. For
        // example, gold 250, goldRate 2 and RecycleRate 80 give 250×2×80/100 = 400. Values such as
        // 33×1×50/100 truncate to 16.
        if(gold * goldRate > 0) {
            realIndex = UtilsExtend.ReloadViewListWithOldChild(rewardContent, realIndex,
            goldChild =>
            {
                Utils.Find<Image>(goldChild, "icon").sprite = ResourcesLoader.Load<Sprite>("etc_p/gold");
                Utils.Find<Text>(goldChild, "val").text = (gold * goldRate * packData.RecycleRate / 100).ToString();
            });
        }

        // The contribute reward uses the same formula and the same non-zero test as gold.
        if(contribute * contributeRate  > 0) {
            realIndex = UtilsExtend.ReloadViewListWithOldChild(rewardContent, realIndex,
            goldChild =>
            {
                Utils.Find<Image>(goldChild, "icon").sprite = ResourcesLoader.Load<Sprite>("etc_p/comtribute");
                Utils.Find<Text>(goldChild, "val").text = (contribute * contributeRate * packData.RecycleRate / 100).ToString();
            });
        }   

        // The Price3 total goes with type 3 of ItemValue, and the entry uses the strengthPoint
        // icon.
        if(sPoint * superRate > 0) {
            realIndex = UtilsExtend.ReloadViewListWithOldChild(rewardContent, realIndex,
            goldChild =>
            {
                Utils.Find<Image>(goldChild, "icon").sprite = ResourcesLoader.Load<Sprite>("etc_p/strengthPoint");
                Utils.Find<Text>(goldChild, "val").text = (sPoint * superRate * packData.RecycleRate / 100).ToString();
            });
        }

        // Diamond is the last possible entry. It is drawn after whichever of the three earlier
        // entries passed their test.
        if(diamond * diamondRate > 0) {
            realIndex = UtilsExtend.ReloadViewListWithOldChild(rewardContent, realIndex,
            goldChild => 
            {
                Utils.Find<Image>(goldChild, "icon").sprite = ResourcesLoader.Load<Sprite>("etc_p/diamond");
                Utils.Find<Text>(goldChild, "val").text = (diamond * diamondRate * packData.RecycleRate / 100).ToString();
            });
        }
        

    } 

    

}
