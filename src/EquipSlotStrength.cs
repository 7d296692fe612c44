/*
 * Records the strength level of one equipment slot, named by EquipIndex. AccountInfo.SlotList
 * holds these, and NoneEquip and level 0 count as unset.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class EquipSlotStrength:ISerializable { 
public EquipIndex Index;public int StrengthLevel; 
public void Serialize(BinaryWriter writer){
 writer.WriteEnum(Index);
writer.WriteInt32(StrengthLevel);
}
public void Deserialize(BinaryReader reader){
 Index=reader.ReadEnum<EquipIndex>();
 StrengthLevel=reader.ReadInt32();
}
public void Detect(BinaryWriter writer){
writer.Detect(Index==EquipIndex.NoneEquip);
writer.Detect(StrengthLevel==0);
}
} }
