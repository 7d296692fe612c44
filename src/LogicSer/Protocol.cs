/*
 * Defines message types that each convert a fixed set of public fields to and from a binary stream
 * through the Serializer writer and reader. Every class keeps one contract across three methods.
 * Serialize writes the fields in a fixed order, and Deserialize reads them back in exactly that
 * order into the same fields. Detect writes one boolean per field, in that same order, which is
 * true when the field holds its empty value. Nested structures such as Attribute or WLData go
 * through WriteStruct and ReadStruct, and lists and dictionaries go through the writer's matching
 * helpers. Any field that is added or moved must therefore be changed in all three methods
 * together.
 */
namespace LogicSer
{
    using Serializer;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Reply carrying two lists of strings, written and read in declaration order. Detect flags
    /// each list as empty when it is null or has no entries, so a null list and an empty one give
    /// the same flag.
    /// </summary>
    public class ResTakeRewardMail : ISerializable
    {
        /// <summary>
        /// Starts as an empty list so a freshly built message can be serialized without setting it;
        /// Deserialize replaces this instance with whatever ReadStringList returns.
        /// </summary>
        public List<string> MailUidList = new List<string>();
        public List<string> TimeOutList = new List<string>();

        public void Serialize(BinaryWriter writer)
        {
            // This write order fixes the stream layout. Both fields are string lists, so reading
            // them in the other order would put each list's data into the wrong field without any
            // error.
            writer.WriteStringList(MailUidList);
            writer.WriteStringList(TimeOutList);
        }

        public void Deserialize(BinaryReader reader)
        {
            MailUidList = reader.ReadStringList(); 
            TimeOutList = reader.ReadStringList(); 
        }

        public void Detect(BinaryWriter writer)
        {
            // One flag per field, in the same order Serialize writes them, true when the list is
            // null or holds no entries.
            writer.Detect((MailUidList == null || MailUidList.Count == 0));
            writer.Detect((TimeOutList == null || TimeOutList.Count == 0));
        }
    }
    
    /// <summary>
    /// Notice holding two Attribute values written back to back as nested structures; Detect flags
    /// each one only when it is null.
    /// </summary>
    public class AttributeNotify : ISerializable
    {
        public Attribute Sum;
        public Attribute Hero;

        public void Serialize(BinaryWriter writer)
        {
            // Sum is written before Hero, and Deserialize reads them in that order. Both have the
            // same type, so swapping either side would silently exchange the two values instead of
            // failing.
            writer.WriteStruct(Sum);
            writer.WriteStruct(Hero);
        }

