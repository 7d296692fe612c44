/*
 * Holds a 2D integer X, Y point, used for spawn locations and RoleMoving targets. A point at 0,0
 * flags both fields.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class Position:ISerializable { 
public int X;public int Y;
public void Serialize(BinaryWriter writer){
writer.WriteInt32(X);
writer.WriteInt32(Y);
}
public void Deserialize(BinaryReader reader){
 X=reader.ReadInt32();
 Y=reader.ReadInt32();
}
public void Detect(BinaryWriter writer){
writer.Detect(X==0);
writer.Detect(Y==0);
}
} }
