/*
 * Drives the equipment collection screen. Start groups Collect configs by JobClass, wires four job
 * toggles and a tips popup, and builds the first list; the toggles and level-up events rebuild the
 * list for the selected job. The list is an EndlessScroll whose rows show each config with its
 * entry from ServerData.ResEquipCollectionInfo.CollectionInfo, and a row can open a popup listing
 * six reward tiers. FlashPage refreshes the point total and summed attributes from the same server
 * data. itemList caches owned item ids while the screen is enabled.
 */
using System;
using System.Collections.Generic;
using LogicSer;
using Mopsicus.InfiniteScroll;
using PlanTable;
using UnityEngine;
using UnityEngine.UI;

public class EquipCollection : MonoBehaviour
{
    Transform content;

    Transform attributeContent;
    Transform tipsPage;

    Transform tipsAttributeContent;
    /// <summary>
    /// Static map from JobClass to its Collect configs, rebuilt in Start; LoadList reads the list
    /// for jobType from it.
    /// </summary>
    static Dictionary<int, List<Collect>> tpCollectionMap = new Dictionary<int, List<Collect>>();


    EndlessScroll scroll;
    Text equipCollectionPoint;
    /// <summary>
    /// Static set of item ids found in the package, filled on enable and cleared on disable.
    /// </summary>
    public static Dictionary<int, bool> itemList = new Dictionary<int, bool>(); 
    void Awake()
    {
        // Static handle to the latest instance, set before Start runs.
        instance = this;
    }
    public static EquipCollection instance;

    void Start()
    {
        List<Collect> list = ConfigManager.GetConfigList<Collect>();
        // Cleared first because the map is static and would otherwise keep an earlier instance's
        // entries, doubling each job's list.
        tpCollectionMap.Clear();
        for (int i = 0; i < list.Count; i++)
        {
            var cnf = list[i];
            if (tpCollectionMap.ContainsKey(cnf.JobClass))
            {
                tpCollectionMap[cnf.JobClass].Add(cnf);
            }
            else
            {
                var tmp = new List<Collect>();
                tmp.Add(cnf);
                tpCollectionMap[cnf.JobClass] = tmp;
            }
        }

        equipCollectionPoint = Utils.Find<Text>(transform,"top/battleCnt/Text");
        content = transform.Find("list/view/con");
        scroll = Utils.Find<EndlessScroll>(transform, "list");
        attributeContent = transform.Find("top/Attribute/Viewport/Content");
        // The first load uses the static jobType, which is 1 unless a toggle changed it earlier.
        LoadList();
        EventManager.Add(EventManager.EType.LevelUp, (() =>
        {
            LoadList();
        }));
        tipsPage = transform.Find("tips");
        tipsPage.Find("bg").Btn(() =>
        {
            tipsPage.gameObject.SetActive(false);
        }, true);
        tipsAttributeContent = tipsPage.Find("page/Attribute");
        Transform btnGroup = transform.Find("btnGroup");
        var cnt = 0;
        cnt = btnGroup.ReloadViewListWithOldChild(cnt, child =>
        {
            Utils.Find<Text>(child, "Text").text = "战士图鉴装备";
            Toggle toggle = child.GetComponent<Toggle>();
            // Listeners are removed before one is added, so a reused child does not stack
            // handlers.
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(((val) =>
            {
                // The jobType check skips a reload when the selected job is already shown.
                if (val && jobType != 1)
                {
                    jobType = 1;
                    LoadList();
                }
            }));
        });
        cnt = btnGroup.ReloadViewListWithOldChild(cnt, child =>
        {
            Utils.Find<Text>(child, "Text").text = "法师图鉴装备";
            Toggle toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(((val) =>
            {
                if (val && jobType != 2)
                {
                    jobType = 2;
                    LoadList();
                }
            }));
        });
        cnt = btnGroup.ReloadViewListWithOldChild(cnt, child =>
        {
            Utils.Find<Text>(child, "Text").text = "道士图鉴装备";
            Toggle toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(((val) =>
            {
                if (val && jobType != 3)
                {
                    jobType = 3;
                    LoadList();
                }
            }));
        });
        cnt = btnGroup.ReloadViewListWithOldChild(cnt, child =>
        {
            Utils.Find<Text>(child, "Text").text = "通用图鉴装备";
            Toggle toggle = child.GetComponent<Toggle>();
            toggle.onValueChanged.RemoveAllListeners();
            toggle.onValueChanged.AddListener(((val) =>
            {
                if (val && jobType != 4)
                {
                    jobType = 4;
                    LoadList();
                }
            }));
        });
        // Turning on the first toggle selects job 1, and its handler reloads only if jobType held
        // another value.
        btnGroup.GetChild(0).GetComponent<Toggle>().isOn = true;
        FlashPage();
    }

