/*
 * Request to use a quick potion, identified only by ItemUid. An ItemUid of 0 is flagged as unset.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class ReqBattleQuickDrug:ISerializable { 
public long ItemUid;
public void Serialize(BinaryWriter writer){
writer.WriteInt64(ItemUid);
}
public void Deserialize(BinaryReader reader){
 ItemUid=reader.ReadInt64();
}
public void Detect(BinaryWriter writer){
writer.Detect(ItemUid==0);
}
} }
