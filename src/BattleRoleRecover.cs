/*
 * Carries the HP and MP state of the role with the given Uid after recovery: Hp and Mp next to
 * CurHp and CurMp. It is listed in FastBattleData.Recover, and all five fields are written and
 * read in declared order.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class BattleRoleRecover:ISerializable { 
public long Uid;public int Hp;public int CurHp;public int Mp;public int CurMp; 
public void Serialize(BinaryWriter writer){
writer.WriteInt64(Uid);
writer.WriteInt32(Hp);
writer.WriteInt32(CurHp);
writer.WriteInt32(Mp);
writer.WriteInt32(CurMp);
}
public void Deserialize(BinaryReader reader){
 Uid=reader.ReadInt64();
 Hp=reader.ReadInt32();
 CurHp=reader.ReadInt32();
 Mp=reader.ReadInt32();
 CurMp=reader.ReadInt32();
}
public void Detect(BinaryWriter writer){
writer.Detect(Uid==0);
writer.Detect(Hp==0);
writer.Detect(CurHp==0);
writer.Detect(Mp==0);
writer.Detect(CurMp==0);
}
} }
