/*
 * Records one role removed in battle: its RoleUid, the Items it dropped, a LeaveMap flag and a
 * Belong uid. It appears in BattleDamage.DeadRole and BattleSingleData.DeadRoles.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class BattleRoleDead:ISerializable { 
public long RoleUid;public List<Item> ItemList=new List<Item>() ;public bool LeaveMap;public long Belong;
public void Serialize(BinaryWriter writer){
writer.WriteInt64(RoleUid);
 writer.WriteStructList(ItemList);
writer.WriteBool(LeaveMap);
writer.WriteInt64(Belong);
}
public void Deserialize(BinaryReader reader){
 RoleUid=reader.ReadInt64();
 ItemList=reader.ReadStructList<Item>();
 LeaveMap=reader.ReadBool();
 Belong=reader.ReadInt64();
}
/// <summary>
/// The flags follow write order: uid, item list (null or empty), LeaveMap false, Belong zero.
/// </summary>
public void Detect(BinaryWriter writer){
writer.Detect(RoleUid==0);
writer.Detect(ItemList==null||ItemList.Count==0);
writer.Detect(LeaveMap==false);
writer.Detect(Belong==0);
}
} }
