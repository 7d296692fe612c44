/*
 * Wraps a list of People records in one struct list; Deserialize replaces the list instance, and
 * Detect flags a null or empty list.
 */
using System.Collections.Generic;
using Serializer;

namespace WorldBattle
{ 
	public class RoleSpawnNotify : ISerializable
	{ 
		public List<People> Roles = new List<People>();
		public void Serialize(BinaryWriter writer)
		{
			writer.WriteStructList<People>(Roles);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			Roles = reader.ReadStructList<People>();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(Roles == null || Roles.Count == 0);
		}
	}
}
