/*
 * Holds the full player account snapshot: identity and level, map, worn Equip and the Package,
 * daily and guild state, skills, HeroData, three stone index maps, LiCai state, Zhanling and
 * FashionInfo progress, RecycleLevels and MainlineTask. Serialize writes 34 fields in declared
 * order, and Deserialize must read them back in that exact order, because one misplaced read
 * shifts every later field. Detect emits 34 matching flags. Several members are nested messages
 * that carry their own three methods.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class AccountInfo:ISerializable { 
/// <summary>
/// The collections start out empty, but Deserialize replaces each one with the instance the reader
/// returns. Package, RoleAttribute, VideoTimes, HeroData, Zhanling and FashionInfo may be null.
/// </summary>
public long UUID;public int Level;public string SdkName;public int ForceId;public string Name;public int MapId;public List<Equip> Equip=new List<Equip>() ;public Package Package;public List<int> SevenDayTaked=new List<int>() ;public long ServerTime;public List<EquipSlotStrength> SlotList=new List<EquipSlotStrength>() ;public long CurExp;public Attribute RoleAttribute;public long LeftRateTime;public int ExpRate;public long DiamondUseCnt;public int PkPint;public VideoTimes VideoTimes;public string ServerName;public string GuildName;public int GuildId;public List<SkillInfo> SkillList=new List<SkillInfo>() ;public HeroData HeroData;public int SignDay;public int OfflineTimeSec;public Dictionary<int,Item> RedStoneIndexMap=new Dictionary<int,Item>() ;public Dictionary<int,Item> YellowStoneIndexMap=new Dictionary<int,Item>() ;public Dictionary<int,Item> GreenStoneIndexMap=new Dictionary<int,Item>() ;public bool LiCai;public List<int> LiCaiRewardTake=new List<int>() ;public ZhanLing Zhanling;public FashionInfo FashionInfo;public List<RecycleSet> RecycleLevels=new List<RecycleSet>() ;public List<MainlineTaskBean> MainlineTask=new List<MainlineTaskBean>() ;
public void Serialize(BinaryWriter writer){
writer.WriteInt64(UUID);
writer.WriteInt32(Level);
writer.WriteString(SdkName);
writer.WriteInt32(ForceId);
writer.WriteString(Name);
writer.WriteInt32(MapId);
 writer.WriteStructList(Equip);
 writer.WriteStruct(Package);
 writer.WriteInt32List(SevenDayTaked);
writer.WriteInt64(ServerTime);
 writer.WriteStructList(SlotList);
writer.WriteInt64(CurExp);
// RoleAttribute is an Attribute holding 23 ints, and HeroData later carries its own separate
// Attribute and Equip list.
writer.WriteStruct(RoleAttribute);
writer.WriteInt64(LeftRateTime);
writer.WriteInt32(ExpRate);
writer.WriteInt64(DiamondUseCnt);
writer.WriteInt32(PkPint);
writer.WriteStruct(VideoTimes);
writer.WriteString(ServerName);
writer.WriteString(GuildName);
writer.WriteInt32(GuildId);
writer.WriteStructList(SkillList);
writer.WriteStruct(HeroData);
writer.WriteInt32(SignDay);
writer.WriteInt32(OfflineTimeSec);
// The Red, Yellow and Green stone maps each map an int index to an Item and use the Int32-keyed
// map helpers. They must stay in this order, matching the three reads.
writer.WriteInt32Struct(RedStoneIndexMap);
writer.WriteInt32Struct(YellowStoneIndexMap);
writer.WriteInt32Struct(GreenStoneIndexMap);
// LiCai is a plain bool, and LiCaiRewardTake, an int list, follows it directly on the wire.
writer.WriteBool(LiCai);
writer.WriteInt32List(LiCaiRewardTake);
 writer.WriteStruct(Zhanling);
 writer.WriteStruct(FashionInfo);
writer.WriteStructList(RecycleLevels);
writer.WriteStructList(MainlineTask);
}
/// <summary>
/// The type passed to each ReadStruct and ReadStructList call must match the field's own type, e.g.
/// ReadStruct&lt;ZhanLing&gt; for Zhanling.
/// </summary>
public void Deserialize(BinaryReader reader){
 UUID=reader.ReadInt64();
 Level=reader.ReadInt32();
 SdkName=reader.ReadString();
 ForceId=reader.ReadInt32();
 Name=reader.ReadString();
 MapId=reader.ReadInt32();
 Equip=reader.ReadStructList<Equip>();
 Package=reader.ReadStruct<Package>();
 SevenDayTaked=reader.ReadInt32List();
 ServerTime=reader.ReadInt64();
 SlotList=reader.ReadStructList<EquipSlotStrength>();
 CurExp=reader.ReadInt64();
 RoleAttribute=reader.ReadStruct<Attribute>();
 LeftRateTime=reader.ReadInt64();
 ExpRate=reader.ReadInt32();
 DiamondUseCnt=reader.ReadInt64();
 PkPint=reader.ReadInt32();
 VideoTimes=reader.ReadStruct<VideoTimes>();
 ServerName=reader.ReadString();
 GuildName=reader.ReadString();
 GuildId=reader.ReadInt32();
 SkillList=reader.ReadStructList<SkillInfo>();
 HeroData=reader.ReadStruct<HeroData>();
 SignDay=reader.ReadInt32();
 OfflineTimeSec=reader.ReadInt32();
 RedStoneIndexMap=reader.ReadInt32Struct<Item>();
 YellowStoneIndexMap=reader.ReadInt32Struct<Item>();
 GreenStoneIndexMap=reader.ReadInt32Struct<Item>();
 LiCai=reader.ReadBool();
 LiCaiRewardTake=reader.ReadInt32List();
 Zhanling=reader.ReadStruct<ZhanLing>();
 FashionInfo=reader.ReadStruct<FashionInfo>();
 RecycleLevels=reader.ReadStructList<RecycleSet>();
 MainlineTask=reader.ReadStructList<MainlineTaskBean>();
}
/// <summary>
/// Treats 0, "", false, null and empty collections as unset, one flag per field in write order.
/// </summary>
public void Detect(BinaryWriter writer){
writer.Detect(UUID==0);
writer.Detect(Level==0);
writer.Detect(SdkName=="");
writer.Detect(ForceId==0);
writer.Detect(Name=="");
writer.Detect(MapId==0);
writer.Detect(Equip==null||Equip.Count==0);
writer.Detect(Package==null);
writer.Detect(SevenDayTaked==null||SevenDayTaked.Count==0);
writer.Detect(ServerTime==0);
writer.Detect(SlotList==null||SlotList.Count==0);
writer.Detect(CurExp==0);
writer.Detect(RoleAttribute==null);
writer.Detect(LeftRateTime==0);
writer.Detect(ExpRate==0);
writer.Detect(DiamondUseCnt==0);
writer.Detect(PkPint==0);
writer.Detect(VideoTimes==null);
writer.Detect(ServerName=="");
writer.Detect(GuildName=="");
writer.Detect(GuildId==0);
writer.Detect(SkillList==null||SkillList.Count==0);
writer.Detect(HeroData==null);
writer.Detect(SignDay==0);
writer.Detect(OfflineTimeSec==0);
writer.Detect(RedStoneIndexMap==null||RedStoneIndexMap.Count==0);
writer.Detect(YellowStoneIndexMap==null||YellowStoneIndexMap.Count==0);
writer.Detect(GreenStoneIndexMap==null||GreenStoneIndexMap.Count==0);
writer.Detect(LiCai==false);
writer.Detect(LiCaiRewardTake==null||LiCaiRewardTake.Count==0);
writer.Detect(Zhanling==null);
writer.Detect(FashionInfo==null);
writer.Detect(RecycleLevels==null||RecycleLevels.Count==0);
writer.Detect(MainlineTask==null||MainlineTask.Count==0);
}
} }
