/*
 * Carries one role's id and a Dead flag in that order; Deserialize must read the same order, and
 * Detect flags each field at its default.
 */
using Serializer;

namespace WorldBattle
{ 
	public class RoleDisableNotify : ISerializable
	{ 
		public long RoleId;
		public bool Dead;
		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt64(RoleId);
			writer.WriteBool(Dead);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			RoleId = reader.ReadInt64();
			Dead = reader.ReadBool();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(RoleId == 0L);
			writer.Detect(!Dead);
		}
	}
}
