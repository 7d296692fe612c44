/*
 * Message classes that each implement Serializer.ISerializable with three methods kept in
 * lockstep. Serialize writes the fields to the BinaryWriter, and Deserialize reads them back in
 * the same order. Detect passes the writer one flag per field, also in that order, telling whether
 * the field is at its default: zero, false, a None enum member, null, the empty string or an empty
 * collection. Nested data goes through WriteStruct and WriteStructList. StoneMark, declared at the
 * end, is serialized the same way inside ReqStonePutOn. Messages without fields leave all three
 * methods empty.
 */
using System;
using System.Collections.Generic;

namespace LogicSer
{
    public class ReqAlterName : Serializer.ISerializable
    {
        public string Name;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            // A single string makes up the whole payload.
            writer.WriteString(Name);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Name = reader.ReadString();
        }
        
        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(Name == "");
        }
    }
    public class ReqCdKeyReward : Serializer.ISerializable
    {
        public string Key;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteString(Key);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Key = reader.ReadString();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(Key == "");
        }
    }
    public class ReqCreateNewRole : Serializer.ISerializable
    {
        public string Name;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteString(Name);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Name = reader.ReadString();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            // Sends one flag, raised when Name equals the empty string.
            writer.Detect(Name == "");
        }

    }
    /// <summary>
    /// Has no fields: the three methods are empty, so the serialized body is empty.
    /// </summary>
    public class ReqEnterGame : Serializer.ISerializable
    {
        public void Serialize(Serializer.BinaryWriter writer)
        {
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
        }

        public void Detect(Serializer.BinaryWriter writer)
        {                
        }
    }
    public class ReqEquipItem : Serializer.ISerializable
    {
        /// <summary>
        /// EquipIndex is an enum written through WriteEnum; Detect treats its NoneEquip member as
        /// the empty value.
        /// </summary>
        public EquipIndex Index;
        public long ItemUid;
        public int Type;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            // The wire order is the enum, then the 64-bit item id, then the 32-bit Type.
            // Deserialize reads the same three in the same order.
            writer.WriteEnum<EquipIndex>(Index);
            writer.WriteInt64(ItemUid);
            writer.WriteInt32(Type);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Index = reader.ReadEnum<EquipIndex>();
            ItemUid = reader.ReadInt64();
            Type = reader.ReadInt32();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(Index == EquipIndex.NoneEquip);
            writer.Detect(ItemUid == 0);
            // Sends three flags, one per field, in the order Serialize writes them; Type is
            // flagged only at 0.
            writer.Detect(Type == 0);
        }
    }
    public class ReqLevelUpSkill : Serializer.ISerializable
    {
        public int SkillId;
        /// <summary>
        /// Hero goes out as a bool after SkillId, and its flag is raised when it is false.
        /// </summary>
        public bool Hero;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteInt32(SkillId);
            writer.WriteBool(Hero);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            SkillId = reader.ReadInt32();
            Hero = reader.ReadBool();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(SkillId == 0);
            writer.Detect(Hero == false);
        }

    }
    public class ReqLogin : Serializer.ISerializable
    {
        /// <summary>
        /// Token is the only field, so the message body is one string.
        /// </summary>
        public string Token;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteString(Token);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Token = reader.ReadString();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(Token == "");
        }
    }
    public class ReqLotteryPick : Serializer.ISerializable
    {
        /// <summary>
        /// The field has the same name as its enum type. In Detect, the left side of PickType ==
        /// PickType.None is the field and PickType.None is the enum member.
        /// </summary>
        public PickType PickType;
        public bool UseItem;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteEnum<PickType>(PickType);
            writer.WriteBool(UseItem);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            // Reads the enum first and then the bool, matching the write order in Serialize.
            PickType = reader.ReadEnum<PickType>();
            UseItem = reader.ReadBool();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(PickType == PickType.None);
            writer.Detect(UseItem == false);
        }

    }
    /// <summary>
    /// A request with no fields; all three methods are empty.
    /// </summary>
    public class ReqOfflineReward : Serializer.ISerializable
    {
        public void Serialize(Serializer.BinaryWriter writer)
        {
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
        }
    }
    /// <summary>
    /// Also has no fields, so nothing is written, read or flagged.
    /// </summary>
    public class ReqOpenSkillPanel : Serializer.ISerializable
    {
        public void Serialize(Serializer.BinaryWriter writer)
        {
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
        }
    }
    public class ReqRanKList : Serializer.ISerializable
    {
        /// <summary>
        /// RankType is a plain int rather than an enum, so Detect flags only the value 0.
        /// </summary>
        public int RankType;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteInt32(RankType);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            RankType = reader.ReadInt32();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(RankType == 0);
        }
    }
    public class ReqSendRedProfit : Serializer.ISerializable
    {
        public string Msg;
        public int Cnt;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            // Msg is written before Cnt. Both are flagged at their defaults, the empty string and
            // 0, in that order.
            writer.WriteString(Msg);
            writer.WriteInt32(Cnt);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Msg = reader.ReadString();
            Cnt = reader.ReadInt32();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(Msg == "");
            writer.Detect(Cnt == 0);
        }

    }
    public class ReqSetSkillOnPos : Serializer.ISerializable
    {
        public int SkillId;
        /// <summary>
        /// On is a bool written after SkillId, so On set to false raises its flag just as an unset
        /// field would.
        /// </summary>
        public bool On;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteInt32(SkillId);
            writer.WriteBool(On);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            SkillId = reader.ReadInt32();
            On = reader.ReadBool();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(SkillId == 0);
            writer.Detect(On == false);
        }

    }
    public class ReqStoneCombine : Serializer.ISerializable
    {
        public int ConvertToId;
        public System.Collections.Generic.List<long> ItemList = new System.Collections.Generic.List<long>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            // ConvertToId goes before the item id list on the wire, and Deserialize reads it first
            // for the same reason.
            writer.WriteInt32(ConvertToId);
            writer.WriteInt64List(ItemList);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            ConvertToId = reader.ReadInt32();
            // WriteInt64List and ReadInt64List move the whole list of 64-bit item ids. Deserialize
            // puts the list it reads in place of the initialized one.
            ItemList = reader.ReadInt64List();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(ConvertToId == 0);
            // The flag is true for a null or empty list, so a request with no item ids reports the
            // list as empty.
            writer.Detect(ItemList == null || ItemList.Count == 0);
        }
    }
    public class ReqStonePutOn : Serializer.ISerializable
    {
        /// <summary>
        /// The enum is written by WriteEnum, with the type argument inferred from Tp. Detect uses
        /// DiamondStoneType.None as the empty value.
        /// </summary>
        public DiamondStoneType Tp;
        /// <summary>
        /// Each StoneMark entry pairs an int Index with a long ItemUid, and its own Serialize
        /// writes them in that order.
        /// </summary>
        public System.Collections.Generic.List<StoneMark> Mark = new System.Collections.Generic.List<StoneMark>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteEnum(Tp);
            writer.WriteStructList(Mark);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Tp = reader.ReadEnum<DiamondStoneType>();
            Mark = reader.ReadStructList<StoneMark>();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(Tp == DiamondStoneType.None);
            writer.Detect(Mark == null || Mark.Count == 0);
        }
    }
    public class ReqStoneTakeOff : Serializer.ISerializable
    {
        public DiamondStoneType Tp;
        /// <summary>
        /// A plain int list written by WriteInt32List. ReqStonePutOn, by contrast, sends StoneMark
        /// entries that pair an index with an item id.
        /// </summary>
        public System.Collections.Generic.List<int> Index = new System.Collections.Generic.List<int>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteEnum(Tp);
            writer.WriteInt32List(Index);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Tp = reader.ReadEnum<DiamondStoneType>();
            Index = reader.ReadInt32List();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(Tp == DiamondStoneType.None);
            writer.Detect(Index == null || Index.Count == 0);
        }
    }
    public class ReqTakeRedProfit : Serializer.ISerializable
    {
        /// <summary>
        /// Uid is the only field, and a value of zero raises its flag.
        /// </summary>
        public long Uid;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteInt64(Uid);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Uid = reader.ReadInt64();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(Uid == 0);
        }

    }
    public class ReqUsedItem : Serializer.ISerializable
    {
        /// <summary>
        /// Sends the UseType enum and then a list of Item structs; Detect uses UseType.None as the
        /// enum's empty value.
        /// </summary>
        public UseType UseType;
        public System.Collections.Generic.List<Item> List = new System.Collections.Generic.List<Item>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteEnum<UseType>(UseType);
            writer.WriteStructList(List);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            UseType = reader.ReadEnum<UseType>();
            List = reader.ReadStructList<Item>();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(UseType == UseType.None);
            writer.Detect(List == null || List.Count == 0);
        }
    }
    /// <summary>
    /// Has no fields, so nothing is written or read.
    /// </summary>
    public class ResAlterName : Serializer.ISerializable
    {
        public void Serialize(Serializer.BinaryWriter writer)
        {
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
        }
        
        public void Detect(Serializer.BinaryWriter writer)
        {
        }
    }
    public class ResCdKeyReward : Serializer.ISerializable
    {
        /// <summary>
        /// Items are written as a struct list, and a null or empty list sets the only flag.
        /// </summary>
        public System.Collections.Generic.List<Item> List = new System.Collections.Generic.List<Item>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStructList<Item>(List);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            List = reader.ReadStructList<Item>();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(List == null || List.Count == 0);
        }
    }
    public class ResCreateNewRole : Serializer.ISerializable
    {
        public bool Succeed;
        /// <summary>
        /// A nested AccountInfo written with WriteStruct after the bool; Detect flags it only when
        /// it is null.
        /// </summary>
        public AccountInfo Info;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteBool(Succeed);
            writer.WriteStruct(Info);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Succeed = reader.ReadBool();
            // The struct is read after the bool, matching Serialize, and Info is replaced with the
            // instance ReadStruct returns.
            Info = reader.ReadStruct<AccountInfo>();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(Succeed == false);
            writer.Detect(Info == null);
        }

    }
    public class ResEnterGame : Serializer.ISerializable
    {
        public void Serialize(Serializer.BinaryWriter writer)
        {
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
        }
    }
    public class ResEquipItem : Serializer.ISerializable
    {
        /// <summary>
        /// The Equip struct is written first and then the TakeOff bool, and reading must follow
        /// that same order.
        /// </summary>
        public Equip CurWearing;
        public bool TakeOff;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStruct(CurWearing);
            writer.WriteBool(TakeOff);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            CurWearing = reader.ReadStruct<Equip>();
            TakeOff = reader.ReadBool();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            // Raises two flags: one for a null CurWearing and one for TakeOff set to false.
            writer.Detect(CurWearing == null);
            writer.Detect(TakeOff == false);
        }
    }
    public class ResLevelUpSkill : Serializer.ISerializable
    {
        public bool Succeed;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteBool(Succeed);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Succeed = reader.ReadBool();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(Succeed == false);
        }

    }
    public class ResLogin : Serializer.ISerializable
    {
        /// <summary>
        /// Uses the same layout as ResCreateNewRole: a bool followed by an AccountInfo struct.
        /// </summary>
        public bool IsNewHuman;
        public AccountInfo Info;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteBool(IsNewHuman);
            writer.WriteStruct(Info);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            IsNewHuman = reader.ReadBool();
            Info = reader.ReadStruct<AccountInfo>();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(IsNewHuman == false);
            writer.Detect(Info == null);
        }
    }
    /// <summary>
    /// A response with no fields, so all three methods are empty.
    /// </summary>
    public class ResLotteryPick : Serializer.ISerializable
    {
        public void Serialize(Serializer.BinaryWriter writer)
        {
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
        }

    }
    public class ResOfflineReward : Serializer.ISerializable
    {
        public System.Collections.Generic.List<Item> List = new System.Collections.Generic.List<Item>();
        /// <summary>
        /// A 32-bit int written after the item list; a value of zero raises its flag.
        /// </summary>
        public int Long;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStructList<Item>(List);
            writer.WriteInt32(Long);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            List = reader.ReadStructList<Item>();
            Long = reader.ReadInt32();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(List == null || List.Count == 0);
            writer.Detect(Long == 0);
        }

    }
    public class ResOpenSkillPanel : Serializer.ISerializable
    {
        /// <summary>
        /// A list of SkillInfo structs, which is the message's only field.
        /// </summary>
        public System.Collections.Generic.List<SkillInfo> Info = new System.Collections.Generic.List<SkillInfo>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStructList<SkillInfo>(Info);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Info = reader.ReadStructList<SkillInfo>();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(Info == null || Info.Count == 0);
        }
    }
    public class ResRanKList : Serializer.ISerializable
    {
        public System.Collections.Generic.List<RankBean> RankList = new System.Collections.Generic.List<RankBean>();
        /// <summary>
        /// A single RankBean written after RankList. Detect flags it only when it is null,
        /// separately from the list's own flag.
        /// </summary>
        public RankBean Self;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStructList<RankBean>(RankList);
            writer.WriteStruct<RankBean>(Self);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            RankList = reader.ReadStructList<RankBean>();
            // The list must be read before the single struct, in the same order Serialize wrote
            // them.
            Self = reader.ReadStruct<RankBean>();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(RankList == null || RankList.Count == 0);
            writer.Detect(Self == null);
        }
    }
    public class ResSendRedProfit : Serializer.ISerializable
    {
        /// <summary>
        /// A single bool whose flag is raised when it is false.
        /// </summary>
        public bool Succeed;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteBool(Succeed);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Succeed = reader.ReadBool();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(Succeed == false);
        }

    }
    public class ResSetSkillOnPos : Serializer.ISerializable
    {
        public bool Succeed;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteBool(Succeed);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Succeed = reader.ReadBool();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(Succeed == false);
        }

    }
    /// <summary>
    /// A response with no fields; its methods are empty.
    /// </summary>
    public class ResStoneCombine : Serializer.ISerializable
    {
        public void Serialize(Serializer.BinaryWriter writer)
        {            
            
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            
        }
    }
    public class ResStonePutOn : Serializer.ISerializable
    {
        /// <summary>
        /// Maps int keys to Item structs. WriteInt32Struct and ReadInt32Struct&lt;Item&gt; move the
        /// whole dictionary, and Deserialize replaces this instance with the reader's result.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Item> ItemMap = new System.Collections.Generic.Dictionary<int, Item>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteInt32Struct(ItemMap);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            ItemMap = reader.ReadInt32Struct<Item>();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(ItemMap == null || ItemMap.Count == 0);
        }
    }
    /// <summary>
    /// Has no fields, so its body is empty.
    /// </summary>
    public class ResStoneTakeOff : Serializer.ISerializable
    {

        public void Serialize(Serializer.BinaryWriter writer)
        {          
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {     
        }

        public void Detect(Serializer.BinaryWriter writer)
        {    
        }

    }
    public class ResTakeRedProfit : Serializer.ISerializable
    {
        /// <summary>
        /// A list of Item structs, which is the message's only field.
        /// </summary>
        public System.Collections.Generic.List<Item> List = new System.Collections.Generic.List<Item>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStructList<Item>(List);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            List = reader.ReadStructList<Item>();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(List == null || List.Count == 0);
        }
    }
    public class ResUsedItem : Serializer.ISerializable
    {
        public void Serialize(Serializer.BinaryWriter writer)
        {
            
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            
        }
    }
    /// <summary>
    /// The element type of ReqStonePutOn.Mark. It implements the same interface as the messages and
    /// is written as an int followed by a long.
    /// </summary>
    public class StoneMark : Serializer.ISerializable
    {
        public int Index;
        public long ItemUid;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteInt32(Index);
            writer.WriteInt64(ItemUid);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Index = reader.ReadInt32();
            ItemUid = reader.ReadInt64();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            // An Index of 0 raises the flag just as an unset one does, because 0 is the int
            // default.
            writer.Detect(Index == 0);
            writer.Detect(ItemUid == 0);
        }
    }
}
