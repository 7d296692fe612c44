/*
 * Holds one buff as three integers, Id, DmgPer and Long, which are written, read and flagged in
 * that order. A buff with all three at 0 sets every flag.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class Buff:ISerializable { 
public int Id;public int DmgPer;public int Long;
public void Serialize(BinaryWriter writer){
writer.WriteInt32(Id);
writer.WriteInt32(DmgPer);
writer.WriteInt32(Long);
}
public void Deserialize(BinaryReader reader){
 Id=reader.ReadInt32();
 DmgPer=reader.ReadInt32();
 Long=reader.ReadInt32();
}
public void Detect(BinaryWriter writer){
writer.Detect(Id==0);
writer.Detect(DmgPer==0);
writer.Detect(Long==0);
}
} }
