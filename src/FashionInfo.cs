/*
 * Holds cosmetic progress as two level/experience pairs, one for wings and one for frames. All
 * four ints are written, read and flagged in the order WingLevel, WingExp, FrameLevel, FrameExp.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class FashionInfo:ISerializable { 
public int WingLevel;public int WingExp;public int FrameLevel;public int FrameExp;
public void Serialize(BinaryWriter writer){
writer.WriteInt32(WingLevel);
writer.WriteInt32(WingExp);
writer.WriteInt32(FrameLevel);
writer.WriteInt32(FrameExp);
}
public void Deserialize(BinaryReader reader){
 WingLevel=reader.ReadInt32();
 WingExp=reader.ReadInt32();
 FrameLevel=reader.ReadInt32();
 FrameExp=reader.ReadInt32();
}
public void Detect(BinaryWriter writer){
writer.Detect(WingLevel==0);
writer.Detect(WingExp==0);
writer.Detect(FrameLevel==0);
writer.Detect(FrameExp==0);
}
} }
