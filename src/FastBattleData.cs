/*
 * Pairs one BattleSingleData step with the BattleRoleRecover entries that go with it. The
 * battle-enter replies send a list of these.
 */
using System; using System.Collections; using System.Collections.Generic; using Serializer; namespace LogicSer { public class FastBattleData:ISerializable { 
public BattleSingleData Data;public List<BattleRoleRecover> Recover=new List<BattleRoleRecover>() ;
public void Serialize(BinaryWriter writer){
writer.WriteStruct(Data);
 writer.WriteStructList(Recover);
}
public void Deserialize(BinaryReader reader){
 Data=reader.ReadStruct<BattleSingleData>();
 Recover=reader.ReadStructList<BattleRoleRecover>();
}
public void Detect(BinaryWriter writer){
// Data is a nested object that may be null, while Recover is a list where null and empty count the
// same.
writer.Detect(Data==null);
writer.Detect(Recover==null||Recover.Count==0);
}
} }
