/*
 * Holds the client's copy of the player's account as static state and keeps it in step with the
 * item changes, mail and resets the server reports. SetRoleData must run first, because almost
 * every other method reads roleInfo without a null check. Gold and diamonds are pulled out of the
 * bag into goldCnt and diamondCnt, and every change to those counters refreshes the top bar. Bag
 * and storage lists are kept sorted by ItemPoint, highest first. The sorts assign a new list, so
 * callers should fetch the list again rather than hold an old reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using UnityEngine;

public class ServerData
{
    public static int gameCoinId = 999;
    public static int gameGoldId = 1;
    public static int gameExpId = 2;
    public static int contributeId = 3;
    public static int superPointId = 4;
    /// <summary>
    /// Backing field for goldCnt. SetRoleData, AddItemToPackage and TakeItemFromPackage change it
    /// only through the property, so every change refreshes the top bar.
    /// </summary>
    private static long gold_;
    private static long diamond_;

    public static long goldCnt
    {
        get => gold_;
        set
        {
            gold_ = value;
            UIManager.GetUI<TopUI>(UIManager.UIType.TopUI).FlashGold();
        }
    }

    public static long diamondCnt
    {
        get => diamond_;
        set
        {
            diamond_ = value;
            UIManager.GetUI<TopUI>(UIManager.UIType.TopUI).FlashDiamond();
        }
    }

    /// <summary>
    /// Read and changed by ZeroTime, so it must be set before the daily reset runs.
    /// </summary>
    public static ResGameCommonData commonData;
    public static List<Mail> mailBox = new List<Mail>();

    public static Dictionary<int, int> shopDataDaily = new Dictionary<int, int>();
    public static Dictionary<int, int> shopDataForever = new Dictionary<int, int>();
    public static ResEquipCollectionInfo ResEquipCollectionInfo;
    public static List<ForceJobBean> forceJobBean;
    private static AccountInfo roleInfo;
    private static HeroData heroData;
    /// <summary>
    /// Set while the quit dialog is open, so repeated QuitGame calls don't stack dialogs; only the
    /// cancel callback clears it.
    /// </summary>
    private static bool openWin;

    /// <summary>
    /// Gold and diamonds are reset to zero and then rebuilt from the bag. Each += goes through the
    /// setter, so the top bar flashes once per match.
    /// </summary>
    public static void SetRoleData(AccountInfo info, bool createRole = false)
    {
        roleInfo = info;
        heroData = info.HeroData;
        List<Item> deleteList = new List<Item>();
        // Counts matched coin and diamond items so the scan can stop early. This assumes the bag
        // holds at most one of each; any later duplicate would stay in the bag.
        var find = 0;
        goldCnt = 0;
        diamondCnt = 0;
        for (int i = 0; i < info.Package.Items.Count; i++)
        {
            var item = info.Package.Items[i];
            if (item.ItemId == gameCoinId)
            {
                goldCnt += item.Count;
                deleteList.Add(item);
                ++find;
            }
            else if (item.ItemId == gameGoldId)
            {
                diamondCnt += item.Count;
                deleteList.Add(item);
                ++find;
            }

            if (find >= 2) break;
        }

        if (info.LeftRateTime > 0)
        {
            // A positive LeftRateTime is shifted onto the server's clock by adding ServerTime;
            // zero or negative values are left as they are.
            info.LeftRateTime += info.ServerTime;
        }

        // Removal happens after the scan, so the index loop above never walks a list that is
        // shrinking.
        foreach (var item in deleteList)
        {
            info.Package.Items.Remove(item);
        }

        // The bag is re-sorted into a new list. Any reference to the old Items list no longer
        // matches the account.
        info.Package.Items = info.Package.Items.OrderByDescending((c) => c.ItemPoint()).ToList();
        TopUI.instance.FlashTopStateBar();
        var mapInfo = extendOfConfig.GetConfigById<PlanTable.Instance>(info.MapId);
        if (mapInfo != null)
        {
            UIManager.GetUI<BattlePage>(UIManager.UIType.BattlePage)?.SetMapName(mapInfo.Name);
        }
    }

    public static void SetHeroData(HeroData data)
    {
        heroData = data;
    }

    public static HeroData GetHeroData()
    {
        return heroData;
    }

    /// <summary>
    /// Returns true if any mail still has an untaken reward or is unread. An empty mailbox returns
    /// false.
    /// </summary>
    public static bool HaveNotTakeMail()
    {
        foreach (var mail in mailBox)
        {
            if (!mail.TakeReward) return true;
            if (!mail.Read) return true;
        }

        return false;
    }

    public static Mail FindMail(string uid)
    {
        foreach (Mail mail in mailBox)
        {
            if (mail.MailId == uid) return mail;
        }

        return null;
    }

    /// <summary>
    /// Only the first mail with a matching id is removed. The immediate return keeps the foreach
    /// from going on over the list it just changed.
    /// </summary>
    public static void DeleteMail(string uid)
    {
        foreach (Mail mail in mailBox)
        {
            if (mail.MailId == uid)
            {
                mailBox.Remove(mail);
                return;
            }
        }
    }


    static List<Item> storage = new List<Item>();

    /// <summary>
    /// Appends to whatever storage already holds rather than replacing it, then re-sorts into a new
    /// list.
    /// </summary>
    public static void SetStorageData(ResGetStorageData res)
    {
        storage.AddRange(res.List);
        storage = storage.OrderByDescending((c) => c.ItemPoint()).ToList();
    }

    public static List<Item> GetStorage()
    {
        return storage;
    }

    public static void QuitGame()
    {
        if (openWin)
        {
            return;
        }

        openWin = true;
        ExtentOfTips.Confirm("传奇永在，请君三思?", () => { Application.Quit(); }, () => { openWin = false; });
    }

    /// <summary>
    /// Stacks onto the first stored item with the same ItemId, but only when that item's ItemType
    /// is above ItemTypeAuto. Anything else is appended and the list is re-sorted; a stacked add
    /// leaves the order unchanged.
    /// </summary>
    public static void InsertToStorage(Item thing)
    {
        foreach (Item item in storage)
        {
            if (item.ItemType > EquipType.ItemTypeAuto && item.ItemId == thing.ItemId)
            {
                item.Count += thing.Count;
                return;
            }
        }

        storage.Add(thing);
        storage = storage.OrderByDescending((c) => c.ItemPoint()).ToList();
    }

    /// <summary>
    /// Daily reset: clears the daily shop counts and sets the three video counters back to 3. It
    /// needs roleInfo and commonData to be set already.
    /// </summary>
    public static void ZeroTime()
    {
        shopDataDaily.Clear();
        roleInfo.VideoTimes.ExpRateVideoTimes = 3;
        roleInfo.VideoTimes.PackageVideoTimes = 3;
        roleInfo.VideoTimes.RecycleRateVideoTimes = 3;
        commonData.YaoTaCanReset = true;
    }

    /// <summary>
    /// Removes at most one stored item, matched by ItemUUID. The match is collected first and
    /// removed after the loop.
    /// </summary>
    public static void DelFormStorage(Item p)
    {
        List<Item> removeItems = new List<Item>();
        foreach (Item item in storage)
        {
            if (p.ItemUUID == item.ItemUUID)
            {
                removeItems.Add(item);
                break;
            }
        }

        foreach (Item item in removeItems)
        {
            storage.Remove(item);
        }
    }

    public static AccountInfo GetRoleData()
    {
        return roleInfo;
    }

    /// <summary>
    /// Empties the slot with the same Index but keeps the slot entry, so a later SetEquip on that
    /// Index fills it again.
    /// </summary>
    public static void TakeOffEquip(Equip equip)
    {
        foreach (var item in roleInfo.Equip)
        {
            if (item.Index == equip.Index)
            {
                item.Item = null;
                break;
            }
        }
    }

    /// <summary>
    /// Updates the slot with a matching Index in place, or appends the equip if no slot has that
    /// Index. There is at most one entry per Index.
    /// </summary>
    public static void SetEquip(Equip equip)
    {
        bool find = false;
        foreach (var item in roleInfo.Equip)
        {
            if (item.Index == equip.Index)
            {
                find = true;
                item.Item = equip.Item;
                break;
            }
        }

        if (!find)
        {
            roleInfo.Equip.Add(equip);
        }
    }

    /// <summary>
    /// Works on roleInfo.HeroData, not the heroData field, so a HeroData passed to SetHeroData is
    /// not the one changed here.
    /// </summary>
    public static void SetHeroEquip(Equip equip)
    {
        bool find = false;
        foreach (var item in roleInfo.HeroData.Equip)
        {
            if (item.Index == equip.Index)
            {
                find = true;
                item.Item = equip.Item;
                break;
            }
        }

        if (!find)
        {
            roleInfo.HeroData.Equip.Add(equip);
        }
    }

    public static long GetRoleUid()
    {
        if (roleInfo == null) return 0;
        return roleInfo.UUID;
    }

    public static int RoleLevel()
    {
        if (roleInfo == null)
        {
            return 0;
        }

        return roleInfo.Level;
    }

    public static int CurMap()
    {
        return roleInfo.MapId;
    }

    public static void SetMap(int m)
    {
        roleInfo.MapId = m;
    }

    /// <summary>
    /// Returns null with no account, and an empty list when nothing matches. A bag holding the same
    /// ItemId in several stacks returns all of them.
    /// </summary>
    public static List<Item> GetItemByItemId(int itemId)
    {
        if (roleInfo == null) return null;
        List<Item> list = new List<Item>();
        int cnt = roleInfo.Package.Items.Count;
        for (int i = 0; i < cnt; i++)
        {
            var item = roleInfo.Package.Items[i];
            if (item.ItemId == itemId)
            {
                list.Add(item);
            }
        }

        return list;
    }

    public static Item GetEquipByItemUid(long uid)
    {
        if (roleInfo == null) return null;
        var count = roleInfo.Package.Items.Count;
        for (int i = 0; i < count; i++)
        {
            var item = roleInfo.Package.Items[i];
            if (item.ItemUUID == uid)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Splits a server change list by ChangeType and applies every addition before any deletion.
    /// Entries of any other type are ignored.
    /// </summary>
    public static void ReadItemChange(List<Item> list)
    {
        List<Item> addList = new List<Item>();
        List<Item> delList = new List<Item>();
        for (int i = 0; i < list.Count; i++)
        {
            Item obj = list[i];
            if (obj.ChangeType == ChangeType.Add)
                addList.Add(obj);
            else if (obj.ChangeType == ChangeType.Del)
                delList.Add(obj);
        }

        AddItemToPackage(addList);
        TakeItemFromPackage(delList.ToArray());
    }   

    /// <summary>
    /// Routes each new item. Experience goes to AddExp and is never stored. Equipment is appended.
    /// Coin and diamond items update the counters. Other items add to the first stack with the same
    /// ItemId, or start a new stack.
    /// </summary>
    public static void AddItemToPackage(List<Item> items)
    {
        var package = roleInfo.Package;
        var hadEquip = false;
        var onceCount = items.Count;
        for (var idx = 0; idx < onceCount; idx++)
        {
            var item = items[idx];
            if (item.ItemId == gameExpId)
            {
                AddExp(item.Count);
                continue;
            }

            if (item.IsEquip() || item.ItemType == EquipType.ItemTypeDurmaxNotItem)
            {
                // hadEquip here and below means the bag gained a new entry and must be re-sorted,
                // not only that equipment was added.
                hadEquip = true;
                package.Items.Add(item);
            }
            else
            {
                if (item.ItemId == gameCoinId)
                {
                    var mAudioSource = UIManager.GetInstance().GetComponent<AudioSource>();
                    ResourcesLoader.Load<AudioClip>("sound_p/gold", (a) =>
                    {
                        mAudioSource.clip = a;
                        mAudioSource.playOnAwake = false;
                        mAudioSource.loop = false;
                        mAudioSource.Play();
                    });
                    ServerData.goldCnt += item.Count;
                }
                else if (item.ItemId == gameGoldId)
                {
                    ServerData.diamondCnt += item.Count;
                }
                else
                {
                    bool add = false;
                    // The callback returns false after the first match, so only one stack grows
                    // even if several share the id.
                    AllPackageItem((p) =>
                    {
                        if (p.ItemId == item.ItemId)
                        {
                            p.Count += item.Count;
                            add = true;
                            return false;
                        }

                        return true;
                    });
                    if (!add)
                    {
                        package.Items.Add(item);
                        hadEquip = true;
                    }
                }
            }
        }

        if (hadEquip)
        {
            package.Items = package.Items.OrderByDescending((c) => c.ItemPoint()).ToList();
            int cnt = roleInfo.Package.Items.Count;
            int equip = 0;
            for (int i = 0; i < cnt; i++)
            {
                if (roleInfo.Package.Items[i].IsEquip())
                {
                    ++equip;
                }
            }

            // Only equipment counts toward this limit, and the tip shows once the count reaches
            // PackageSize + 50. For example, with PackageSize 100 it appears at 150 equips. The
            // items are still added.
            if (equip >= roleInfo.Package.PackageSize + 50)
            {
                ExtentOfTips.Fly("背包已满,请清理");
            }
        }
    }

    /// <summary>
    /// Visits each equipped slot in order until the callback returns false.
    /// </summary>
    public static void AllEquipedItem(Func<Equip, bool> f)
    {
        var list = roleInfo.Equip;
        for (int i = 0, t = list.Count; i < t; i++)
        {
            if (!f(list[i]))
            {
                break;
            }
        }
    }

    /// <summary>
    /// The count is read once before the loop, so a callback that removes an item must return false
    /// straight away, as TakeItemFromPackage does.
    /// </summary>
    public static void AllPackageItem(Func<Item, bool> f)
    {
        var package = roleInfo.Package.Items;
        for (int i = 0, t = package.Count; i < t; i++)
        {
            if (!f(package[i]))
            {
                break;
            }
        }
    }

    /// <summary>
    /// Adds exp, then levels up while CurExp covers the current level's threshold. For example, at
    /// level 5 (needs 100) and level 6 (needs 200), 30 + 300 = 330 becomes 230 at level 6, then 30
    /// at level 7. With no config for the next level, the loop stops and the leftover exp stays.
    /// </summary>
    public static void AddExp(long exp)
    {
        bool upLevel = false;
        roleInfo.CurExp += exp;
        var lv = extendOfConfig.GetConfigById<PlanTable.Upgrade>(roleInfo.Level);
        while (lv != null && roleInfo.CurExp >= lv.exp)
        {
            upLevel = true;
            roleInfo.CurExp -= lv.exp;
            lv = extendOfConfig.GetConfigById<PlanTable.Upgrade>(roleInfo.Level + 1);
            roleInfo.Level++;
        }

        if (upLevel)
        {
            EventManager.Invoke(EventManager.EType.LevelUp);
            var mAudioSource = UIManager.GetInstance().GetComponent<AudioSource>();
            ResourcesLoader.Load<AudioClip>("sound_p/lvup", (a) =>
            {
                mAudioSource.clip = a;
                mAudioSource.playOnAwake = false;
                mAudioSource.loop = false;
                mAudioSource.Play();
            });
        }

        UIManager.GetUI<TopUI>(UIManager.UIType.TopUI).FlashExp(upLevel);
    }

    /// <summary>
    /// Looks up the config for each bag item and returns the first whose Name equals name, or null.
    /// </summary>
    public static Item GetItemByName(string name)
    {
        Item thisItem = null;
        AllPackageItem((p) =>
        {
            var d = extendOfConfig.GetConfigById<PlanTable.Item>(p.ItemId);
            if (d != null)
            {
                if (d.Name == name)
                {
                    thisItem = p;
                    return false;
                }
            }

            return true;
        });
        return thisItem;
    }

    /// <summary>
    /// Adds up the counts of every stack with this ItemId, so the total can span several stacks.
    /// </summary>
    public static bool CheckItemEnough(int itemId, int count)
    {
        var package = roleInfo.Package;
        long cnt = 0;
        AllPackageItem((p) =>
        {
            if (p.ItemId == itemId)
            {
                cnt += p.Count;
            }

            return true;
        });
        return cnt >= count;
    }

    /// <summary>
    /// Returns false when no config has that name. The name is mapped to its config Id and checked
    /// like any other item id.
    /// </summary>
    public static bool CheckItemEnough(string name, int count)
    {
        var cfg = PlanTable.ConfigManager.GetItemByName(name);
        if (cfg == null) return false;
        return CheckItemEnough(cfg.Id, count);
    }

    /// <summary>
    /// Matches by ItemUUID. Because overloads are chosen by type, an int argument binds to the
    /// item-id overload instead, so pass a long. If more than one entry matched, the last one's
    /// count would be used.
    /// </summary>
    public static bool CheckItemEnough(long uid, int count)
    {
        long itemCount = 0;
        AllPackageItem((p) =>
        {
            if (p.ItemUUID == uid)
            {
                itemCount = p.Count;
            }

            return true;
        });
        return itemCount >= count;
    }

    public static void TakeItemFromPackage(IEnumerable<Item> list)
    {
        TakeItemFromPackage(list.ToArray());
    }

    /// <summary>
    /// Coins and diamonds only lower the counters, and diamond spending also adds to DiamondUseCnt.
    /// Other non-equip items are taken from the first stack with the same id. Equipment is removed
    /// whole by ItemUUID.
    /// </summary>
    public static void TakeItemFromPackage(params Item[] list)
    {
        var package = roleInfo.Package;

        for (int i = 0, t = list.Length; i < t; i++)
        {
            Item obj = list[i];
            if (!obj.IsEquip() && obj.ItemType != EquipType.ItemTypeDurmaxNotItem)
            {
                //金币类消耗
                if (obj.ItemId == gameCoinId)
                {
                    ServerData.goldCnt -= obj.Count;
                    var mAudioSource = UIManager.GetInstance().GetComponent<AudioSource>();
                    ResourcesLoader.Load<AudioClip>("sound_p/gold", (a) =>
                    {
                        mAudioSource.clip = a;
                        mAudioSource.playOnAwake = false;
                        mAudioSource.loop = false;
                        mAudioSource.Play();
                    });
                    continue;
                }
                else if (obj.ItemId == gameGoldId)
                {
                    ServerData.diamondCnt -= obj.Count;
                    roleInfo.DiamondUseCnt += obj.Count;
                    continue;
                }

                //扣除不是装备的道具
                AllPackageItem(p =>
                {
                    if (p.ItemId == obj.ItemId)
                    {
                        p.Count -= obj.Count;
                        // Once a stack drops to zero or below it is removed; the callback then
                        // returns false so the loop ends before it reaches a shifted index.
                        if (p.Count <= 0)
                        {
                            package.Items.Remove(p);
                        }

                        return false;
                    }

                    return true;
                });
            }
            else
            {
                AllPackageItem(p =>
                {
                    if (p.ItemUUID == obj.ItemUUID)
                    {
                        //装备物品 道具都有可能
                        p.Count = 0;
                        package.Items.Remove(p);
                        return false;
                    }

                    return true;
                });
            }
        }
    }

    /// <summary>
    /// Returns equipped slots whose item has this type. Empty slots are skipped, so the result may
    /// be empty.
    /// </summary>
    public static Equip[] FindEquipByType(EquipType tp)
    {
        List<Equip> list = new List<Equip>();
        foreach (Equip item in roleInfo.Equip)
        {
            if (item.Item != null && item.Item.ItemType == tp)
            {
                list.Add(item);
            }
        }

        return list.ToArray();
    }
}
