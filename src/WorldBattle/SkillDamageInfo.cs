/*
 * Holds one skill-use record, the element type of RoleSkillToTargetNotify's list, with its own
 * nested list of Damage records.
 */
using System.Collections.Generic;
using Serializer;

namespace WorldBattle
{ 
	public class SkillDamageInfo : ISerializable
	{ 
		public long UseSkillRoleId;
		public List<Damage> TargetDamageInfo = new List<Damage>();
		public int HpRate;
		public int SkillId;
		/// <summary>
		/// HpRate and SkillId are written before the list, not in declaration order; Deserialize
		/// and Detect keep this order, so a new field needs the same slot in all three methods.
		/// </summary>
		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt64(UseSkillRoleId);
			writer.WriteInt32(HpRate);
			writer.WriteInt32(SkillId);
			writer.WriteStructList<Damage>(TargetDamageInfo);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			UseSkillRoleId = reader.ReadInt64();
			HpRate = reader.ReadInt32();
			SkillId = reader.ReadInt32();
			TargetDamageInfo = reader.ReadStructList<Damage>();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(UseSkillRoleId == 0L);
			writer.Detect(HpRate == 0);
			writer.Detect(SkillId == 0);
			writer.Detect(TargetDamageInfo == null || TargetDamageInfo.Count == 0);
		}
	}
}
