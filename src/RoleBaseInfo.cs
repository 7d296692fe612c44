/*
 * Describes who a spawned role is: its RoleKind, name, CloneBelong, MonId, SummonPersonName, a Red
 * flag, ForceId and a list of Fashions ids. SpawnRole.BattleKind carries one of these.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class RoleBaseInfo:ISerializable { 
public RoleKind RoleKind;public string RoleName;public string CloneBelong;public int MonId;public string SummonPersonName;public bool Red;public int ForceId;public List<int> Fashions=new List<int>() ;
public void Serialize(BinaryWriter writer){
 writer.WriteEnum(RoleKind);
writer.WriteString(RoleName);
writer.WriteString(CloneBelong);
writer.WriteInt32(MonId);
writer.WriteString(SummonPersonName);
writer.WriteBool(Red);
writer.WriteInt32(ForceId);
// Fashions is a list of plain ints written with the Int32 list helper, not a struct list.
writer.WriteInt32List(Fashions);
}
public void Deserialize(BinaryReader reader){
 RoleKind=reader.ReadEnum<RoleKind>();
 RoleName=reader.ReadString();
 CloneBelong=reader.ReadString();
 MonId=reader.ReadInt32();
 SummonPersonName=reader.ReadString();
 Red=reader.ReadBool();
 ForceId=reader.ReadInt32();
 Fashions=reader.ReadInt32List();
}
public void Detect(BinaryWriter writer){
// RoleKind.RoleTypePerson is the value treated as default for the enum. The three strings count as
// unset only when they equal "", since a null string does not compare equal to "".
writer.Detect(RoleKind==RoleKind.RoleTypePerson);
writer.Detect(RoleName=="");
writer.Detect(CloneBelong=="");
writer.Detect(MonId==0);
writer.Detect(SummonPersonName=="");
writer.Detect(Red==false);
writer.Detect(ForceId==0);
writer.Detect(Fashions==null||Fashions.Count==0);
}
} }
