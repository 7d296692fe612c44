/*
 * Pairs an Item with the EquipIndex slot it occupies. Lists of these appear in AccountInfo and
 * HeroData.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class Equip:ISerializable { 
public Item Item;public EquipIndex Index;
public void Serialize(BinaryWriter writer){
 writer.WriteStruct(Item);
 writer.WriteEnum(Index);
}
public void Deserialize(BinaryReader reader){
 Item=reader.ReadStruct<Item>();
 Index=reader.ReadEnum<EquipIndex>();
}
public void Detect(BinaryWriter writer){
writer.Detect(Item==null);
// EquipIndex.NoneEquip is the value treated as the default slot.
writer.Detect(Index==EquipIndex.NoneEquip);
}
} }
