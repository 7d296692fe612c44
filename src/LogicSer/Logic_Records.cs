/*
 * Data records and messages of the logic server that the other LogicSer files refer to,
 * written like their neighbours: Serialize writes the fields in order, Deserialize reads them
 * back in the same order, and Detect passes one flag per field in that order, true when the
 * field is 0, false, "", the enum's first member, null or an empty list.
 */
namespace LogicSer
{
    using Serializer;
    using System.Collections.Generic;

    /// <summary>
    /// One item: ItemUUID names this very item, ItemId its config row. ChangeType tells how an
    /// ItemChangeNotify entry applies (added, removed or replacing the old one). AttributeSuper
    /// and SuckAttribute are null until the equipment has them; ShopTime above 0 means it is
    /// listed in the market.
    /// </summary>
    public class Item : ISerializable
    {
        /// <summary>
        /// Ten fields follow, and Serialize, Deserialize and Detect each handle all ten in this
        /// order, so a new field must go at the same place in all three.
        /// </summary>
        public long ItemUUID;
        public int ItemId;
        /// <summary>
        /// Count is 64-bit here and uses the Int64 write and read pair; pairing a 64-bit write with
        /// a 32-bit read would shift every later field.
        /// </summary>
        public long Count;
        /// <summary>
        /// Stored as an EquipType and sent through WriteEnum and ReadEnum&lt;EquipType&gt;.
        /// </summary>
        public EquipType ItemType;
        public int Star;
        /// <summary>
        /// Add is the value Detect compares against, so an ItemChangeNotify entry marked Add sends
        /// a true flag for this field.
        /// </summary>
        public ChangeType ChangeType;
        /// <summary>
        /// Written with WriteStruct, so the whole Attribute record is nested inside the item's
        /// bytes; Detect also checks it for null.
        /// </summary>
        public Attribute AttributeSuper;
        public Attribute SuckAttribute;
        public int PlusLuck;
        /// <summary>
        /// Only a ShopTime above 0 counts as listed, so taking an item off the market means setting
        /// this back to 0.
        /// </summary>
        public long ShopTime;

        /// <summary>
        /// Mixes 64-bit, 32-bit, enum and nested-record writes; Deserialize must use the matching
        /// read at each position, for example ReadInt64 for ItemUUID and ReadInt32 for ItemId.
        /// </summary>
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(ItemUUID);
            writer.WriteInt32(ItemId);
            writer.WriteInt64(Count);
            writer.WriteEnum(ItemType);
            writer.WriteInt32(Star);
            writer.WriteEnum(ChangeType);
            writer.WriteStruct(AttributeSuper);
            writer.WriteStruct(SuckAttribute);
            writer.WriteInt32(PlusLuck);
            writer.WriteInt64(ShopTime);
        }

        /// <summary>
        /// Assigns every field of this object, including both nested Attribute records, so a reused
        /// Item keeps nothing from its previous read.
        /// </summary>
        public void Deserialize(BinaryReader reader)
        {
            ItemUUID = reader.ReadInt64();
            ItemId = reader.ReadInt32();
            Count = reader.ReadInt64();
            ItemType = reader.ReadEnum<EquipType>();
            Star = reader.ReadInt32();
            ChangeType = reader.ReadEnum<ChangeType>();
            AttributeSuper = reader.ReadStruct<Attribute>();
            SuckAttribute = reader.ReadStruct<Attribute>();
            PlusLuck = reader.ReadInt32();
            ShopTime = reader.ReadInt64();
        }

