/*
 * Builds the town screen for the force held in the static townCnf. On enable, it names the page
 * and fills the button list with eight entries; only the second entry opens a sub-page, and the
 * others show a fly-out tip. The sub-page is a child of townFunctionPage/contentView activated by
 * OpenForceFunction. The back button hides the function page and runs CloseAllChild on
 * contentView. While the screen is active, a mail-state event makes ServerData recheck unclaimed
 * mail.
 */
using DG.Tweening;
using LogicSer;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class TownPage : MonoBehaviour
{
    /// <summary>
    /// Must be set before the page is enabled; while it is null, OnEnable leaves the page
    /// untouched.
    /// </summary>
    public static ForceInfo townCnf;
    Transform btnContentList;
    Transform pageList;
    public static TownPage instance;
    GameObject lastPage;
    void Awake()
    {
        instance = this;
        // Registered once in Awake; the active check ignores the event while the screen is hidden.
        EventManager.Add(EventManager.EType.Mail_StateChanged, () =>
        {
            if (!gameObject.activeInHierarchy) return;
            ServerData.HaveNotTakeMail();
        });

        Transform page = transform.Find("page");
        btnContentList = page.Find("mapBtnList/Viewport/Content");
        pageList = transform.Find("townFunctionPage/contentView");
        Transform functionPage = transform.Find("townFunctionPage");
        // Closing also runs CloseAllChild on contentView, so earlier sub-pages are closed before
        // the next OpenForceFunction opens one.
        transform.Find("townFunctionPage/back").Btn(() =>
        {
            functionPage.gameObject.SetActive(false);

            pageList.CloseAllChild();
        }, true);
    }

    void OpenForceFunction(string path)
    {
        // path names a child of contentView, and both the container and that child are activated.
        Transform page = transform.Find("townFunctionPage");
        page.gameObject.SetActive(true);
        page.Find("contentView/" + path).gameObject.SetActive(true);
    }

    public void OnEnable()
    {
        if (townCnf == null) return;
        Utils.Find<Text>(transform.Find("page"), "Name").text = townCnf.Name;
        // cnt carries the row index through each call, so the eight entries fill consecutive
        // children in this order.
        var cnt = 0;
        cnt = btnContentList.ReloadViewListWithOldChild(cnt, child =>
        {
            Utils.Find<Text>(child, "Name").text = "贡献商人";
            Utils.Find<Image>(child, "Icon").sprite =
                ResourcesLoader.LoadAtlasSprite("common_p/townIcon", "11");
            // This entry and the others like it show a tip instead of opening a page.
            child.Btn(() => { ExtentOfTips.Fly("暂未开放"); }, true);
        });
        cnt = btnContentList.ReloadViewListWithOldChild(cnt, child =>
        {
            Utils.Find<Text>(child, "Name").text = "势力排行";
            Utils.Find<Image>(child, "Icon").sprite =
                ResourcesLoader.LoadAtlasSprite("common_p/townIcon", "4");
            // This is the only entry that opens a page: it shows the forceLook sub-page.
            child.Btn(() => { OpenForceFunction("forceLook"); }, true);
        });
        cnt = btnContentList.ReloadViewListWithOldChild(cnt, child =>
        {
            Utils.Find<Text>(child, "Name").text = "专属副本";
            Utils.Find<Image>(child, "Icon").sprite =
                ResourcesLoader.LoadAtlasSprite("common_p/townIcon", "5");
            child.Btn(() => { ExtentOfTips.Fly("暂未开放"); }, true);
        });
        cnt = btnContentList.ReloadViewListWithOldChild(cnt, child =>
        {
            Utils.Find<Text>(child, "Name").text = "地盘争夺";
            Utils.Find<Image>(child, "Icon").sprite =
                ResourcesLoader.LoadAtlasSprite("common_p/townIcon", "6");
            child.Btn(() => { ExtentOfTips.Fly("暂未开放"); }, true);
        });
        cnt = btnContentList.ReloadViewListWithOldChild(cnt, child =>
        {
            Utils.Find<Text>(child, "Name").text = "势力科技";
            Utils.Find<Image>(child, "Icon").sprite =
                ResourcesLoader.LoadAtlasSprite("common_p/townIcon", "12");
            child.Btn(() => { ExtentOfTips.Fly("暂未开放"); }, true);
        });
        cnt = btnContentList.ReloadViewListWithOldChild(cnt, child =>
        {
            Utils.Find<Text>(child, "Name").text = "贡献回收";
            Utils.Find<Image>(child, "Icon").sprite =
                ResourcesLoader.LoadAtlasSprite("common_p/townIcon", "7");
            child.Btn(() => { ExtentOfTips.Fly("暂未开放"); }, true);
        });

        cnt = btnContentList.ReloadViewListWithOldChild(cnt, child =>
        {
            Utils.Find<Text>(child, "Name").text = "材料捐献";
            Utils.Find<Image>(child, "Icon").sprite =
                ResourcesLoader.LoadAtlasSprite("common_p/townIcon", "1");
            child.Btn(() => { ExtentOfTips.Fly("暂未开放"); }, true);
        });
        cnt = btnContentList.ReloadViewListWithOldChild(cnt, child =>
        {
            Utils.Find<Text>(child, "Name").text = "开黑小队";
            Utils.Find<Image>(child, "Icon").sprite =
                ResourcesLoader.LoadAtlasSprite("common_p/townIcon", "2");
            child.Btn(() => { ExtentOfTips.Fly("暂未开放"); }, true);
        });
    }
}
