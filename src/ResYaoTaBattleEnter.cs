/*
 * Holds the reply to entering a YaoTa battle, with the same four fields in the same wire order as
 * ResWoLongBattleEnter: FastBattleData steps, CostMills, Succeed and Items. Because Deserialize
 * reads strictly in write order, the two types must each be changed on both sides together.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class ResYaoTaBattleEnter:ISerializable { 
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
public void Detect(BinaryWriter writer){
writer.Detect(List==null||List.Count==0);
writer.Detect(CostMills==0);
writer.Detect(Succeed==false);
writer.Detect(Items==null||Items.Count==0);
}
} }
