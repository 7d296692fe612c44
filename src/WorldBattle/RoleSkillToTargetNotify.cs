/*
 * Wraps a list of SkillDamageInfo records written as one struct list; Deserialize swaps in the
 * list the reader returns, and Detect flags it when null or empty.
 */
using System.Collections.Generic;
using Serializer;

namespace WorldBattle
{ 
	public class RoleSkillToTargetNotify : ISerializable
	{ 
		public List<SkillDamageInfo> List = new List<SkillDamageInfo>();
		public void Serialize(BinaryWriter writer)
		{
			writer.WriteStructList<SkillDamageInfo>(List);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			List = reader.ReadStructList<SkillDamageInfo>();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(List == null || List.Count == 0);
		}
	}
}
