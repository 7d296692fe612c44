/*
 * Describes a role entering a battle: its Uid, current and max HP/MP, CampType, Location, a
 * RoleBaseInfo in BattleKind, and an Attribute in Oldattribute. BattleSingleData.RoleList holds
 * these, and the three nested objects are written after the scalars.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class SpawnRole:ISerializable { 
public long Uid;public int Hp;public int Mp;public int MaxHp;public int MaxMp;public CampType CampType;public Position Location;public RoleBaseInfo BattleKind;public Attribute Oldattribute;
public void Serialize(BinaryWriter writer){
writer.WriteInt64(Uid);
writer.WriteInt32(Hp);
writer.WriteInt32(Mp);
writer.WriteInt32(MaxHp);
writer.WriteInt32(MaxMp);
 // CampType is written through the enum helper and read back with ReadEnum<CampType>, so its enum
 // values must match on both sides.
 writer.WriteEnum(CampType);
 writer.WriteStruct(Location);
 writer.WriteStruct(BattleKind);
 writer.WriteStruct(Oldattribute);
}
public void Deserialize(BinaryReader reader){
 Uid=reader.ReadInt64();
 Hp=reader.ReadInt32();
 Mp=reader.ReadInt32();
 MaxHp=reader.ReadInt32();
 MaxMp=reader.ReadInt32();
 CampType=reader.ReadEnum<CampType>();
 Location=reader.ReadStruct<Position>();
 BattleKind=reader.ReadStruct<RoleBaseInfo>();
 Oldattribute=reader.ReadStruct<Attribute>();
}
public void Detect(BinaryWriter writer){
writer.Detect(Uid==0);
writer.Detect(Hp==0);
writer.Detect(Mp==0);
writer.Detect(MaxHp==0);
writer.Detect(MaxMp==0);
// CampType.Friend counts as the default camp, and each of the three nested objects is flagged only
// when it is null.
writer.Detect(CampType==CampType.Friend);
writer.Detect(Location==null);
writer.Detect(BattleKind==null);
writer.Detect(Oldattribute==null);
}
} }
