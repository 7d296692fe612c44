/*
 * Empty reply to a quick potion request: nothing is written, read or flagged.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class ResBattleQuickDrug:ISerializable { 

public void Serialize(BinaryWriter writer){
}
public void Deserialize(BinaryReader reader){
}
public void Detect(BinaryWriter writer){
}
} }