        /// <summary>
        /// For an Item with only ItemUUID, ItemId and Count set, and with ItemType
        /// ItemTypeCLOTHWOMAN and ChangeType Add, the flags run false, false, false, then true for
        /// the other seven.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect(ItemUUID == 0L);
            writer.Detect(ItemId == 0);
            writer.Detect(Count == 0L);
            writer.Detect(ItemType == EquipType.ItemTypeCLOTHWOMAN);
            writer.Detect(Star == 0);
            writer.Detect(ChangeType == ChangeType.Add);
            writer.Detect(AttributeSuper == null);
            writer.Detect(SuckAttribute == null);
            writer.Detect(PlusLuck == 0);
            writer.Detect(ShopTime == 0L);
        }
    }

    /// <summary>
    /// The bag: its items, the bag and storage sizes, how often each was unlocked, and the recycle
    /// rate (percent) with the time in seconds it last changed.
    /// </summary>
    public class Package : ISerializable
    {
        /// <summary>
        /// Starts as an empty list, not null, on a new Package; Deserialize assigns the list that
        /// ReadStructList returns, so a reference kept to the earlier list is no longer this
        /// Package's Items.
        /// </summary>
        public List<Item> Items = new List<Item>();
        public int PackageSize;
        public int StorageSize;
        /// <summary>
        /// The unlock counts travel apart from PackageSize and StorageSize, so the record carries
        /// both how often each was unlocked and the resulting sizes.
        /// </summary>
        public int PackUnlockTimes;
        public int StorageUnlockTimes;
        /// <summary>
        /// A whole percent: a rate of 30 percent is sent as 30, not 0.3.
        /// </summary>
        public int RecycleRate;
        public long LastRecycleChangeTimeSec;

        /// <summary>
        /// The item list goes first, so a reader must take the whole list before it reaches
        /// PackageSize.
        /// </summary>
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(Items);
            writer.WriteInt32(PackageSize);
            writer.WriteInt32(StorageSize);
            writer.WriteInt32(PackUnlockTimes);
            writer.WriteInt32(StorageUnlockTimes);
            writer.WriteInt32(RecycleRate);
            writer.WriteInt64(LastRecycleChangeTimeSec);
        }

        /// <summary>
        /// Reads the list, then five 32-bit values, then the 64-bit time, in the same order
        /// Serialize wrote them.
        /// </summary>
        public void Deserialize(BinaryReader reader)
        {
            Items = reader.ReadStructList<Item>();
            PackageSize = reader.ReadInt32();
            StorageSize = reader.ReadInt32();
            PackUnlockTimes = reader.ReadInt32();
            StorageUnlockTimes = reader.ReadInt32();
            RecycleRate = reader.ReadInt32();
            LastRecycleChangeTimeSec = reader.ReadInt64();
        }

        public void Detect(BinaryWriter writer)
        {
            // A null list and an empty one give the same true flag, so Detect cannot tell them
            // apart.
            writer.Detect(Items == null || Items.Count == 0);
            writer.Detect(PackageSize == 0);
            writer.Detect(StorageSize == 0);
            writer.Detect(PackUnlockTimes == 0);
            writer.Detect(StorageUnlockTimes == 0);
            writer.Detect(RecycleRate == 0);
            writer.Detect(LastRecycleChangeTimeSec == 0L);
        }
    }

    /// <summary>
    /// One ranking row: the role's id, its name and a 64-bit value Val, written in that order.
    /// </summary>
    public class RankBean : ISerializable
    {
        public long RoleId;
        public string Name;
        public long Val;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(RoleId);
            writer.WriteString(Name);
            writer.WriteInt64(Val);
        }

        public void Deserialize(BinaryReader reader)
        {
            RoleId = reader.ReadInt64();
            Name = reader.ReadString();
            Val = reader.ReadInt64();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(RoleId == 0L);
            writer.Detect(Name == "");
            writer.Detect(Val == 0L);
        }
    }

    /// <summary>
    /// A guild member; LastOnlineTime (seconds) orders the offline members.
    /// </summary>
    public class GuildPerson : ISerializable
    {
        /// <summary>
        /// The record holds only the member type, online state and last-online time; it has no id
        /// or name of its own.
        /// </summary>
        public GuildPersonType TypeOfPerson;
        public bool Online;
        public long LastOnlineTime;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum(TypeOfPerson);
            writer.WriteBool(Online);
            writer.WriteInt64(LastOnlineTime);
        }

        public void Deserialize(BinaryReader reader)
        {
            TypeOfPerson = reader.ReadEnum<GuildPersonType>();
            Online = reader.ReadBool();
            LastOnlineTime = reader.ReadInt64();
        }

        public void Detect(BinaryWriter writer)
        {
            // Member is the value treated as the default, so a plain member sends a true flag for
            // this field.
            writer.Detect(TypeOfPerson == GuildPersonType.Member);
            writer.Detect(Online == false);
            writer.Detect(LastOnlineTime == 0L);
        }
    }

    /// <summary>
    /// One skill: its id and whether IsOn is set, so two fields and two Detect flags.
    /// </summary>
    public class SkillInfo : ISerializable
    {
        public int SkillId;
        public bool IsOn;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(SkillId);
            writer.WriteBool(IsOn);
        }

        public void Deserialize(BinaryReader reader)
        {
            SkillId = reader.ReadInt32();
            IsOn = reader.ReadBool();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(SkillId == 0);
            writer.Detect(IsOn == false);
        }
    }

    /// <summary>
    /// Auto-recycle rule for one star tier: equipment of this Star below MinLevel is recycled
    /// when Auto is on.
    /// </summary>
    public class RecycleSet : ISerializable
    {
        public int Star;
        /// <summary>
        /// With Star 3, MinLevel 40 and Auto true, three-star equipment below level 40 falls under
        /// automatic recycling.
        /// </summary>
        public int MinLevel;
        public bool Auto;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Star);
            writer.WriteInt32(MinLevel);
            writer.WriteBool(Auto);
        }

        public void Deserialize(BinaryReader reader)
        {
            Star = reader.ReadInt32();
            MinLevel = reader.ReadInt32();
            Auto = reader.ReadBool();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Star == 0);
            writer.Detect(MinLevel == 0);
            writer.Detect(Auto == false);
        }
    }

    /// <summary>
    /// One condition of the current main-line task: Tp says what is counted (1 level, 2 map,
    /// 3 monster, 4 item, 5 deaths, 6 kills), Val the map/monster/item id as text.
    /// </summary>
    public class MainlineTaskBean : ISerializable
    {
        /// <summary>
        /// Count and Need give the progress. With Tp 3, Val "101", Count 2 and Need 5, the
        /// condition counts monster 101 and stands at 2 of 5.
        /// </summary>
        public int CnfId;
        public int Tp;
        public int Count;
        public int Need;
        /// <summary>
        /// Val is text even when it holds a number, so code that compares it with an int id must
        /// parse it first.
        /// </summary>
        public string Val;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(CnfId);
            writer.WriteInt32(Tp);
            writer.WriteInt32(Count);
            writer.WriteInt32(Need);
            writer.WriteString(Val);
        }

        public void Deserialize(BinaryReader reader)
        {
            CnfId = reader.ReadInt32();
            Tp = reader.ReadInt32();
            Count = reader.ReadInt32();
            Need = reader.ReadInt32();
            Val = reader.ReadString();
        }

        /// <summary>
        /// Five flags, one per field; a condition with Count 0 sends true for Count even while Need
        /// is set.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect(CnfId == 0);
            writer.Detect(Tp == 0);
            writer.Detect(Count == 0);
            writer.Detect(Need == 0);
            writer.Detect(Val == "");
        }
    }

    /// <summary>
    /// A mail attachment: the config id and count of an item.
    /// </summary>
    public class SimpleItem : ISerializable
    {
        /// <summary>
        /// Same types as Item.ItemId and Item.Count, a 32-bit id and a 64-bit count, but without a
        /// UUID, star or attributes.
        /// </summary>
        public int ItemId;
        public long Count;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(ItemId);
            writer.WriteInt64(Count);
        }

        public void Deserialize(BinaryReader reader)
        {
            ItemId = reader.ReadInt32();
            Count = reader.ReadInt64();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(ItemId == 0);
            writer.Detect(Count == 0L);
        }
    }

    /// <summary>
    /// Ad views left today for each reward.
    /// </summary>
    public class VideoTimes : ISerializable
    {
        /// <summary>
        /// One counter per reward, in the order they are written: exp rate, bag, then recycle rate.
        /// </summary>
        public int ExpRateVideoTimes;
        public int PackageVideoTimes;
        public int RecycleRateVideoTimes;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(ExpRateVideoTimes);
            writer.WriteInt32(PackageVideoTimes);
            writer.WriteInt32(RecycleRateVideoTimes);
        }

        public void Deserialize(BinaryReader reader)
        {
            ExpRateVideoTimes = reader.ReadInt32();
            PackageVideoTimes = reader.ReadInt32();
            RecycleRateVideoTimes = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(ExpRateVideoTimes == 0);
            writer.Detect(PackageVideoTimes == 0);
            writer.Detect(RecycleRateVideoTimes == 0);
        }
    }

    /// <summary>
    /// Five fields: a bought flag, Exp, ZhanlingLevel and two int lists, ZhanlingNormalTake and
    /// ZhanlingSuperTake.
    /// </summary>
    public class ZhanLing : ISerializable
    {
        public bool BuyZhanLing;
        public int Exp;
        public int ZhanlingLevel;
        /// <summary>
        /// Both lists start empty rather than null on a new record.
        /// </summary>
        public List<int> ZhanlingNormalTake = new List<int>();
        public List<int> ZhanlingSuperTake = new List<int>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteBool(BuyZhanLing);
            writer.WriteInt32(Exp);
            writer.WriteInt32(ZhanlingLevel);
            // Each list is written whole with WriteInt32List and read back with ReadInt32List, the
            // normal list before the super list.
            writer.WriteInt32List(ZhanlingNormalTake);
            writer.WriteInt32List(ZhanlingSuperTake);
        }

        public void Deserialize(BinaryReader reader)
        {
            BuyZhanLing = reader.ReadBool();
            Exp = reader.ReadInt32();
            ZhanlingLevel = reader.ReadInt32();
            ZhanlingNormalTake = reader.ReadInt32List();
            ZhanlingSuperTake = reader.ReadInt32List();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(BuyZhanLing == false);
            writer.Detect(Exp == 0);
            writer.Detect(ZhanlingLevel == 0);
            writer.Detect(ZhanlingNormalTake == null || ZhanlingNormalTake.Count == 0);
            writer.Detect(ZhanlingSuperTake == null || ZhanlingSuperTake.Count == 0);
        }
    }

    /// <summary>
    /// Who holds one job of a force.
    /// </summary>
    public class ForceJobBean : ISerializable
    {
        /// <summary>
        /// JobType is a plain int, not an enum, so nothing in this record limits it to known jobs.
        /// </summary>
        public int JobType;
        public long RoleId;
        public string RoleName;
        public long BattleCount;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(JobType);
            writer.WriteInt64(RoleId);
            // RoleName is a string between two 64-bit values, so its length decides where
            // BattleCount starts when reading.
            writer.WriteString(RoleName);
            writer.WriteInt64(BattleCount);
        }

        public void Deserialize(BinaryReader reader)
        {
            JobType = reader.ReadInt32();
            RoleId = reader.ReadInt64();
            RoleName = reader.ReadString();
            BattleCount = reader.ReadInt64();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(JobType == 0);
            writer.Detect(RoleId == 0L);
            writer.Detect(RoleName == "");
            writer.Detect(BattleCount == 0L);
        }
    }

    /// <summary>
    /// One market listing: its id, the item on sale and the price (an item and its count).
    /// </summary>
    public class ShopSellBean : ISerializable
    {
        public long Id;
        /// <summary>
        /// Price reuses the Item record, so all ten Item fields are written for it as well as for
        /// Good.
        /// </summary>
        public Item Good;
        public Item Price;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(Id);
            // Good and Price are nested in order, so a reader takes all of Good's fields before
            // Price begins.
            writer.WriteStruct(Good);
            writer.WriteStruct(Price);
        }

        public void Deserialize(BinaryReader reader)
        {
            Id = reader.ReadInt64();
            Good = reader.ReadStruct<Item>();
            Price = reader.ReadStruct<Item>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Id == 0L);
            writer.Detect(Good == null);
            writer.Detect(Price == null);
        }
    }

    /// <summary>
    /// A level and a people count, both 32-bit; ResForceMapData carries one of these.
    /// </summary>
    public class ForceMapInfo : ISerializable
    {
        public int Level;
        public int PeopleCnt;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Level);
            writer.WriteInt32(PeopleCnt);
        }

        public void Deserialize(BinaryReader reader)
        {
            Level = reader.ReadInt32();
            PeopleCnt = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Level == 0);
            writer.Detect(PeopleCnt == 0);
        }
    }

    /// <summary>
    /// Its only field is a TradeType; TradeType.All is the value Detect treats as the default.
    /// </summary>
    public class ReqShowShopItemList : ISerializable
    {
        public TradeType Tp;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum(Tp);
        }

        public void Deserialize(BinaryReader reader)
        {
            Tp = reader.ReadEnum<TradeType>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Tp == TradeType.All);
        }
    }

    public class ResShowShopItemList : ISerializable
    {
        /// <summary>
        /// The listings as ShopSellBean rows, each nesting two Item records.
        /// </summary>
        public List<ShopSellBean> List = new List<ShopSellBean>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(List);
        }

        public void Deserialize(BinaryReader reader)
        {
            List = reader.ReadStructList<ShopSellBean>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(List == null || List.Count == 0);
        }
    }

    /// <summary>
    /// Has no fields: Serialize and Deserialize write and read nothing, and Detect passes no flags,
    /// so the body is empty.
    /// </summary>
    public class ReqShowSelfSellItem : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }

    public class ResShowSelfSellItem : ISerializable
    {
        /// <summary>
        /// Same layout as ResShowShopItemList: one list of ShopSellBean rows.
        /// </summary>
        public List<ShopSellBean> List = new List<ShopSellBean>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(List);
        }

        public void Deserialize(BinaryReader reader)
        {
            List = reader.ReadStructList<ShopSellBean>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(List == null || List.Count == 0);
        }
    }

    /// <summary>
    /// Another empty body, handled exactly like ReqShowSelfSellItem.
    /// </summary>
    public class ReqShopShowSelfHistory : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }

    public class ResShopShowSelfHistory : ISerializable
    {
        /// <summary>
        /// Again a single ShopSellBean list, so its bytes look like those of the other two listing
        /// replies.
        /// </summary>
        public List<ShopSellBean> List = new List<ShopSellBean>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(List);
        }

        public void Deserialize(BinaryReader reader)
        {
            List = reader.ReadStructList<ShopSellBean>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(List == null || List.Count == 0);
        }
    }

    /// <summary>
    /// The reply comes back as the same class.
    /// </summary>
    public class ReqShopBuyItemFromShop : ISerializable
    {
        /// <summary>
        /// SellUid is the only field, a 64-bit id; because the reply uses this class too, the reply
        /// carries back just that id.
        /// </summary>
        public long SellUid;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(SellUid);
        }

        public void Deserialize(BinaryReader reader)
        {
            SellUid = reader.ReadInt64();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(SellUid == 0L);
        }
    }

    public class ReqShopGetBackItemInSell : ISerializable
    {
        /// <summary>
        /// A list of 64-bit ids, so several can be requested in one message.
        /// </summary>
        public List<long> Uid = new List<long>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64List(Uid);
        }

        public void Deserialize(BinaryReader reader)
        {
            // Assigns the list that ReadInt64List returns, replacing the Uid list object.
            Uid = reader.ReadInt64List();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Uid == null || Uid.Count == 0);
        }
    }

    /// <summary>
    /// Empty reply body; nothing is read or written.
    /// </summary>
    public class ResShopGetBackItemInSell : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }

    public class ReqShopPutItemToSell : ISerializable
    {
        /// <summary>
        /// ItemUid is 64-bit, while Count and NeedDiamond are 32-bit, unlike Item.Count, which is
        /// 64-bit.
        /// </summary>
        public long ItemUid;
        public int Count;
        public int NeedDiamond;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(ItemUid);
            writer.WriteInt32(Count);
            writer.WriteInt32(NeedDiamond);
        }

        public void Deserialize(BinaryReader reader)
        {
            ItemUid = reader.ReadInt64();
            Count = reader.ReadInt32();
            NeedDiamond = reader.ReadInt32();
        }

        /// <summary>
        /// With ItemUid 7, Count 2 and NeedDiamond 50, the three Detect flags are false, false,
        /// false.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect(ItemUid == 0L);
            writer.Detect(Count == 0);
            writer.Detect(NeedDiamond == 0);
        }
    }

    /// <summary>
    /// Empty reply body.
    /// </summary>
    public class ResShopPutItemToSell : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }

    public class ReqForceEnterOne : ISerializable
    {
        /// <summary>
        /// Carries only ForceId, a 32-bit value.
        /// </summary>
        public int ForceId;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(ForceId);
        }

        public void Deserialize(BinaryReader reader)
        {
            ForceId = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(ForceId == 0);
        }
    }

    public class ResForceEnterOne : ISerializable
    {
        /// <summary>
        /// One ForceJobBean per job, so each entry brings a job type, role id, role name and battle
        /// count.
        /// </summary>
        public List<ForceJobBean> ForceJobBeanList = new List<ForceJobBean>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(ForceJobBeanList);
        }

        public void Deserialize(BinaryReader reader)
        {
            ForceJobBeanList = reader.ReadStructList<ForceJobBean>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(ForceJobBeanList == null || ForceJobBeanList.Count == 0);
        }
    }

    public class ReqForceMapData : ISerializable
    {
        public int Id;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Id);
        }

        public void Deserialize(BinaryReader reader)
        {
            Id = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Id == 0);
        }
    }

    public class ResForceMapData : ISerializable
    {
        /// <summary>
        /// InfoList holds a single ForceMapInfo, not a list, and may be null, which Detect flags.
        /// </summary>
        public ForceMapInfo InfoList;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct(InfoList);
        }

        public void Deserialize(BinaryReader reader)
        {
            InfoList = reader.ReadStruct<ForceMapInfo>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(InfoList == null);
        }
    }

    /// <summary>
    /// Empty body: no fields, no bytes and no Detect flags.
    /// </summary>
    public class ReqForceSelfForceData : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }

    public class ResForceSelfForceData : ISerializable
    {
        /// <summary>
        /// Same layout as ResForceEnterOne: one ForceJobBean list.
        /// </summary>
        public List<ForceJobBean> ForceJobBeanList = new List<ForceJobBean>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(ForceJobBeanList);
        }

        public void Deserialize(BinaryReader reader)
        {
            ForceJobBeanList = reader.ReadStructList<ForceJobBean>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(ForceJobBeanList == null || ForceJobBeanList.Count == 0);
        }
    }

    public class ReqForceTakeOnJob : ISerializable
    {
        /// <summary>
        /// Job is a plain 32-bit int, like ForceJobBean.JobType.
        /// </summary>
        public int Job;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Job);
        }

        public void Deserialize(BinaryReader reader)
        {
            Job = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Job == 0);
        }
    }

    /// <summary>
    /// Empty reply body.
    /// </summary>
    public class ResForceTakeOnJob : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }

    /// <summary>
    /// Tp 1 unlocks a bag slot, 2 a storage slot; the reply gives the new size.
    /// </summary>
    public class ReqUnlockPackageStorageCount : ISerializable
    {
        public int Tp;
        /// <summary>
        /// Two fields go out, the int Tp first and then the UnlockSlotType enum; Detect treats
        /// UnlockSlotType.None as the default.
        /// </summary>
        public UnlockSlotType UnlockSlotType;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Tp);
            writer.WriteEnum(UnlockSlotType);
        }

        public void Deserialize(BinaryReader reader)
        {
            Tp = reader.ReadInt32();
            UnlockSlotType = reader.ReadEnum<UnlockSlotType>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Tp == 0);
            writer.Detect(UnlockSlotType == UnlockSlotType.None);
        }
    }

    public class ResUnlockPackageStorageCount : ISerializable
    {
        /// <summary>
        /// The new size after the unlock, for example 41 after one slot is unlocked in a 40-slot
        /// bag.
        /// </summary>
        public int CurCount;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(CurCount);
        }

        public void Deserialize(BinaryReader reader)
        {
            CurCount = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(CurCount == 0);
        }
    }

    /// <summary>
    /// Empty body: no fields are written or read.
    /// </summary>
    public class ResAutoGameOption : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }

    public class ReqInputCheckLineString : ISerializable
    {
        /// <summary>
        /// One line of text, written with WriteString and read with ReadString.
        /// </summary>
        public string Line;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Line);
        }

        public void Deserialize(BinaryReader reader)
        {
            Line = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Line == "");
        }
    }

    /// <summary>
    /// Empty reply body; no fields come back.
    /// </summary>
    public class ResInputCheckLineString : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }
}
