/*
 * Describes one skill use by Attacker: MaxHp, per-target BattleDamage entries, the MP cost, the
 * attacker's MP, the UseSkill id, and an optional single BuffDmg. BattleSingleData.ListOfDmg holds
 * these.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class BattleSkillDmg:ISerializable { 
public long Attacker;public int MaxHp;public List<BattleDamage> TargetDmg=new List<BattleDamage>() ;public int CostMp;public int AttackerMp;public int UseSkill;public BattleDamage BuffDmg;
public void Serialize(BinaryWriter writer){
writer.WriteInt64(Attacker);
writer.WriteInt32(MaxHp);
 writer.WriteStructList(TargetDmg);
writer.WriteInt32(CostMp);
writer.WriteInt32(AttackerMp);
writer.WriteInt32(UseSkill);
// BuffDmg is a single nested BattleDamage rather than a list, and it may be null. Detect flags it
// only when it is null.
writer.WriteStruct(BuffDmg);
}
public void Deserialize(BinaryReader reader){
 Attacker=reader.ReadInt64();
 MaxHp=reader.ReadInt32();
 TargetDmg=reader.ReadStructList<BattleDamage>();
 CostMp=reader.ReadInt32();
 AttackerMp=reader.ReadInt32();
 UseSkill=reader.ReadInt32();
 BuffDmg=reader.ReadStruct<BattleDamage>();
}
public void Detect(BinaryWriter writer){
writer.Detect(Attacker==0);
writer.Detect(MaxHp==0);
writer.Detect(TargetDmg==null||TargetDmg.Count==0);
writer.Detect(CostMp==0);
writer.Detect(AttackerMp==0);
writer.Detect(UseSkill==0);
writer.Detect(BuffDmg==null);
}
} }
