/*
 * Holds one battle step: the roles spawned, each skill's damage, role moves keyed by a long, the
 * roles that died, and BossBelongRoleUid. FastBattleData wraps one of these, and every field is
 * written and read in the same order.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class BattleSingleData:ISerializable { 
public List<SpawnRole> RoleList=new List<SpawnRole>() ;public List<BattleSkillDmg> ListOfDmg=new List<BattleSkillDmg>() ;public Dictionary<long,Position> RoleMoving=new Dictionary<long,Position>() ;public List<BattleRoleDead> DeadRoles=new List<BattleRoleDead>() ;public long BossBelongRoleUid;
public void Serialize(BinaryWriter writer){
 writer.WriteStructList(RoleList);
 writer.WriteStructList(ListOfDmg);
 // RoleMoving goes through the Int64-keyed map helpers and is read back as a
 // Dictionary<long,Position>. Duplicate keys cannot occur because the field is a dictionary.
 writer.WriteInt64Struct(RoleMoving);
 writer.WriteStructList(DeadRoles);
writer.WriteInt64(BossBelongRoleUid);
}
public void Deserialize(BinaryReader reader){
 RoleList=reader.ReadStructList<SpawnRole>();
 ListOfDmg=reader.ReadStructList<BattleSkillDmg>();
 RoleMoving=reader.ReadInt64Struct<Position>();
 DeadRoles=reader.ReadStructList<BattleRoleDead>();
 BossBelongRoleUid=reader.ReadInt64();
}
/// <summary>
/// A BossBelongRoleUid of 0 is treated as unset, just like the empty collections before it.
/// </summary>
public void Detect(BinaryWriter writer){
writer.Detect(RoleList==null||RoleList.Count==0);
writer.Detect(ListOfDmg==null||ListOfDmg.Count==0);
writer.Detect(RoleMoving==null||RoleMoving.Count==0);
writer.Detect(DeadRoles==null||DeadRoles.Count==0);
writer.Detect(BossBelongRoleUid==0);
}
} }