    private void OnEnable()
    {
        // Filled only when empty. The callback returns true for every item and marks each ItemId
        // as present.
        if (itemList.Count == 0)
        {
            ServerData.AllPackageItem(item =>
            {
                itemList[item.ItemId] = true;
                return true;
            });
        }
    }

    private void OnDisable()
    {
        itemList.Clear();
    }


    public void FlashPage()
    {
        equipCollectionPoint.text = $"图鉴积分:{ServerData.ResEquipCollectionInfo.Point}";
        extendItemShowCell.PutAttributeInContentView(ServerData.ResEquipCollectionInfo.TotalAttribute,attributeContent, attributeContent.GetChild(0));
    }

    /// <summary>
    /// Static, so the selected job survives the page being recreated.
    /// </summary>
    static int jobType = 1;
    void LoadList()
    {
        // Requires configs for jobType: a job class with no Collect entry has no key, and the
        // indexer throws.
        List<Collect> tmpList = tpCollectionMap[jobType];
        if (tmpList.Count == 0)
        {
            content.CloseAllChild();
            return;
        }

        int count = tmpList.Count;
        // Every row is a fixed 180 units tall.
        scroll.OnHeight = (_ => 180);
        scroll.OnFill = ((offset, slot) =>
        {
            // Offsets wrap with modulo, so rows repeat past the end: with 5 configs, offset 7
            // shows config 2.
            int x = offset % tmpList.Count;
            var cnf = tmpList[x];
            slot.GetComponent<EquipCollectionSlot>().Show(cnf, ServerData.ResEquipCollectionInfo.CollectionInfo.GetValue(cnf.Id),
                (thisCnf =>
            {
                // The popup fills its rows in order from index 0, one per reward field from
                // Reward0 to Reward5. Each row is tinted with Extend.StarColor of the same index
                // and carries that tier's label.
                tipsPage.gameObject.SetActive(true);
                var cell = 0;
                cell = tipsAttributeContent.ReloadViewListWithOldChild(cell, child =>
                {
                    LogicSer.Attribute attribute = new LogicSer.Attribute();
                    attribute.Add(thisCnf.Reward0);
                    Text text = child.GetComponent<Text>();
                    text.text = "全白:" + extendItemShowCell.GetAttributeText(attribute, "\t");
                    text.color = Extend.StarColor(0);
                });
                cell = tipsAttributeContent.ReloadViewListWithOldChild(cell, child =>
                {
                    LogicSer.Attribute attribute = new LogicSer.Attribute();
                    attribute.Add(thisCnf.Reward1);
                    Text text = child.GetComponent<Text>();
                    text.text = "全绿:" + extendItemShowCell.GetAttributeText(attribute, "\t");
                    text.color = Extend.StarColor(1);
                });
                cell = tipsAttributeContent.ReloadViewListWithOldChild(cell, child =>
                {
                    LogicSer.Attribute attribute = new LogicSer.Attribute();
                    attribute.Add(thisCnf.Reward2);
                    Text text = child.GetComponent<Text>();
                    text.text = "全蓝:" + extendItemShowCell.GetAttributeText(attribute, "\t");
                    text.color = Extend.StarColor(2);
                });
                cell = tipsAttributeContent.ReloadViewListWithOldChild(cell, child =>
                {
                    LogicSer.Attribute attribute = new LogicSer.Attribute();
                    attribute.Add(thisCnf.Reward3);
                    Text text = child.GetComponent<Text>();
                    text.text = "全紫:" + extendItemShowCell.GetAttributeText(attribute, "\t");
                    text.color = Extend.StarColor(3);
                });
                cell = tipsAttributeContent.ReloadViewListWithOldChild(cell, child =>
                {
                    LogicSer.Attribute attribute = new LogicSer.Attribute();
                    attribute.Add(thisCnf.Reward4);
                    Text text = child.GetComponent<Text>();
                    text.text = "全红:" + extendItemShowCell.GetAttributeText(attribute, "\t");
                    text.color = Extend.StarColor(4);
                });
                cell = tipsAttributeContent.ReloadViewListWithOldChild(cell, child =>
                {
                    LogicSer.Attribute attribute = new LogicSer.Attribute();
                    attribute.Add(thisCnf.Reward5);
                    Text text = child.GetComponent<Text>();
                    text.text = "全橙:" + extendItemShowCell.GetAttributeText(attribute, "\t");
                    text.color = Extend.StarColor(5);
                });
            }));
        });
        scroll.OnPull = (dr =>
        {
            // Each pull adds two rows to the count, which, together with the modulo in OnFill,
            // lets the list keep growing.
            count += 2;
            scroll.ApplyDataTo(count, 2, dr);
        });
        // count starts at the number of configs for the job.
        scroll.InitData(count);
    }
}