        public void Deserialize(BinaryReader reader)
        {
            Sum = reader.ReadStruct<Attribute>(); 
            Hero = reader.ReadStruct<Attribute>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Sum == null)); 
            writer.Detect((Hero == null)); 
        }
    }
    
    /// <summary>
    /// Notice wrapping a single BattleSingleData written as one nested structure; its only flag is
    /// true when Data is null.
    /// </summary>
    public class BattleDataNotify : ISerializable
    {
        public BattleSingleData Data;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct(Data);
        }

        public void Deserialize(BinaryReader reader)
        {
            Data = reader.ReadStruct<BattleSingleData>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Data == null)); 
        }
    }
    
    /// <summary>
    /// Notice with two 32-bit integers, where zero is what Detect reports as empty for each.
    /// </summary>
    public class BattleFieldAutoChangeNotify : ISerializable
    {
        public int InstanceUid;
        public int MpId;

        public void Serialize(BinaryWriter writer)
        {
            // Both fields are int and nothing in the stream separates them, so reading them in a
            // different order than they are written here would swap InstanceUid and MpId without
            // any error.
            writer.WriteInt32(InstanceUid);
            writer.WriteInt32(MpId);
        }

        public void Deserialize(BinaryReader reader)
        {
            InstanceUid = reader.ReadInt32(); 
            MpId = reader.ReadInt32(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((InstanceUid == 0)); 
            writer.Detect((MpId == 0)); 
        }
    }
    
    /// <summary>
    /// Notice pairing a RoleBaseInfo structure with a 64-bit Uid; the structure comes first in the
    /// stream and the Uid after it.
    /// </summary>
    public class BattleRoleFlashKindInfoNotify : ISerializable
    {
        public RoleBaseInfo KindInfo;
        public long Uid;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct(KindInfo);
            writer.WriteInt64(Uid);
        }

        public void Deserialize(BinaryReader reader)
        {
            KindInfo = reader.ReadStruct<RoleBaseInfo>(); 
            Uid = reader.ReadInt64(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((KindInfo == null)); 
            // A Uid of zero is reported as empty; any other value, negative ones included, is
            // reported as set.
            writer.Detect((Uid == 0)); 
        }
    }
    
    /// <summary>
    /// Notice with an attacker name and a 64-bit attacker id; the string precedes the id in the
    /// stream.
    /// </summary>
    public class BeingAtkNotify : ISerializable
    {
        public string Attacker;
        public long AttackerUid;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Attacker);
            writer.WriteInt64(AttackerUid);
        }

        public void Deserialize(BinaryReader reader)
        {
            Attacker = reader.ReadString(); 
            AttackerUid = reader.ReadInt64(); 
        }

        public void Detect(BinaryWriter writer)
        {
            // The name is flagged when it equals the empty string and the id when it is zero.
            // These checks only compare values and leave the fields unchanged.
            writer.Detect((Attacker == "")); 
            writer.Detect((AttackerUid == 0)); 
        }
    }
    
    /// <summary>
    /// Notice carrying a list of Equip, a Killer name and a list of Item. Because the string sits
    /// between the two lists, Deserialize has to read the Equip list, then the name, then the Item
    /// list.
    /// </summary>
    public class BeingKilledNotify : ISerializable
    {
        public List<Equip> List = new List<Equip>();
        public string Killer;
        public List<Item> ItemList = new List<Item>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(List);
            writer.WriteString(Killer);
            writer.WriteStructList(ItemList);
        }

        public void Deserialize(BinaryReader reader)
        {
            // Assigning here replaces the list created by the field initializer, so any reference
            // still held to the old list will not see the received entries.
            List = reader.ReadStructList<Equip>(); 
            Killer = reader.ReadString(); 
            ItemList = reader.ReadStructList<Item>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((List == null || List.Count == 0));
            writer.Detect((Killer == ""));
            writer.Detect((ItemList == null || ItemList.Count == 0));
        }
    }
    
    /// <summary>
    /// Notice whose stream order differs from its declaration order, because Count is written
    /// before the Item list. Detect follows the stream order, so its flags come out as Count, Item,
    /// BuyType, CnfId.
    /// </summary>
    public class ChargeNotify : ISerializable
    {
        public List<Item> Item = new List<Item>();
        public int Count;
        public GameBuyType BuyType;
        public int CnfId;

        public void Serialize(BinaryWriter writer)
        {
            // Count goes first even though Item is declared first. Deserialize and Detect rely on
            // this order, so moving this line means moving the matching lines in both.
            writer.WriteInt32(Count);
            writer.WriteStructList(Item);
            // The enum is written through WriteEnum and read back with ReadEnum<GameBuyType>, so
            // both ends must agree on the enum's members.
            writer.WriteEnum(BuyType);
            writer.WriteInt32(CnfId);
        }

        public void Deserialize(BinaryReader reader)
        {
            Count = reader.ReadInt32(); 
            Item = reader.ReadStructList<Item>(); 
            BuyType = reader.ReadEnum<GameBuyType>(); 
            CnfId = reader.ReadInt32(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Count == 0)); 
            writer.Detect((Item == null || Item.Count == 0));
            // Detect reports BuyType as empty when it equals GameBuyType.GoldDiamond; every other
            // member is reported as set.
            writer.Detect((BuyType == GameBuyType.GoldDiamond));
            writer.Detect((CnfId == 0)); 
        }
    }
    
    /// <summary>
    /// Notice carrying only a list of Equip; a null or empty list gives a true flag.
    /// </summary>
    public class EquipListFlashNotify : ISerializable
    {
        public List<Equip> List = new List<Equip>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(List);
        }

        public void Deserialize(BinaryReader reader)
        {
            List = reader.ReadStructList<Equip>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((List == null || List.Count == 0));
        }
    }
    
    /// <summary>
    /// Notice with one string, Msg, and one flag that is true when Msg is the empty string.
    /// </summary>
    public class GameLineNoticeNotify : ISerializable
    {
        public string Msg;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Msg);
        }

        public void Deserialize(BinaryReader reader)
        {
            Msg = reader.ReadString(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Msg == "")); 
        }
    }
    
    /// <summary>
    /// Same layout as GameLineNoticeNotify, with Bulletin as the only string field.
    /// </summary>
    public class GuildBulletinNotify : ISerializable
    {
        public string Bulletin;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Bulletin);
        }

        public void Deserialize(BinaryReader reader)
        {
            Bulletin = reader.ReadString(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Bulletin == "")); 
        }
    }
    
    /// <summary>
    /// Notice with a guild name followed by a 32-bit GuildId, where zero is the empty value for the
    /// id.
    /// </summary>
    public class GuildEnterNotify : ISerializable
    {
        public string GuildName;
        public int GuildId;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(GuildName);
            writer.WriteInt32(GuildId);
        }

        public void Deserialize(BinaryReader reader)
        {
            GuildName = reader.ReadString(); 
            GuildId = reader.ReadInt32(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((GuildName == "")); 
            writer.Detect((GuildId == 0)); 
        }
    }

    /// <summary>
    /// Notice with one nested GuildPerson; Detect flags it only when Person is null.
    /// </summary>
    public class GuildRequestNotify : ISerializable
    {
        public GuildPerson Person;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct(Person);
        }

        public void Deserialize(BinaryReader reader)
        {
            Person = reader.ReadStruct<GuildPerson>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Person == null));
        }
    }
    
    /// <summary>
    /// Has no fields: Serialize writes nothing, Deserialize reads nothing and Detect writes no
    /// flags, so this class adds no bytes to the stream.
    /// </summary>
    public class GuildTransportNotify : ISerializable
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
    /// Notice with a 64-bit Uid, two strings and a 32-bit Count, written in that order. The two
    /// strings are back to back, so reading them in the other order would swap SendRoleName and Msg
    /// without error.
    /// </summary>
    public class HongBaoNotify : ISerializable
    {
        public long Uid;
        public string SendRoleName;
        public string Msg;
        public int Count;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(Uid);
            writer.WriteString(SendRoleName);
            writer.WriteString(Msg);
            writer.WriteInt32(Count);
        }

        public void Deserialize(BinaryReader reader)
        {
            Uid = reader.ReadInt64(); 
            SendRoleName = reader.ReadString(); 
            Msg = reader.ReadString(); 
            Count = reader.ReadInt32(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Uid == 0)); 
            writer.Detect((SendRoleName == "")); 
            writer.Detect((Msg == "")); 
            writer.Detect((Count == 0)); 
        }
    }
    
    /// <summary>
    /// Notice with an Item list followed by a bool, which is written after the list.
    /// </summary>
    public class ItemChangeNotify : ISerializable
    {
        public List<Item> List = new List<Item>();
        public bool Show;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(List);
            writer.WriteBool(Show);
        }

        public void Deserialize(BinaryReader reader)
        {
            List = reader.ReadStructList<Item>(); 
            Show = reader.ReadBool(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((List == null || List.Count == 0));
            // Bools are flagged through their negation, so false counts as empty and true as set.
            writer.Detect((!Show));
        }
    }
    
    /// <summary>
    /// Notice with a name in DeadRole followed by a list of Item; the string must be read before
    /// the list.
    /// </summary>
    public class KilledPersonNotify : ISerializable
    {
        public string DeadRole;
        public List<Item> ItemList = new List<Item>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(DeadRole);
            writer.WriteStructList(ItemList);
        }

        public void Deserialize(BinaryReader reader)
        {
            DeadRole = reader.ReadString(); 
            ItemList = reader.ReadStructList<Item>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((DeadRole == ""));
            writer.Detect((ItemList == null || ItemList.Count == 0));
        }
    }
    
    /// <summary>
    /// Notice carrying a list of MainlineTaskBean, with one flag that is true for a null or empty
    /// list.
    /// </summary>
    public class MainLineTaskNotify : ISerializable
    {
        public List<MainlineTaskBean> List = new List<MainlineTaskBean>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(List);
        }

        public void Deserialize(BinaryReader reader)
        {
            List = reader.ReadStructList<MainlineTaskBean>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((List == null || List.Count == 0));
        }
    }
    
    /// <summary>
    /// Fieldless like GuildTransportNotify, so all three methods leave the stream untouched.
    /// </summary>
    public class MapAutoKickNotify : ISerializable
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
    /// Notice with a Question string followed by a list of strings in Img; the single string comes
    /// before the list in the stream.
    /// </summary>
    public class MapCheckAliveNotify : ISerializable
    {
        public string Question;
        public List<string> Img = new List<string>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Question);
            writer.WriteStringList(Img);
        }

        public void Deserialize(BinaryReader reader)
        {
            Question = reader.ReadString(); 
            Img = reader.ReadStringList(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Question == ""));
            writer.Detect((Img == null || Img.Count == 0));
        }
    }
    
    /// <summary>
    /// Notice with a single 32-bit Point; a Point of zero is reported as empty, and negative values
    /// are reported as set.
    /// </summary>
    public class PkPointNotify : ISerializable
    {
        public int Point;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Point);
        }

        public void Deserialize(BinaryReader reader)
        {
            Point = reader.ReadInt32(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Point == 0)); 
        }
    }
    
    /// <summary>
    /// Notice carrying a list of BattleRoleRecover structures in MsgList, flagged when null or
    /// empty.
    /// </summary>
    public class RecoverNotify : ISerializable
    {
        public List<BattleRoleRecover> MsgList = new List<BattleRoleRecover>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(MsgList);
        }

        public void Deserialize(BinaryReader reader)
        {
            MsgList = reader.ReadStructList<BattleRoleRecover>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((MsgList == null || MsgList.Count == 0));
        }
    }
    
    /// <summary>
    /// Notice with one 32-bit Rate, where zero is the empty value.
    /// </summary>
    public class RecycleRateChangeNotify : ISerializable
    {
        public int Rate;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Rate);
        }

        public void Deserialize(BinaryReader reader)
        {
            Rate = reader.ReadInt32(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Rate == 0)); 
        }
    }
    
    /// <summary>
    /// No fields, so its body is empty in both directions and Detect emits nothing.
    /// </summary>
    public class ZeroTimeInvokeNotify : ISerializable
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
    /// Request without fields, so nothing is written or read for it here.
    /// </summary>
    public class ReqCompleteMainLineTask : ISerializable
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
    /// Request with a 64-bit ItemUid and a bool Wearing, in that order; Detect reports Wearing as
    /// empty when it is false.
    /// </summary>
    public class ReqEquipRefine : ISerializable
    {
        public long ItemUid;
        public bool Wearing;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(ItemUid);
            writer.WriteBool(Wearing);
        }

        public void Deserialize(BinaryReader reader)
        {
            ItemUid = reader.ReadInt64(); 
            Wearing = reader.ReadBool(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((ItemUid == 0)); 
            writer.Detect((!Wearing));
        }
    }
    
    /// <summary>
    /// Uid is a list written by WriteInt64List, so the request can name any number of 64-bit ids,
    /// including none.
    /// </summary>
    public class ReqEquipUnlock : ISerializable
    {
        public List<long> Uid = new List<long>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64List(Uid);
        }

        public void Deserialize(BinaryReader reader)
        {
            Uid = reader.ReadInt64List(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Uid == null || Uid.Count == 0));
        }
    }
    
    /// <summary>
    /// Request without fields, so its three methods do nothing.
    /// </summary>
    public class ReqGameCommonData : ISerializable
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
    /// Fieldless request, so it contributes no bytes and no flags.
    /// </summary>
    public class ReqGameRecycleAdInCreaseTime : ISerializable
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
    /// Fieldless request, so it contributes no bytes and no flags.
    /// </summary>
    public class ReqGameRecycleReset : ISerializable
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
    /// Fieldless request, so it contributes no bytes and no flags.
    /// </summary>
    public class ReqGetStorageData : ISerializable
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
    /// Request carrying one 64-bit ItemUid, flagged empty at zero.
    /// </summary>
    public class ReqHeroExpLvUp : ISerializable
    {
        public long ItemUid;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(ItemUid);
        }

        public void Deserialize(BinaryReader reader)
        {
            ItemUid = reader.ReadInt64(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((ItemUid == 0)); 
        }
    }
    
    /// <summary>
    /// Request with an id, a bool and an EquipIndex, written in that order. Detect treats zero,
    /// false and EquipIndex.NoneEquip as the empty values.
    /// </summary>
    public class ReqHeroWearingEquip : ISerializable
    {
        public long ItemUid;
        public bool IsWearing;
        public EquipIndex Index;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(ItemUid);
            writer.WriteBool(IsWearing);
            writer.WriteEnum(Index);
        }

        public void Deserialize(BinaryReader reader)
        {
            ItemUid = reader.ReadInt64(); 
            IsWearing = reader.ReadBool(); 
            Index = reader.ReadEnum<EquipIndex>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((ItemUid == 0)); 
            writer.Detect((!IsWearing));
            writer.Detect((Index == EquipIndex.NoneEquip));
        }
    }
    
    /// <summary>
    /// Request with one 64-bit Uid, flagged empty at zero.
    /// </summary>
    public class ReqHeroZhuHun : ISerializable
    {
        public long Uid;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(Uid);
        }

        public void Deserialize(BinaryReader reader)
        {
            Uid = reader.ReadInt64(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Uid == 0)); 
        }
    }
    
    /// <summary>
    /// Request with one 64-bit ItemUid. Its layout is the same as ReqTakeItemFormStorage, so both
    /// produce identical bytes for the same id, and their bodies alone cannot tell them apart.
    /// </summary>
    public class ReqInsertItemToStorage : ISerializable
    {
        public long ItemUid;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(ItemUid);
        }

        public void Deserialize(BinaryReader reader)
        {
            ItemUid = reader.ReadInt64(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((ItemUid == 0)); 
        }
    }
    
    /// <summary>
    /// Request with a FashionType enum, a bool and a 32-bit Cnt. FashionType.None, false and zero
    /// are the values Detect treats as empty.
    /// </summary>
    public class ReqLevelUpFashion : ISerializable
    {
        public FashionType FashionType;
        public bool RankUp;
        public int Cnt;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum(FashionType);
            writer.WriteBool(RankUp);
            writer.WriteInt32(Cnt);
        }

        public void Deserialize(BinaryReader reader)
        {
            FashionType = reader.ReadEnum<FashionType>(); 
            RankUp = reader.ReadBool(); 
            Cnt = reader.ReadInt32(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((FashionType == FashionType.None));
            writer.Detect((!RankUp));
            writer.Detect((Cnt == 0)); 
        }
    }
    
    /// <summary>
    /// Request with a FashionType followed by an int FashionStyle. The enum is written first, so
    /// Deserialize must call ReadEnum before ReadInt32.
    /// </summary>
    public class ReqSetFashionWearingState : ISerializable
    {
        public FashionType FashionType;
        public int FashionStyle;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum(FashionType);
            writer.WriteInt32(FashionStyle);
        }

        public void Deserialize(BinaryReader reader)
        {
            FashionType = reader.ReadEnum<FashionType>(); 
            FashionStyle = reader.ReadInt32(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((FashionType == FashionType.None));
            writer.Detect((FashionStyle == 0)); 
        }
    }
    
    /// <summary>
    /// Request carrying only an EquipIndex, where NoneEquip is its empty value.
    /// </summary>
    public class ReqStrengthEquipSlot : ISerializable
    {
        public EquipIndex Index;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum(Index);
        }

        public void Deserialize(BinaryReader reader)
        {
            Index = reader.ReadEnum<EquipIndex>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Index == EquipIndex.NoneEquip));
        }
    }
    
    /// <summary>
    /// Same body as ReqInsertItemToStorage: a single 64-bit ItemUid.
    /// </summary>
    public class ReqTakeItemFormStorage : ISerializable
    {
        public long ItemUid;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(ItemUid);
        }

        public void Deserialize(BinaryReader reader)
        {
            ItemUid = reader.ReadInt64(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((ItemUid == 0)); 
        }
    }
    
    /// <summary>
    /// Reply carrying NewTask, a list of MainlineTaskBean handled the same way as the list in
    /// MainLineTaskNotify.
    /// </summary>
    public class ResCompleteMainLineTask : ISerializable
    {
        public List<MainlineTaskBean> NewTask = new List<MainlineTaskBean>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(NewTask);
        }

        public void Deserialize(BinaryReader reader)
        {
            NewTask = reader.ReadStructList<MainlineTaskBean>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((NewTask == null || NewTask.Count == 0));
        }
    }
    
    /// <summary>
    /// Reply holding a single nested Attribute, flagged only when null.
    /// </summary>
    public class ResEquipRefine : ISerializable
    {
        public Attribute StarAttribute;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct(StarAttribute);
        }

        public void Deserialize(BinaryReader reader)
        {
            StarAttribute = reader.ReadStruct<Attribute>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((StarAttribute == null)); 
        }
    }
    
    /// <summary>
    /// Reply holding a map from 64-bit keys to Attribute values, written with WriteInt64Struct and
    /// read with ReadInt64Struct&lt;Attribute&gt;. Deserialize replaces the dictionary made by the
    /// initializer, and a null map gives the same flag as an empty one.
    /// </summary>
    public class ResEquipUnlock : ISerializable
    {
        public Dictionary<long, Attribute> Super = new Dictionary<long, Attribute>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64Struct(Super);
        }

        public void Deserialize(BinaryReader reader)
        {
            Super = reader.ReadInt64Struct<Attribute>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Super == null || Super.Count == 0));
        }
    }
    
    /// <summary>
    /// Reply combining a nested WLData with two ints and a bool. WLData is itself one of the
    /// ISerializable classes in this namespace and is nested here through WriteStruct and
    /// ReadStruct&lt;WLData&gt;, ahead of TianGuanLevel.
    /// </summary>
    public class ResGameCommonData : ISerializable
    {
        public WLData WLData;
        public int TianGuanLevel;
        public int YaoTaLevel;
        public bool YaoTaCanReset; // 妖塔是否可以重置

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct(WLData);
            writer.WriteInt32(TianGuanLevel);
            writer.WriteInt32(YaoTaLevel);
            writer.WriteBool(YaoTaCanReset);
        }

        public void Deserialize(BinaryReader reader)
        {
            WLData = reader.ReadStruct<WLData>(); 
            TianGuanLevel = reader.ReadInt32(); 
            YaoTaLevel = reader.ReadInt32(); 
            YaoTaCanReset = reader.ReadBool(); 
        }

        public void Detect(BinaryWriter writer)
        {
            // Only a null WLData counts as empty here; a WLData whose four ints are all zero is
            // still reported as set.
            writer.Detect((WLData == null)); 
            writer.Detect((TianGuanLevel == 0)); 
            writer.Detect((YaoTaLevel == 0)); 
            // Negated like the other bools, so false is the empty value.
            writer.Detect((!YaoTaCanReset)); 
        }
    }
    
    /// <summary>
    /// Fieldless reply, so all three methods are empty.
    /// </summary>
    public class ResGameRecycleAdInCreaseTime : ISerializable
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
    /// Reply with one 32-bit RateNow, flagged empty at zero.
    /// </summary>
    public class ResGameRecycleReset : ISerializable
    {
        public int RateNow;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(RateNow);
        }

        public void Deserialize(BinaryReader reader)
        {
            RateNow = reader.ReadInt32(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((RateNow == 0)); 
        }
    }
    
    /// <summary>
    /// Reply carrying a list of Item in List, flagged when null or empty.
    /// </summary>
    public class ResGetStorageData : ISerializable
    {
        public List<Item> List = new List<Item>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(List);
        }

        public void Deserialize(BinaryReader reader)
        {
            List = reader.ReadStructList<Item>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((List == null || List.Count == 0));
        }
    }
    
    /// <summary>
    /// Reply with a 64-bit CurExp followed by a 32-bit CurLv. The two widths differ, so the reader
    /// must call ReadInt64 and then ReadInt32 in this order, or it would consume the wrong number
    /// of bytes.
    /// </summary>
    public class ResHeroExpLvUp : ISerializable
    {
        public long CurExp;
        public int CurLv;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(CurExp);
            writer.WriteInt32(CurLv);
        }

        public void Deserialize(BinaryReader reader)
        {
            CurExp = reader.ReadInt64(); 
            CurLv = reader.ReadInt32(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((CurExp == 0)); 
            writer.Detect((CurLv == 0)); 
        }
    }
    
    /// <summary>
    /// Reply with two nested structures, an Equip and an Attribute, each flagged only when null.
    /// </summary>
    public class ResHeroWearingEquip : ISerializable
    {
        public Equip CurWearing;
        public Attribute CurAttribute;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct(CurWearing);
            writer.WriteStruct(CurAttribute);
        }

        public void Deserialize(BinaryReader reader)
        {
            CurWearing = reader.ReadStruct<Equip>(); 
            CurAttribute = reader.ReadStruct<Attribute>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((CurWearing == null)); 
            writer.Detect((CurAttribute == null)); 
        }
    }
    
    /// <summary>
    /// Reply holding a map from int to int, written by WriteInt32Int32. Deserialize swaps in the
    /// dictionary that ReadInt32Int32 returns.
    /// </summary>
    public class ResHeroZhuHun : ISerializable
    {
        public Dictionary<int, int> RateMap = new Dictionary<int, int>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32Int32(RateMap);
        }

        public void Deserialize(BinaryReader reader)
        {
            RateMap = reader.ReadInt32Int32(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((RateMap == null || RateMap.Count == 0));
        }
    }
    
    /// <summary>
    /// Fieldless reply, so nothing is written, read or flagged.
    /// </summary>
    public class ResInsertItemToStorage : ISerializable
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
    /// Reply with two 32-bit ints, CurLevel then Exp. Both are int, so a swapped read order would
    /// exchange them silently.
    /// </summary>
    public class ResLevelUpFashion : ISerializable
    {
        public int CurLevel;
        public int Exp;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(CurLevel);
            writer.WriteInt32(Exp);
        }

        public void Deserialize(BinaryReader reader)
        {
            CurLevel = reader.ReadInt32(); 
            Exp = reader.ReadInt32(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((CurLevel == 0)); 
            writer.Detect((Exp == 0)); 
        }
    }
    
    /// <summary>
    /// Fieldless reply, so nothing is written, read or flagged.
    /// </summary>
    public class ResSetFashionWearingState : ISerializable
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
    /// Reply with a 32-bit CurLevel followed by an EquipIndex. The level comes first, so
    /// Deserialize reads ReadInt32 before ReadEnum&lt;EquipIndex&gt;.
    /// </summary>
    public class ResStrengthEquipSlot : ISerializable
    {
        public int CurLevel;
        public EquipIndex Index;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(CurLevel);
            writer.WriteEnum(Index);
        }

        public void Deserialize(BinaryReader reader)
        {
            CurLevel = reader.ReadInt32(); 
            Index = reader.ReadEnum<EquipIndex>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((CurLevel == 0)); 
            writer.Detect((Index == EquipIndex.NoneEquip));
        }
    }
    
    /// <summary>
    /// Fieldless reply, so nothing is written, read or flagged.
    /// </summary>
    public class ResTakeItemFormStorage : ISerializable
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
    /// Structure of four 32-bit ints used as the WLData field of ResGameCommonData. All four are
    /// int, so their order in Serialize and Deserialize is the only thing that keeps them apart in
    /// the stream.
    /// </summary>
    public class WLData : ISerializable
    {
        public int WLDefenceLevel;
        public int WLAttackLevel;
        public int WLStage;
        public int WLFiveStage;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(WLDefenceLevel);
            writer.WriteInt32(WLAttackLevel);
            writer.WriteInt32(WLStage);
            writer.WriteInt32(WLFiveStage);
        }

        public void Deserialize(BinaryReader reader)
        {
            WLDefenceLevel = reader.ReadInt32(); 
            WLAttackLevel = reader.ReadInt32(); 
            WLStage = reader.ReadInt32(); 
            WLFiveStage = reader.ReadInt32(); 
        }

        public void Detect(BinaryWriter writer)
        {
            // Each field is flagged empty at zero. These four flags are separate from the single
            // null check that ResGameCommonData makes on the whole structure.
            writer.Detect((WLDefenceLevel == 0)); 
            writer.Detect((WLAttackLevel == 0)); 
            writer.Detect((WLStage == 0)); 
            writer.Detect((WLFiveStage == 0)); 
        }
    }

    /// <summary>
    /// Request with a list of RecycleSet in RecycleLevels; a null or empty list is its only empty
    /// case.
    /// </summary>
    public class ReqAutoGameOption : ISerializable
    {
        public List<RecycleSet> RecycleLevels = new List<RecycleSet>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(RecycleLevels);
        }

        public void Deserialize(BinaryReader reader)
        {
            RecycleLevels = reader.ReadStructList<RecycleSet>(); 
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect((RecycleLevels == null || RecycleLevels.Count == 0));
        }
    }
}
