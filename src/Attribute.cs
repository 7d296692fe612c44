/*
 * Holds a role's combat stats as 23 ints: HP, MP and min/max ranges for attack, magic, Dao,
 * defence and magic defence, followed by damage modifiers, critical values, experience and drop
 * rates, hit, luck, speed and recovery. AccountInfo, HeroData and SpawnRole each embed one.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class Attribute:ISerializable { 
/// <summary>
/// The Min/Max pairs are independent fields. This class does not check that a Min stays at or below
/// its Max; it only carries the values.
/// </summary>
public int Hp;public int Mp;public int AtkMin;public int AtkMax;public int MagicMin;public int MagicMax;public int DaoMin;public int DaoMax;public int DefMin;public int DefMax;public int MDefMin;public int MDefMax;public int DmgIncr;public int DmgDesc;public int Critical;public int CriticalDmg;public int ExpUp;public int DropRate;public int Hit;public int Luck;public int AtkSpeed;public int HpRecover;public int MpRecover;
/// <summary>
/// Writes all 23 fields with WriteInt32 in declared order. A new stat has to go in at the same
/// position here, in Deserialize and in Detect.
/// </summary>
public void Serialize(BinaryWriter writer){
writer.WriteInt32(Hp);
writer.WriteInt32(Mp);
writer.WriteInt32(AtkMin);
writer.WriteInt32(AtkMax);
writer.WriteInt32(MagicMin);
writer.WriteInt32(MagicMax);
writer.WriteInt32(DaoMin);
writer.WriteInt32(DaoMax);
writer.WriteInt32(DefMin);
writer.WriteInt32(DefMax);
writer.WriteInt32(MDefMin);
writer.WriteInt32(MDefMax);
writer.WriteInt32(DmgIncr);
writer.WriteInt32(DmgDesc);
writer.WriteInt32(Critical);
writer.WriteInt32(CriticalDmg);
writer.WriteInt32(ExpUp);
writer.WriteInt32(DropRate);
writer.WriteInt32(Hit);
writer.WriteInt32(Luck);
writer.WriteInt32(AtkSpeed);
writer.WriteInt32(HpRecover);
writer.WriteInt32(MpRecover);
}
/// <summary>
/// Reads the 23 ints in the order Serialize wrote them. Any mismatch shifts every later stat, for
/// example MagicMin would land in AtkMax.
/// </summary>
public void Deserialize(BinaryReader reader){
 Hp=reader.ReadInt32();
 Mp=reader.ReadInt32();
 AtkMin=reader.ReadInt32();
 AtkMax=reader.ReadInt32();
 MagicMin=reader.ReadInt32();
 MagicMax=reader.ReadInt32();
 DaoMin=reader.ReadInt32();
 DaoMax=reader.ReadInt32();
 DefMin=reader.ReadInt32();
 DefMax=reader.ReadInt32();
 MDefMin=reader.ReadInt32();
 MDefMax=reader.ReadInt32();
 DmgIncr=reader.ReadInt32();
 DmgDesc=reader.ReadInt32();
 Critical=reader.ReadInt32();
 CriticalDmg=reader.ReadInt32();
 ExpUp=reader.ReadInt32();
 DropRate=reader.ReadInt32();
 Hit=reader.ReadInt32();
 Luck=reader.ReadInt32();
 AtkSpeed=reader.ReadInt32();
 HpRecover=reader.ReadInt32();
 MpRecover=reader.ReadInt32();
}
/// <summary>
/// An all-zero Attribute sets all 23 flags. A missing Attribute is flagged instead by the message
/// that embeds it.
/// </summary>
public void Detect(BinaryWriter writer){
writer.Detect(Hp==0);
writer.Detect(Mp==0);
writer.Detect(AtkMin==0);
writer.Detect(AtkMax==0);
writer.Detect(MagicMin==0);
writer.Detect(MagicMax==0);
writer.Detect(DaoMin==0);
writer.Detect(DaoMax==0);
writer.Detect(DefMin==0);
writer.Detect(DefMax==0);
writer.Detect(MDefMin==0);
writer.Detect(MDefMax==0);
writer.Detect(DmgIncr==0);
writer.Detect(DmgDesc==0);
writer.Detect(Critical==0);
writer.Detect(CriticalDmg==0);
writer.Detect(ExpUp==0);
writer.Detect(DropRate==0);
writer.Detect(Hit==0);
writer.Detect(Luck==0);
writer.Detect(AtkSpeed==0);
writer.Detect(HpRecover==0);
writer.Detect(MpRecover==0);
}
} }
