/*
 * Describes what one hit does to the role with the given Uid: damage, a critical flag, buffs
 * applied, Cure, resulting HpCur, roles that died from it, and a SelfBuff list. It is nested
 * inside BattleSkillDmg, both as a target entry and as the single BuffDmg.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class BattleDamage:ISerializable { 
public long Uid;public int Dmg;public bool Critical;public List<Buff> EffectBuff=new List<Buff>() ;public int Cure;public int HpCur;public List<BattleRoleDead> DeadRole=new List<BattleRoleDead>() ;public List<Buff> SelfBuff=new List<Buff>() ;
public void Serialize(BinaryWriter writer){
writer.WriteInt64(Uid);
writer.WriteInt32(Dmg);
writer.WriteBool(Critical);
 writer.WriteStructList(EffectBuff);
writer.WriteInt32(Cure);
writer.WriteInt32(HpCur);
 writer.WriteStructList(DeadRole);
 writer.WriteStructList(SelfBuff);
}
/// <summary>
/// Reads the eight fields in exactly the order Serialize writes them. EffectBuff and SelfBuff share
/// the Buff type, so swapping their positions would still parse but would put each list's buffs on
/// the other list.
/// </summary>
public void Deserialize(BinaryReader reader){
 Uid=reader.ReadInt64();
 Dmg=reader.ReadInt32();
 Critical=reader.ReadBool();
 EffectBuff=reader.ReadStructList<Buff>();
 Cure=reader.ReadInt32();
 HpCur=reader.ReadInt32();
 DeadRole=reader.ReadStructList<BattleRoleDead>();
 SelfBuff=reader.ReadStructList<Buff>();
}
/// <summary>
/// A null list and an empty list give the same flag here, and a HpCur of 0 is flagged the same as
/// an unset one.
/// </summary>
public void Detect(BinaryWriter writer){
writer.Detect(Uid==0);
writer.Detect(Dmg==0);
writer.Detect(Critical==false);
writer.Detect(EffectBuff==null||EffectBuff.Count==0);
writer.Detect(Cure==0);
writer.Detect(HpCur==0);
writer.Detect(DeadRole==null||DeadRole.Count==0);
writer.Detect(SelfBuff==null||SelfBuff.Count==0);
}
} }
