/*
 * Holds the reply to entering a WoLong battle: a list of FastBattleData steps, a CostMills
 * duration, a Succeed flag and the Items granted. Serialize, Deserialize and Detect each visit
 * these four fields in the same order.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class ResWoLongBattleEnter:ISerializable { 
public List<FastBattleData> List=new List<FastBattleData>() ;public long CostMills;public bool Succeed;public List<Item> Items=new List<Item>() ;
public void Serialize(BinaryWriter writer){
 writer.WriteStructList(List);
writer.WriteInt64(CostMills);
writer.WriteBool(Succeed);
writer.WriteStructList(Items);
}
public void Deserialize(BinaryReader reader){
 List=reader.ReadStructList<FastBattleData>();
 CostMills=reader.ReadInt64();
 Succeed=reader.ReadBool();
 Items=reader.ReadStructList<Item>();
}
/// <summary>
/// There is one flag per field, in write order, so adding a field means adding it at the same
/// position in all three methods.
/// </summary>
public void Detect(BinaryWriter writer){
writer.Detect(List==null||List.Count==0);
writer.Detect(CostMills==0);
writer.Detect(Succeed==false);
writer.Detect(Items==null||Items.Count==0);
}
} }
