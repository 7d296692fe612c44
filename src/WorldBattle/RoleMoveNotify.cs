/*
 * Wraps a list of Move records written as one struct list; Detect passes true when the list is
 * null or empty, as a new instance's list is.
 */
using System.Collections.Generic;
using Serializer;

namespace WorldBattle
{ 
	public class RoleMoveNotify : ISerializable
	{ 
		public List<Move> Move = new List<Move>();
		public void Serialize(BinaryWriter writer)
		{
			writer.WriteStructList<Move>(this.Move);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			this.Move = reader.ReadStructList<Move>();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(this.Move == null || this.Move.Count == 0);
		}
	}
}
