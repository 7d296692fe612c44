/*
 * Central UI hub backed by a single instance. Awake builds the root prefab, adds the two ad
 * components and the TaskHelper, and sets DOTween options. EnterGame logs in, then either opens
 * role creation or runs loadAllPage. That coroutine sends the server data requests, counted
 * through loadingCnt and completeCnt, builds the main pages, registers them in the static uiList
 * and wires them to the bottom toggles. When the counts meet, completLoading enters the game and
 * hides the loading page. Static helpers open, close and look up pages by UIType, and
 * CheckUnlockSystem gates features on role level against SystemUnlock config.
 */
using DG.Tweening;
using LogicSer;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 所有ui 打开和关闭 都放在这儿
/// </summary>
public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Values double as SystemUnlock config ids. Hero is 1 and the unnumbered members count up from
    /// it, so StonePut is 2 and Force is 3, while Achievement is fixed at 999.
    /// </summary>
    public enum SystemType
    {
        Hero = 1,
        StonePut,
        Force,
        EquipStrength,
        EquipWash,
        Chat,
        EquipRecycle,
        PublicArea,
        AutoEatDrug,
        AutoRecycle,
        MonsterAttackTown,
        GrowTask,
        SingUpReward,
        Task,
        EquipCollection,
        AreaDiscvory,
        TiGuanSystem,
        ShenMiBox,
        UnknowTown,
        DigMineWood,
        PKSystem,
        WoLongSystem,
        JinZhuCiFu,
        Trade,
        XuanShang,
        JiuCengYaoTa,
        GongXianShop,
        ForceRank,
        ForceInstance,
        DiPanZhengDuo,   //地盘争夺
        ForceTech,      //势力科技
        CaiLiaoGongXian,    //材料工匠
        KaiHeiTroop,    //开黑部队
        EquipRankUp,
        Achievement = 999
    }

    private PlanTable.SystemUnlock GetSystemUnlockCnf(SystemType tp)
    {
        return extendOfConfig.GetConfigById<PlanTable.SystemUnlock>((int)tp);
    }

    /// <summary>
    /// Call counter for GetAd; whether it is even or odd decides which ad component serves the next
    /// request.
    /// </summary>
    private int times = 0;
    private ChuanShanJiaAd chuanJia;
    private VideoAd youliangHui;

    /// <summary>
    /// Keys of uiList. A type has to be registered through SetUI before OpenPanel, ClosePanel or
    /// GetUI can find it.
    /// </summary>
    public enum UIType
    {
        GamePlay,
        Login,
        BattlePage,
        HeroPage,
        RolePackage,
        RolePage,
        GameShop,
        ChatPage,
        MailPage,
        MapPage,
        ForcePage,
        OptionPage,
        GM,
        Rank,
        TopUI,
        SecondPage,
    }

    /// <summary>
    /// 页面状态表
    /// </summary>
    private static Dictionary<UIType, GameObject> uiList = new Dictionary<UIType, GameObject>();

    /// <summary>
    /// Alternates ad sources. Calls made with an even count (the first, third and so on) go to
    /// chuanJia's reward ad, and odd ones to youliangHui's full-screen video. Success and error
    /// callbacks are both queued through TaskHelper.NewTask instead of being invoked inside the ad
    /// callback.
    /// </summary>
    public void GetAd(Action complete, Action<string> error)
    {
        if (times % 2 == 0)
        {
            chuanJia.LoadRewardAd(() =>
            {
                TaskHelper.NewTask(() =>
                {
                    complete?.Invoke();
                });
            }, (err) =>
             {
                 TaskHelper.NewTask(() =>
                 {
                     error?.Invoke(err);
                 });
             });
        }
        else
        {
            youliangHui.LoadFullScreenVideoAd(null, () =>
            {
                TaskHelper.NewTask(() =>
                {
                    complete?.Invoke();
                });
            }, (err) =>
            {
                TaskHelper.NewTask(() =>
                {
                    error?.Invoke(err);
                });
            });
        }
        // Incremented once the request is started, whatever its outcome, so the next call switches
        // source even if this one fails.
        times++;
    }

    /// <summary>
    /// Set in Awake and returned by GetInstance. Each Awake also overwrites the static root and
    /// taskHelper.
    /// </summary>
    static UIManager instance;
    public GameObject loadingPage;
    public static GameObject root;
    public static TaskHelper taskHelper;

    /// <summary>
    /// Sets up what other code reaches through fields: the instance, the root layout, the loading
    /// page, the page group and the bottom button group. Screen sleep is turned off, OptionPage
    /// data is loaded before the root prefab is built, and DOTween gets capacity for 500 tweeners
    /// and 500 sequences with safe mode off.
    /// </summary>
    void Awake()
    {
        chuanJia = gameObject.AddComponent<ChuanShanJiaAd>();
        youliangHui = gameObject.AddComponent<VideoAd>();
        instance = this;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        OptionPage.InitAllData();
        root = Instantiate(ResourcesLoader.LoadPrefab("root").gameObject, transform);
        loadingPage = root.transform.Find("loading").gameObject;
        uiGroup = root.transform.Find("uiGroup");
        btnGroup = root.transform.Find("stateUI/bottomUI");
        DOTween.useSafeMode = false;
        DOTween.debugMode = false;
        DOTween.SetTweensCapacity(500, 500);
        TaskHelper.escapeAction = () =>
        {
            ServerData.QuitGame();
        };
        taskHelper = gameObject.AddComponent<TaskHelper>();
    }

    void Start()
    {
        // SecondPage ships inside the root prefab, so it is registered directly, without SetUI's
        // on/off pass; the login prefab is then added under this object.
        var go = root.transform.Find("SecondPage").gameObject;
        go.gameObject.SetActive(true);
        SetUI(go, UIType.SecondPage, false);

        Instantiate(ResourcesLoader.LoadPrefab("login/login"), transform); //登入界面
    }

    public Transform uiGroup;
    public Transform btnGroup;
    public Transform chatFloatBtn;
    public Toggle battleToggleBtn;

    /// <summary>
    /// Counts of started and finished loading steps behind the progress bar; both go back to zero
    /// once they meet.
    /// </summary>
    int loadingCnt = 0;
    int completeCnt = 0;

    void PlusPlusLoadingCnt()
    {
        loadingCnt++;
    }

    /// <summary>
    /// Called once per finished step. The bar target is completeCnt / (loadingCnt + 5). With six
    /// steps, three done gives 3/11 ≈ 0.27 and all six give 6/11 ≈ 0.55, so this formula alone
    /// never fills the bar. DOKill stops the running fill tween before the new 0.2 s tween starts
    /// from the current value.
    /// </summary>
    void CompleteOneLoading()
    {
        completeCnt++;
        var bar = loadingPage.transform.Find("bar/val").GetComponent<Image>();
        bar.DOKill();
        bar.DOFillAmount((float)completeCnt / (loadingCnt + 5), 0.2f);
        // When finished catches up with started, completLoading runs once and is cleared, so a
        // later step cannot trigger it again.
        if (loadingCnt <= completeCnt)
        {
            completLoading?.Invoke();
            completLoading = null;
            completeCnt = 0;
            loadingCnt = 0;
        }
    }

    private Action completLoading;

    /// <summary>
    /// Starts loadAllPage directly, skipping the login that EnterGame performs.
    /// </summary>
    public void StartLoadingPage()
    {
        StartCoroutine(loadAllPage());
    }

    public void EnterGame()
    {
        loadingPage.SetActive(true);
        loadingPage.transform.SetAsLastSibling();

        LogicService.GetInstance().LoginToSer(res =>
        {
            // A new account gets the role creation prefab and no data load here. An existing
            // account stores its role info, loads data and pages, and starts the chat service.
            if (res.IsNewHuman)
            {
                Instantiate(ResourcesLoader.LoadPrefab("createRole/createRole"), transform).gameObject.SetActive(true);
            }
            else
            {
                ServerData.SetRoleData(res.Info);
                StartCoroutine(loadAllPage());
                ChatService.GetInstance().StartServer();
            }
        });
    }

    /// <summary>
    /// Set when the one-time page setup in loadAllPage runs; later runs stop after the data
    /// requests.
    /// </summary>
    private bool lastLoad;

    private IEnumerator loadAllPage()
    {
        loadingPage.SetActive(true);
        loadingPage.transform.SetAsLastSibling();
        loadingPage.transform.Find("bar/val").GetComponent<Image>().fillAmount = 0;

        LogicService logic = LogicService.GetInstance();
        var net = logic.net;

        // Each request raises loadingCnt before it is sent and calls CompleteOneLoading from its
        // response.
        PlusPlusLoadingCnt();
        logic.net.SendAndListen<LogicSer.ReqGetStorageData, LogicSer.ResGetStorageData>(MsgId.GetStorageData, (LogicSer.ResGetStorageData res) =>
        {
            ServerData.SetStorageData(res);
            CompleteOneLoading();
        });

        PlusPlusLoadingCnt();
        net.SendAndListen<ReqEquipCollectionInfo, ResEquipCollectionInfo>(MsgId.EquipCollectionInfo, (ResEquipCollectionInfo res) =>
         {
             ServerData.ResEquipCollectionInfo = res;
             CompleteOneLoading();
         });

        PlusPlusLoadingCnt();
        net.SendAndListen<ReqMailList, ResMailList>(MsgId.MailList, (ResMailList res) =>
        {
            var box = ServerData.mailBox;
            box.Clear();
            box.AddRange(res.MailList);
            CompleteOneLoading();
        });

        PlusPlusLoadingCnt();
        net.SendAndListen<ReqShopData, ResShopData>(MsgId.ShopData, (ResShopData res) =>
        {
            ServerData.shopDataDaily = res.Daily;
            ServerData.shopDataForever = res.Forever;
            CompleteOneLoading();
        });

        PlusPlusLoadingCnt();
        net.SendAndListen<ReqGameCommonData, ResGameCommonData>(MsgId.GameCommonData, (ResGameCommonData res) =>
        {
            ServerData.commonData = res;
            CompleteOneLoading();
        });

        // Force data is requested only when the role's ForceId is not the default, so this section
        // counts five or six steps.
        if (ServerData.GetRoleData().ForceId != default)
        {
            PlusPlusLoadingCnt();
            net.SendAndListen<ReqForceSelfForceData, ResForceSelfForceData>(MsgId.ForceSelfForceData, (ResForceSelfForceData res) =>
            {
                ServerData.forceJobBean = res.ForceJobBeanList;
                CompleteOneLoading();
            });
        }

        // Assigned after the requests are sent. When the game is entered, the current battle map
        // config is looked up from ServerData.CurMap.
        completLoading = () =>
        {
            logic.EnterGame(() =>
            {
                BattleInstance.GetInstance().curMapCnf = extendOfConfig.GetConfigById<PlanTable.Instance>(ServerData.CurMap());
            });
            loadingPage.SetActive(false);
        };

        // On repeat loads the coroutine ends here, so the red packet handler and the pages are
        // created only once and the count covers only the data responses.
        if (lastLoad)
        {
            yield break;
        }

        // Red packets with a Count of 10 or less are claimed automatically with a floating notice.
        // Larger ones spawn a card in hongbaopool that claims the packet on click, lists any items
        // received and then destroys itself.
        net.RegistFunc(MsgId.HongBaoNotify, (HongBaoNotify n) =>
         {
             var pool = root.transform.Find("hongbaopool");
             var redPage = ResourcesLoader.LoadPrefab("redCard");
             if (n.Count <= 10)
             {
                 net.SendAndListen(MsgId.TakeRedProfit, (ReqTakeRedProfit req) =>
                  {
                      req.Uid = n.Uid;
                  }, (ResTakeRedProfit res) =>
                  {
                      ExtentOfTips.Fly("自动领取小额红包  " + n.SendRoleName, Color.yellow);
                  });
                 return;
             }

             var newRed = Instantiate(redPage, pool);
             newRed.localPosition = Vector2.zero;
             Utils.Find<Text>(newRed, "info/Viewport/Content/info").text = string.Format("{0}的{1}个红包\n大佬说:{2}", n.SendRoleName, n.Count, n.Msg);
             Extend.Btn(newRed, () =>
              {
                  net.SendAndListen(MsgId.TakeRedProfit, (ReqTakeRedProfit req) =>
                   {
                       req.Uid = n.Uid;
                   }, (ResTakeRedProfit res) =>
                   {
                       if (res.List.Count > 0)
                       {
                           TipsManager.GetInstance().ItemShowWindows(res.List, "领取红包获得下列物品");
                       }
                       Destroy(newRed.gameObject);

                   }, true);
              });
         }); //红包弹幕飘过

        lastLoad = true;

        // No completion is counted for this step in the itemShow callback; the CompleteOneLoading
        // at the end of the coroutine balances it, so loading cannot finish before every page
        // below has been requested.
        PlusPlusLoadingCnt();
        ResourcesLoader.LoadPrefab("item/itemShow", ui =>
         {
             Instantiate(ui, GetInstance().transform);
         });

        // Each yield return null puts the next page load in a later frame.
        yield return null;

        btnGroup = root.transform.Find("stateUI/bottomUI");
        // The battle page is registered without the on/off pass. Turning its toggle off moves it
        // off screen and mutes battle instead of deactivating it, so the page stays active while
        // other tabs show.
        ResourcesLoader.LoadPrefab("battle/BattlePage", ui =>
        {
            var obj = Instantiate(ui, uiGroup);
            SetUI(obj, UIType.BattlePage, false);

            Toggle btn = Utils.Find<Toggle>(btnGroup, "battleBtn");
            var bp = obj.GetComponent<BattlePage>();
            bp.InitBtn();

            // New chat marks the battle tab with a red dot only while that tab is not selected.
            EventManager.Add(EventManager.EType.NewChat, () =>
             {
                 if (!btn.isOn)
                 {
                     btn.transform.SetOnRedDot();
                 }
             });

            battleToggleBtn = btn;
            btn.onValueChanged.AddListener(on =>
            {
                if (on)
                {
                    btn.transform.SetRedDotOff();
                    chatFloatBtn?.SetRedDotOff();

                    Center(obj.transform);
                    obj.SetActive(true);
                    BattleInstance.GetInstance().mute = false;
                }
                else
                {
                    BattleInstance.GetInstance().mute = true;
                    OutSide(obj.transform);
                }
            });
        }, true);

        yield return null;
        ResourcesLoader.LoadPrefab("forcePage/forcePage", ui =>
        {
            SetUI(Instantiate(ui, uiGroup), UIType.ForcePage);

            Toggle btn = Utils.Find<Toggle>(btnGroup, "forceBtn");
            // The force tab is shown locked and selecting it only shows a floating notice.
            btn.transform.SetOnLock();

            btn.onValueChanged.AddListener(on =>
            {
                if (on)
                {
                    ExtentOfTips.Fly("敬请期待");
                }
            });
        });

        yield return null;
        ResourcesLoader.LoadPrefab("role/RolePage", ui =>
       {
           SetUI(Instantiate(ui, uiGroup), UIType.RolePage);

           Toggle btn = Utils.Find<Toggle>(btnGroup, "roleBtn");

           // Role, function and option tabs open and close their registered page as their toggle
           // changes.
           btn.onValueChanged.AddListener(on =>
           {
               if (on)
               {
                   OpenPanel(UIType.RolePage);
               }
               else
               {
                   ClosePanel(UIType.RolePage);
               }
           });
       });

        yield return null;
        ResourcesLoader.LoadPrefab("gamePlay/GamePlay", ui =>
        {
            SetUI(Instantiate(ui, uiGroup), UIType.GamePlay);

            Toggle btn = Utils.Find<Toggle>(btnGroup, "funcBtn");

            btn.onValueChanged.AddListener(on =>
            {
                if (on)
                {
                    OpenPanel(UIType.GamePlay);
                }
                else
                {
                    ClosePanel(UIType.GamePlay);
                }
            });

        });

        yield return null;
        ResourcesLoader.LoadPrefab("option/GameSetting", ui =>
        {
            SetUI(Instantiate(ui, uiGroup), UIType.OptionPage);

            Toggle btn = Utils.Find<Toggle>(btnGroup, "optionBtn");

            btn.onValueChanged.AddListener(on =>
            {
                if (on)
                {
                    OpenPanel(UIType.OptionPage);
                }
                else
                {
                    ClosePanel(UIType.OptionPage);
                }
            });

        });

        yield return null;

        // Final step: claims the offline reward, then completes the step counted before itemShow.
        LogicService.GetInstance().TakeOfflineReward();
        CompleteOneLoading();
    }


    ///////////////系统解锁////////////////////  
    public Func<bool> CheckUnlockSystem(Transform node, SystemType tp, bool lockDisable = false)
    {
        // Compares role Level with the config's OpenCross. Below it, the node is locked (and
        // hidden when lockDisable is set), and a LevelUp listener unlocks and reshows it once the
        // level is reached. The returned function is a click guard: while locked it shows the
        // required level and returns false; otherwise it clears the lock and returns true.
        var unlockCnf = GetSystemUnlockCnf(tp);
        var role = ServerData.GetRoleData();
        if(role.Level < unlockCnf.OpenCross)
        {
            node.SetOnLock();
            if (lockDisable)
            {
                node.gameObject.SetActive(false);
            }
            // Captured flag so the unlock alert shows only on the first qualifying LevelUp. With
            // OpenCross 10, going from level 9 to 10 alerts, and later level-ups only clear the
            // lock again.
            bool locked = true;
            EventManager.Add(EventManager.EType.LevelUp, () =>
            {
                if (ServerData.RoleLevel() >= unlockCnf.OpenCross)
                {
                    node.SetLockOff();
                    if(node.gameObject.activeSelf == false)
                    {
                        node.gameObject.SetActive(true);
                    }
                    if(locked)
                    {
                        //解锁提示
                        ExtentOfTips.Alert(unlockCnf.Name + "已解锁\n" + unlockCnf.Content);
                    }
                    locked = false;
                }
            });
        }
        else
        {
            node.SetLockOff();
        }
        return () =>
        {
            if(ServerData.RoleLevel() < unlockCnf.OpenCross)
            {
                ExtentOfTips.Fly(string.Format("等级{0}解锁{1}", unlockCnf.OpenCross, unlockCnf.Name));
                return false;
            }
            node.SetLockOff();
            return true;
        };
    }

    public static UIManager GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// Registers or replaces the page for the type. With fade, the object is switched on and
    /// straight back off, so its components get their first Awake and OnEnable calls while the page
    /// stays hidden.
    /// </summary>
    public static void SetUI(GameObject obj, UIType type_, bool fade = true)
    {
        uiList[type_] = obj;
        if (fade)
        {
            obj.SetActive(true);
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// 打开页面
    /// </summary>
    /// <param name="type_">界面名</param>
    public static void OpenPanel(UIType type_)
    {
        // Activates the page only if it is not already active in the hierarchy; an unregistered
        // type logs an error and does nothing.
        uiList.TryGetValue(type_, out var obj);
        if (obj != null)
        {
            if (!obj.activeInHierarchy)
            {
                obj.SetActive(true);
            }
        }
        else
        {
            Debug.LogError("ui not found ");
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    /// <param name="ui">界面名</param>
    public static void ClosePanel(UIType ui)
    {
        uiList.TryGetValue(ui, out var obj);
        if (obj != null)
        {
            obj.SetActive(false);
        }
        else
        {
            Debug.LogError("ui not found ");
        }
    }

    /// <summary>
    /// 将对象移出窗口之外
    /// </summary>
    /// <param name="obj"></param>
    public static void OutSide(Transform obj)
    {
        // Moves the object two screen widths and heights away in local units, keeping it active
        // but out of view; Center puts it back at the parent's origin.
        obj.localPosition = new Vector3(Screen.width * 2, Screen.height * 2, 0);
    }

    public static void Center(Transform obj)
    {
        obj.localPosition = Vector3.zero;
    }

    public static T GetUI<T>(UIType tp)
        where T : UnityEngine.Object
    {
        // Returns null for an unregistered type and when the object has no T component.
        uiList.TryGetValue(tp, out var obj);
        if (obj != null)
        {
            return obj.GetComponent<T>();
        }
        return null;
    }

    public static GameObject GetUI(UIType tp)
    {
        uiList.TryGetValue(tp, out var obj);
        return obj;
    }

    /// <summary>
    /// Static pass-throughs to TaskHelper. TipsNode converts its seconds to milliseconds before
    /// calling NewTask.
    /// </summary>
    public static TaskHelper.GameTaskCell NewTask(float waitMills, Action call)
    {
        return TaskHelper.NewTask(waitMills, call);
    }

    public static TaskHelper.GameTaskCell NewRoundTask(float gap, Action<TaskHelper.GameTaskCell> call)
    {
        return TaskHelper.NewRoundTask(gap, call);
    }
}
