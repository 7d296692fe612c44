/*
 * Empty message: all three methods write, read and flag nothing, so it carries no fields.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class ResYaoTaResetTower:ISerializable { 

public void Serialize(BinaryWriter writer){
}
public void Deserialize(BinaryReader reader){
}
public void Detect(BinaryWriter writer){
}
} }
