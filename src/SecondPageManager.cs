/*
 * Shows secondary pages over a shared background mask. Start stores the static instance, fills
 * pathMap with a prefab name for each PageType, finds bgMask and pageContent, and hides itself. On
 * first use, OpenInSecondPage loads "second/" + path under pageContent and caches the result in
 * contentMap. It then brings the manager and the page to the front and wires the mask click. The
 * PageType extensions go through the static instance, so the manager's Start must have run first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SecondPageManager : MonoBehaviour
{
    public enum PageType
    {
        CountPage,
        ShopPage,
        StoragePage,
        EquipSlotPage,
        RunePage,
        FashionPage,
        EquipRefinePage,
        EquipUnlock,
        UnlockSlotPage
    }

    private Transform bgMask;
    private Transform pageContent;

    /// <summary>
    /// Null until Start runs, so opening a page earlier fails.
    /// </summary>
    private static SecondPageManager Instance;

    private static Dictionary<PageType, string> pathMap;

    private static Dictionary<PageType, Transform> contentMap;


    void Start()
    {
        Instance = this;
        // Start builds a new map, so AddSeconPage works only after Start; before that pathMap is
        // null.
        pathMap = new Dictionary<PageType, string>()
        {
            {PageType.CountPage, "countPage"},
            {PageType.StoragePage, "storagePage"},
            {PageType.ShopPage, "shopSystem"},
            {PageType.EquipSlotPage, "equipSlotPage"},
            {PageType.EquipRefinePage, "equipRefine"},
            {PageType.RunePage, "diamondPage"},
            {PageType.FashionPage, "fashionPage"},
            {PageType.EquipUnlock, "equipLook"},
            {PageType.UnlockSlotPage, "unlockSlotPage"},
        };
        contentMap = new Dictionary<PageType, Transform>();
        bgMask = transform.Find("bgMask");
        pageContent = transform.Find("pageContent");
        gameObject.SetActive(false);
    }

    public static SecondPageManager GetInstance()
    {
        return Instance;
    }

    public static void AddSeconPage(PageType tp, string path)
    {
        // The indexer replaces an existing path for the type, so the next first-time load uses the
        // new prefab. A page already cached keeps its old instance.
        pathMap[tp] = path;
    }

    public Transform OpenInSecondPage(PageType tp, bool maskClose = true)
    {
        var obj = contentMap.GetValue(tp);
        if (obj == null)
        {
            var path = pathMap.GetValue(tp);
            // A type with no path opens nothing and returns null. The generic overload then
            // returns default.
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            obj = Instantiate(ResourcesLoader.LoadPrefab("second/" + path), pageContent);
            contentMap.Add(tp, obj);
        }

        // Moving the manager last draws it above its sibling UI.
        transform.SetAsLastSibling();
        gameObject.SetActive(true);
        if (maskClose)
        {
            // With maskClose, a mask click calls CloseAllChild on pageContent and hides the whole
            // manager.
            bgMask.Btn(() =>
            {
                pageContent.CloseAllChild();
                gameObject.SetActive(false);
            },true);
        }
        else
        {
            bgMask.ButtonUnset();
        }
        
        var page = obj;
        // Pages opened earlier stay active beneath this one, so pages stack and the newest is
        // drawn on top.
        page.transform.SetAsLastSibling();
        page.gameObject.SetActive(true);
        return page;
    }

    public T OpenInSecondPage<T>(PageType tp, bool maskClose = true) where T : MonoBehaviour
    {
        var page = OpenInSecondPage(tp, maskClose);
        if (page == null)
        {
            return default(T);
        }

        // Returns null if the page has no component of type T.
        return page.GetComponent<T>();
    }

    public void CloseSecondPage(PageType tp)
    {
        var page = contentMap.GetValue(tp);
        if (page == null)
        {
            return;
        }
        // Hides this page and the whole manager, so any other active pages also disappear from
        // view.
        page.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }
}

public static class extendOfSecondPage {
    public static T OpenSecondPage<T>(this SecondPageManager.PageType tp) where T : MonoBehaviour
    {
        // The shortcuts always pass maskClose as true, so a mask click closes the pages.
        return SecondPageManager.GetInstance().OpenInSecondPage<T> (tp,true);
    }
    public static Transform OpenSecondPage(this SecondPageManager.PageType tp)
    {
        return SecondPageManager.GetInstance().OpenInSecondPage(tp,true);
    }

    public static void CloseSecondPage(this SecondPageManager.PageType tp)
    {
        SecondPageManager.GetInstance().CloseSecondPage(tp);
    }
}
