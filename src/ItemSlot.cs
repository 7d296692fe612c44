/*
 * Renders one inventory cell (icon, count, name, rarity background and overlay marks) from a
 * server item record, an id and count, or an "id#count" string. Child components are looked up
 * once by get(), which resetState() runs at the start of every Show and ShowRect, so each display
 * starts from a blank state. The int and string Show overloads both end in Show(LogicSer.Item),
 * which keeps the item for the click handler bound by ClickOpenDialog. The colour, mark and
 * visibility setters return the slot for chaining and use the cached children, so they need a
 * prior Show or ShowRect call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ItemSlot : MonoBehaviour
{
    /// <summary>
    /// Atlas path shared by every slot for the rarity background sprites.
    /// </summary>
    private static string slotImgRoot = "common_p/itemImg";
    private Image bgImg;
    private Image itemImg;
    private Image effect;
    private SrcAnimator itemImgAnimation;
    private Text count;
    private Text itemName;
    /// <summary>
    /// Guard so get() looks up the children only once per component.
    /// </summary>
    private bool get_ = false; 
    private GameObject check;
    private GameObject takeMark;
    private GameObject unlockMark;
    private LogicSer.Item thisItem;

    private Color blackColor=UtilsExtend.HexToColor("505050FF");
   
    /// <summary>
    /// Looks up children by fixed names; transform.Find returns null for a missing "unlock",
    /// "check" or "takeMark" child, and the following .gameObject access then throws.
    /// </summary>
    void get()
    {
        if (get_)
        {
            return;
        }

        get_ = true;
        itemImg = Utils.Find<Image>(transform, "item");
        // The added animator starts disabled, so it does nothing until other code enables it.
        itemImgAnimation = itemImg.gameObject.AddComponent<SrcAnimator>();
        itemImgAnimation.enabled = false;
        effect = Utils.Find<Image>(transform, "effect");
        count = Utils.Find<Text>(transform, "count");
        unlockMark = transform.Find("unlock").gameObject;
        bgImg = Utils.Find<Image>(transform, "bg");
        check = transform.Find("check").gameObject;
        itemName = Utils.Find<Text>(transform, "name");
        takeMark = transform.Find("takeMark").gameObject;
        takeMark.SetActive(false);
    }

    /// <summary>
    /// Shows an empty frame: state reset, no count text and no icon.
    /// </summary>
    public ItemSlot ShowRect()
    {
        resetState();
        count.text = "";
        itemImg.gameObject.SetActive(false);
        return this;
    }

    /// <summary>
    /// Clears everything Show may have turned on, including thisItem, so a reused slot shows no
    /// leftovers and ignores clicks until a valid item is shown. It also reactivates the slot,
    /// undoing the hide left by a failed Show.
    /// </summary>
    private void resetState()
    {
        get();
        SetWhite();
        SetCheck(false);
        effect.gameObject.SetActive(false);
        gameObject.SetActive(true);
        unlockMark.SetActive(false);
        takeMark.SetActive(false);
        itemName.text = "";
        thisItem = null;
    }

    public ItemSlot Show(LogicSer.Item item)
    {
        resetState();
        // A count of zero or below is treated like a missing item, and the slot is hidden.
        if (item == null || item.Count <= 0)
        {
            gameObject.SetActive(false);
            Log.Error("item is null");
            return this;
        }

        if (item.ChangeType == LogicSer.ChangeType.Cover)
        {
            takeMark.SetActive(true);
        }

        var itemConfig = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
        // With no config row for the id, the icon and effect are hidden and thisItem stays null,
        // so the name stays empty and clicks are ignored.
        if (itemConfig == null)
        {
            itemImg.gameObject.SetActive(false);
            effect.gameObject.SetActive(false);
            return this;
        }

        // Equipment takes its rarity from the item's own Star, and other items take it from the
        // config's Stars. For example, equipment with Star 4 and no AttributeSuper gets the unlock
        // mark and the rank-4 background.
        if (item.IsEquip())
        {
            effect.gameObject.SetActive(true);
            effect.sprite = ResourcesLoader.Load<Sprite>(string.Format("etc_p/type/{0}", itemConfig.JobImg));
            
            itemName.color= item.Star.StarColor();
            if (item.Star >= 4 && item.AttributeSuper == null)
            {
                unlockMark.SetActive(true);
            }
        }
        else
        {
            itemName.color = itemConfig.Stars.StarColor();
        }

        thisItem = item;

        itemName.gameObject.SetActive(true);
        itemImg.gameObject.SetActive(true);
        itemName.text = itemConfig.Name;
        itemImg.sprite = ResourcesLoader.LoadItemImg(itemConfig.Id);
        itemImg.SetNativeSize();
        // For example, Count 1 shows no number, while Count 2 or more shows the NumShowChinese
        // text.
        count.text = item.Count > 1 ? item.Count.NumShowChinese() : "";
        bgImg.sprite = GetCellSlotBg(item.IsEquip() ? item.Star : itemConfig.Stars);
        return this;
    }

    /// <summary>
    /// 让道具点击时候打开tips栏
    /// </summary>
    /// <returns></returns>
    public ItemSlot ClickOpenDialog()
    {
        // The handler reads thisItem at click time, not at binding time, so one binding follows
        // every later Show call.
        Extend.Btn(transform, () =>
        {
            var item = thisItem;
            if (item == null)
            {
                return;
            }

            extendItemShowCell.OpenDialog(item);
        }, true);
        return this;
    }
    
    /// <summary>
    /// Builds a minimal item record; the default itemCnt of 1 shows no count label.
    /// </summary>
    public ItemSlot Show(int itemId, long itemCnt = 1)
    {
        return Show(new LogicSer.Item
        {
            ItemId = itemId,
            Count = itemCnt,
            ItemType  =ItemShow.GetItemType(itemId)
        });
    }

    public ItemSlot Show(string str)
    {
        // Expects "id#count", so "1001#5" gives Show(1001, 5); any other number of '#'-separated
        // parts hides the slot.
        var strs = str.Split('#');
        if (strs.Length != 2)
        {
            Log.Error("string is not correct");
            gameObject.SetActive(false);
            return this;
        }

        // An unparsable part becomes 0, and a count of 0 ends with Show hiding the slot.
        int.TryParse(strs[0], out int id);
        int.TryParse(strs[1], out int cnt);

        Show(id, cnt);
        return this;
    }

    public ItemSlot SetTakeMark(bool show)
    {
        takeMark.gameObject.SetActive(show);
        return this;
    }

    public ItemSlot SetNameText(bool show)
    {
        itemName.gameObject.SetActive(show);
        return this;
    }

    /// <summary>
    /// Maps ranks 0 to 5 to six atlas sprites; any other rank, negative ones included, gets the
    /// rank-0 sprite.
    /// </summary>
    private static Sprite GetCellSlotBg(int itemRank)
    {
        ResourcesLoader.LoadAtlasSprite(slotImgRoot, "bai");
        switch (itemRank)
        {
            case 0:
                return ResourcesLoader.LoadAtlasSprite(slotImgRoot, "1普通");
            case 1:
                return ResourcesLoader.LoadAtlasSprite(slotImgRoot, "2优秀");
            case 2:
                return ResourcesLoader.LoadAtlasSprite(slotImgRoot, "3精良");
            case 3:
                return ResourcesLoader.LoadAtlasSprite(slotImgRoot, "4稀有");
            case 4:
                return ResourcesLoader.LoadAtlasSprite(slotImgRoot, "5极品");
            case 5:
                return ResourcesLoader.LoadAtlasSprite(slotImgRoot, "6传奇");
            default:
                return ResourcesLoader.LoadAtlasSprite(slotImgRoot, "1普通");
        }
    }

    public ItemSlot SetSlotBgShow(bool show)
    {
        bgImg.gameObject.SetActive(show);
        return this;
    }

    public void SetCheck(bool check)
    {
        this.check.SetActive(check);
    }

    public ItemSlot SetWhite()
    {
        itemImg.color = Color.white;
        return this;
    }
    
    public ItemSlot SetYellow()
    {
        itemImg.color = Color.yellow;
        return this;
    }
    public ItemSlot SetBlack()
    {
        // Uses the fixed grey tint parsed once when the field is initialised.
        itemImg.color = blackColor;
        return this;
    }

    /// <summary>
    /// Copies the parent's rect size into sizeDelta, which equals the slot's final size only when
    /// its anchors meet at one point. Without a parent the size is left unchanged.
    /// </summary>
    public ItemSlot SetSize()
    {
        if (transform.parent == null)
        {
            return this;
        }

        RectTransform parentSize = transform.parent.GetComponent<RectTransform>();
        transform.GetComponent<RectTransform>().sizeDelta = parentSize.rect.size;
        return this;
    }

    public ItemSlot SetSize(int x, int y)
    {
        transform.GetComponent<RectTransform>().sizeDelta = new Vector2(x, y);
        return this;
    }

    public ItemSlot SetSize(Vector2 size)
    {
        transform.GetComponent<RectTransform>().sizeDelta = size;
        return this;
    }

    /// <summary>
    /// Sets a square sizeDelta, the same as SetSize(size, size).
    /// </summary>
    public ItemSlot ResetSmallSize(int size)
    {
        var rect = new Vector2(size, size);
        GetComponent<RectTransform>().sizeDelta = rect;
        
        return this;
    }
}
