/*
 * Lets the player pick a high-star piece of gear that already has revealed bonus stats and reroll
 * those stats with a server request. FlashPage fills one list with qualifying worn items followed
 * by qualifying bag items. Clicking a cell stores the chosen item in equip and whether it is worn
 * in isWearing, then LoadSlotNeed redraws the cost and the bonus stat lines. The refine button
 * sends both values and writes the returned stats onto the chosen item before redrawing.
 */
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class EquipRefine:MonoBehaviour
{
    private Transform equipContent;
    private Transform attributeContent;
    private Transform needItemContent;
    
    private LogicSer.Item equip;
    private bool isWearing;
    private ItemSlot lastSlot;

    private void Awake()
    {
        equipContent = transform.Find("ItemList/Viewport/Content");
        attributeContent = transform.Find("attribute/Viewport/Content");
        needItemContent = transform.Find("Need");

        transform.Find("btn").Btn(() =>
        {
            // An item with ItemUUID 0 counts as no selection, the same as null.
            if (equip == null || equip.ItemUUID == 0)
            {
                ExtentOfTips.Fly("请先选择格子");
            }
            else
            {
                LogicService.GetInstance().net.SendAndListen<ReqEquipRefine, ResEquipRefine>(MsgId.EquipRefine, req =>
                {
                    req.ItemUid = equip.ItemUUID;
                    req.Wearing = isWearing;
                }, res =>
                {
                    // The server's StarAttribute replaces the item's bonus stats in place, so
                    // FlashPage and LoadSlotNeed show the new values.
                    equip.AttributeSuper = res.StarAttribute;
                    FlashPage ();
                });
            }
        });
    }

    private void OnEnable()
    {
        // Clearing the selection on each enable makes the page open with nothing checked and the
        // stat lines showing placeholders.
        lastSlot = null;
        equip = null;
        FlashPage ();
    }

    private void FlashPage()
    {
        ServerData.GetRoleData ();
        // index is shared by both loops, so bag items are placed in equipContent right after the
        // worn ones.
        var index = 0;
        
        ServerData.AllEquipedItem (equip =>
        {
            // Worn items at star 0, or with no bonus stats yet, are not listed.
            if (equip.Item.Star == 0 || equip.Item.AttributeSuper == null)
            {
                return true;
            }
            
            // Inside this callback equip is the worn entry, not the field; its Item is what gets
            // selected, and the check mark compares it to this.equip with ==.
            var tmpEquip = equip;
            index = UtilsExtend.ReloadViewListWithOldChild(equipContent,  index, ResourcesLoader.getItemSlotPrefab(), child =>
            {
                var slot = child.GetComponent<ItemSlot>();
                
                slot.Show(tmpEquip.Item).SetNameText(false).SetCheck(this.equip == equip.Item);
                child.Btn(
                    () =>
                    {
                        // Only one cell is checked at a time: the previous slot is unchecked
                        // before this one is remembered.
                        lastSlot?.SetCheck(false);
                        lastSlot = slot;
                        
                        slot.SetCheck(true);
                        isWearing = true;
                        this.equip = tmpEquip.Item;
                        LoadSlotNeed();
                    }, true);
            });
            
            return true;
        });

        ServerData.AllPackageItem (item =>
        {
            if (!item.IsEquip() || item.Star == 0 || item.AttributeSuper == null)
            {
                return true;
            }

            index = UtilsExtend.ReloadViewListWithOldChild(equipContent, index, ResourcesLoader.getItemSlotPrefab(), child =>
            {
                var slot = child.GetComponent<ItemSlot>();

                slot.Show(item).SetNameText(false).SetCheck(this.equip == item);
                child.Btn(
                    () =>
                    {
                        lastSlot?.SetCheck(false);
                        lastSlot = slot;
                        
                        slot.SetCheck(true);
                        isWearing = false;
                        equip = item;
                        LoadSlotNeed();
                    }, true);
            });
            
            return true;
        });

        LoadSlotNeed();
    }
    
    private void LoadSlotNeed()
    {
        // The refine cost comes from the global RefineNeed config and is shown in the first cell
        // of needItemContent whatever is selected.
        var strLine = PlanTable.ConfigManager.GetGlobalData().RefineNeed;
        
        UtilsExtend.ReloadViewListWithOldChild (needItemContent, 0, ResourcesLoader.getItemSlotPrefab(), child =>
        {
            child.GetComponent<ItemSlot>().Show(strLine);
        });

        // With no selected item, or one without bonus stats, the first three text children show a
        // placeholder instead.
        if (equip == null || equip.AttributeSuper == null)
        {
            UtilsExtend.ReloadViewListWithOldChild (attributeContent, 0, child =>
            {
                child.GetComponent<Text>().text = "????";
            });
            UtilsExtend.ReloadViewListWithOldChild (attributeContent, 1, child =>
            {
                child.GetComponent<Text>().text = "????";
            });
            UtilsExtend.ReloadViewListWithOldChild (attributeContent, 2, child =>
            {
                child.GetComponent<Text>().text = "????";
            });
        }
        else
        {
            extendItemShowCell.PutAttributeInContentView(equip.AttributeSuper, attributeContent);
        }
    }
}
