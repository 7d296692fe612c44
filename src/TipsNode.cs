/*
 * A reusable popup node that shows a timed mask, a delayed loading spinner, alerts, yes/no
 * confirms, a text input prompt, and item lists that are either selectable or view-only. Every
 * public entry point first runs initAllNodeState, which looks up the child objects again, cancels
 * any pending timers and resets visibility; then it turns on only the buttons that popup needs and
 * attaches their handlers. Every close goes through CloseTips, which hides the node and hands it
 * back to the TipsManager set by SetManager. Timed closes and the delayed spinner are GameTaskCell
 * timers created through UIManager.NewTask and kept in the two task fields.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using LogicSer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class TipsNode : MonoBehaviour
{
    /// <summary>
    /// Root of the popup layout; InitAll finds every other node field by a path under it.
    /// </summary>
    private GameObject windows;
    private GameObject yesBtn;
    private GameObject noBtn;
    private GameObject confirmBtn;
    private GameObject pageNode;
    private Text msgLine;
    private InputField inputField;
    private GameObject itemWin;
    private GameObject loadingNode;
    private GameObject msgWin;
    private GameObject blackMask;
    private Transform itemLayOut;
    private TipsManager manager;
    private Transform bgMask;
    /// <summary>
    /// Pending timers. initAllNodeState and EndMask both cancel them, so a new popup never receives
    /// the previous popup's delayed spinner or auto-close.
    /// </summary>
    private TaskHelper.GameTaskCell openLoadingTask;
    private TaskHelper.GameTaskCell CloseTipsTask;

    /// <summary>
    /// Needs to be called before any popup closes, because CloseTips returns the node through
    /// manager.
    /// </summary>
    public void SetManager(TipsManager manager)
    {
        this.manager = manager;
    }

    /// <summary>
    /// Looks up all child references by path again on every show and leaves the node inactive;
    /// initAllNodeState activates it again right after.
    /// </summary>
    void InitAll()
    {
        windows = transform.Find("window").gameObject;
        bgMask = windows.transform.Find("bg");
        msgWin = Utils.Find(windows, "msgWin").gameObject;
        msgLine = Utils.Find(windows, "msgWin/port/Content/msg").GetComponent<Text>();
        yesBtn = Utils.Find(windows, "yesBtn").gameObject;
        noBtn = Utils.Find(windows, "noBtn").gameObject;
        confirmBtn = Utils.Find(windows, "confirmBtn").gameObject;
        transform.gameObject.SetActive(false);

        itemWin = Utils.Find(windows, "itemList").gameObject;
        itemLayOut = itemWin.transform.Find("view/con");

        inputField = Utils.Find<InputField>(windows, "input");

        loadingNode = Utils.Find(windows, "loading").gameObject;
        pageNode = Utils.Find(windows, "page").gameObject;
        blackMask = Utils.Find(windows, "bg").gameObject;
    }

    /// <summary>
    /// Shared reset that every public popup method runs first. It restores the default visibility,
    /// cancels both timers and puts the node last among its siblings so it draws above them.
    /// </summary>
    void initAllNodeState()
    {
        InitAll();
        // bgMask is cleared here because Alert and ItemShowWindows may attach a mask click that
        // should not carry over to the next popup.
        Utils.ButtonUnset(bgMask);
        transform.SetAsLastSibling();
        openLoadingTask?.Cancel();
        openLoadingTask = null;
        CloseTipsTask?.Cancel();
        CloseTipsTask = null;
        blackMask.SetActive(true);
        msgWin.SetActive(true);
        gameObject.SetActive(true);
        pageNode.SetActive(true);
        // The window starts hidden; each popup type turns it on along with the buttons it needs.
        windows.SetActive(false);
        itemWin.SetActive(false);
        inputField.gameObject.SetActive(false);
        loadingNode.SetActive(false);
    }

    /// <summary>
    /// Every popup exits only through here: the node is hidden and given back to the manager for
    /// reuse.
    /// </summary>
    void CloseTips()
    {
        gameObject.SetActive(false);
        manager.ReturnNode(this);
    }

    /// <summary>
    /// Runs 500 ms into Loading, so a load that ends sooner never shows the spinner or the mask.
    /// </summary>
    void openLoading()
    {
        loadingNode.SetActive(true);
        blackMask.SetActive(true);
        msgLine.gameObject.SetActive(true);
    }

    /// <summary>
    /// endTime is in seconds. The default of 2 becomes a 2000 ms auto-close. The window stays
    /// hidden, so only the active node itself is shown.
    /// </summary>
    public void Mask(float endTime = 2)
    {
        // Unity's overloaded == makes a destroyed component compare equal to null, so calls on a
        // destroyed node return early.
        if (null == this)
        {
            return;
        }
        initAllNodeState();
        CloseTipsTask = UIManager.NewTask((long)(endTime * 1000), CloseTips);
    }

    public void EndMask()
    {
        if (null == this)
        {
            return;
        }
        openLoadingTask?.Cancel();
        openLoadingTask = null;
        CloseTipsTask?.Cancel();
        CloseTipsTask = null;
        // Once the timers are cancelled, a node that has already closed returns here and is not
        // handed back to the manager twice.
        if (!gameObject.activeSelf)
        {
            return;
        }
        CloseTips();
    }

    /// <summary>
    /// The window opens bare, with no message, buttons or mask. The spinner appears at 500 ms, and
    /// the popup closes itself after endTime seconds (5000 ms by default) unless EndMask comes
    /// first.
    /// </summary>
    public void Loading(string tips = "loading", float endTime = 5)
    {
        if (null == this)
        {
            return;
        }
        initAllNodeState();
        msgWin.SetActive(false);
        windows.SetActive(true);
        yesBtn.SetActive(false);
        noBtn.SetActive(false);
        confirmBtn.SetActive(false);
        blackMask.SetActive(false);
        Utils.Find<Text>(loadingNode, "msg").text = tips;
        openLoadingTask = UIManager.NewTask(500, openLoading);
        pageNode.SetActive(false);
        CloseTipsTask = UIManager.NewTask((long)(endTime * 1000), CloseTips);
    }

    /// <summary>
    /// One-button notice. With maskClose set, a click on the background acts like the confirm
    /// button. In both paths the popup closes before call runs.
    /// </summary>
    public void Alert(string notice, Action call = null, bool maskClose = false)
    {
        if (null == this)
        {
            return;
        }
        initAllNodeState();
        windows.SetActive(true);
        yesBtn.SetActive(false);
        noBtn.SetActive(false);
        confirmBtn.SetActive(true);

        msgLine.text = notice;
        Extend.ButtonEvent(confirmBtn, () =>
        {
            CloseTips();
            call?.Invoke();
        });
        if (maskClose)
        {
            Extend.Btn(bgMask, () =>
            {
                CloseTips();
                Utils.ButtonUnset(bgMask);
                call?.Invoke();
            });
        }
    }

    /// <summary>
    /// Yes runs confirm and no runs cancel; both close the popup first.
    /// </summary>
    public void Confirm(string notice, Action confirm = null, Action cancel = null)
    {
        if (null == this)
        {
            return;
        }
        initAllNodeState();
        windows.SetActive(true);
        yesBtn.SetActive(true);
        noBtn.SetActive(true);
        confirmBtn.SetActive(false);

        msgLine.text = notice;
        Extend.ButtonEvent(yesBtn, () =>
        {
            CloseTips();
            confirm?.Invoke();
        });

        Extend.ButtonEvent(noBtn, () =>
        {
            CloseTips();
            cancel?.Invoke();
        });
    }

    /// <summary>
    /// If confirm returns false the prompt stays open with its text kept, which lets the caller
    /// reject input. A null confirm just closes. The bool returned by cancel is ignored.
    /// </summary>
    public void InputWindows(string notice, string inputDefault = "请输入....", Func<string, bool> confirm = null, Func<string, bool> cancel = null)
    {
        if (null == this)
        {
            return;
        }
        initAllNodeState();
        windows.SetActive(true);
        yesBtn.SetActive(true);
        noBtn.SetActive(true);
        confirmBtn.SetActive(false);
        inputField.gameObject.SetActive(true);
        inputField.placeholder.GetComponent<Text>().text = inputDefault;
        inputField.text = "";

        msgLine.text = notice;
        Extend.ButtonEvent(yesBtn, () =>
        {
            if (confirm == null)
            {
                CloseTips();
                return;
            }
            if (confirm(inputField.text))
            {
                CloseTips();
                inputField.text = "";
            }
        });

        Extend.ButtonEvent(noBtn, () =>
        {
            CloseTips();
            cancel?.Invoke(inputField.text);
        });
    }

    /// <summary>
    /// Selectable item picker. A click on a slot records that item. Yes refuses with a floating
    /// notice until something is picked, then closes and passes the item to itemSlotFunc.
    /// </summary>
    public void ItemShowFunctionWin(List<Item> items, string line, Action<Item> itemSlotFunc, Action cancelCall = null)
    {
        if (null == this)
        {
            return;
        }
        initAllNodeState();
        windows.SetActive(true);
        itemWin.SetActive(true);
        itemLayOut.CloseAllChild();
        msgLine.text = line;
        yesBtn.SetActive(true);
        noBtn.SetActive(true);
        confirmBtn.SetActive(false);
        // Shared by the slot click handlers and the yes handler; it holds the most recently
        // clicked item.
        Item selectItem = null;
        Extend.ButtonEvent(yesBtn, () =>
        {
            if (selectItem == null)
            {
                ExtentOfTips.Fly("请先选择物品");
                return;
            }
            CloseTips();
            itemSlotFunc?.Invoke(selectItem);
        });
        Extend.ButtonEvent(noBtn, () =>
        {
            CloseTips();
            cancelCall?.Invoke();
        });

        // With no items the window still opens with working buttons, just with an empty list.
        if (items.Count() == 0)
        {
            return;
        }

        {
            int index = 0;
            ItemSlot lastSlot = null;
            foreach (var item in items)
            {
                // Only items whose ChangeType has the default value get a slot. The index returned
                // by each call is passed to the next one, so slots follow list order.
                if (item.ChangeType == default)
                {
                    index = itemLayOut.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), (child) =>
                    {
                        ItemSlot slot = child.GetComponent<ItemSlot>();
                        slot.Show(item);
                        Extend.Btn(child, () =>
                        {
                            selectItem = item;
                            // Unchecks the slot picked before, so only one slot shows as checked
                            // at a time.
                            lastSlot?.SetCheck(false);
                            lastSlot = slot;
                            slot.SetCheck(true);
                        });
                        slot.SetSize(100, 100);
                    });
                }
            }
        }
    }

    /// <summary>
    /// View-only item list. A click on a slot opens that item's detail dialog.
    /// </summary>
    public void ItemShowWindows(List<Item> items, string line, Action afterCall = null, Action cancelCall = null)
    {
        if (null == this)
        {
            return;
        }
        initAllNodeState();
        windows.SetActive(true);
        itemWin.SetActive(true);
        itemLayOut.CloseAllChild();
        msgLine.text = line;

        if (items.Count() != 0)
        {
            // Slots are built by a coroutine so a long list is spread over several frames.
            StartCoroutine(loadList(itemLayOut, items));
        }

        // Without cancelCall only the single confirm button shows, and it and a background click
        // both run afterCall. With cancelCall, yes runs afterCall and no runs cancelCall.
        if (cancelCall == null)
        {
            yesBtn.SetActive(false);
            noBtn.SetActive(false);
            confirmBtn.SetActive(true);

            Extend.ButtonEvent(confirmBtn, () =>
            {
                CloseTips();
                afterCall?.Invoke();
            });

            Extend.Btn(bgMask, () =>
            {
                CloseTips();
                Utils.ButtonUnset(bgMask);
                afterCall?.Invoke();
            });
        }
        else
        {
            yesBtn.SetActive(true);
            noBtn.SetActive(true);
            confirmBtn.SetActive(false);
            Extend.ButtonEvent(yesBtn, () =>
            {
                CloseTips();
                afterCall?.Invoke();
            });
            Extend.ButtonEvent(noBtn, () =>
            {
                CloseTips();
                cancelCall?.Invoke();
            });
        }
    }

    IEnumerator loadList(Transform itemLayOut, List<Item> items)
    {
        int index = 0;
        foreach (var item in items)
        {
            // Entries marked ChangeType.Del get no slot.
            if (item.ChangeType != ChangeType.Del)
            {
                itemLayOut.ReloadViewListWithOldChild(index, ResourcesLoader.getItemSlotPrefab(), child =>
                {
                    child.GetComponent<ItemSlot>().Show(item).SetNameText(false);
                    Extend.Btn(child, () =>
                    {
                        extendItemShowCell.OpenDialog(item);
                    }); //查看详细物品信息

                    child.GetComponent<ItemSlot>().SetSize(85, 85);
                    // index advances only when this callback runs.
                    index++;
                });

                // Yields one frame after every third slot, when the callback ran before this
                // check. With seven items, that gives breaks after slots 3 and 6.
                if (index % 3 == 0)
                {
                    yield return 1;
                }
            }
        }
    }
}
