/*
 * Holds hero progress: an int-to-int AttributeRateMap, level Lv, CurExp, the hero's own Equip list
 * and its own Attribute. AccountInfo embeds one, separate from the account's own Equip and
 * RoleAttribute.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class HeroData:ISerializable { 
public Dictionary<int,int> AttributeRateMap=new Dictionary<int,int>() ;public int Lv;public long CurExp;public List<Equip> Equip=new List<Equip>() ;public Attribute RoleAttribute;
public void Serialize(BinaryWriter writer){
// AttributeRateMap uses the Int32-to-Int32 map helper, and Deserialize reads it back with
// ReadInt32Int32.
writer.WriteInt32Int32(AttributeRateMap);
writer.WriteInt32(Lv);
writer.WriteInt64(CurExp);
 writer.WriteStructList(Equip);
 writer.WriteStruct(RoleAttribute);
}
public void Deserialize(BinaryReader reader){
 AttributeRateMap=reader.ReadInt32Int32();
 Lv=reader.ReadInt32();
 CurExp=reader.ReadInt64();
 Equip=reader.ReadStructList<Equip>();
 RoleAttribute=reader.ReadStruct<Attribute>();
}
/// <summary>
/// A null map and an empty map give the same flag, and RoleAttribute is flagged only when it is
/// null.
/// </summary>
public void Detect(BinaryWriter writer){
writer.Detect(AttributeRateMap==null||AttributeRateMap.Count==0);
writer.Detect(Lv==0);
writer.Detect(CurExp==0);
writer.Detect(Equip==null||Equip.Count==0);
writer.Detect(RoleAttribute==null);
}
} }
