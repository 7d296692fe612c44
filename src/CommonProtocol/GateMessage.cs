/*
 * Each class writes its fields, reads them back in the same order, and hands Detect one flag per
 * field in that order. GMControl nests Object entries through the struct-list calls, and
 * ResGMControl answers with a success flag, text and raw bytes.
 */
using System;
using System.Collections.Generic;
using Serializer;
namespace CommonProtocol
{
	public class ErrorCode : ISerializable
	{
		/// <summary>
		/// RpcCode and Code are separate ints with RpcCode first; reading them in the other order
		/// would swap their values with no error, since both have the same type.
		/// </summary>
		public int RpcCode;
		public int Code;
		public String Info;
		public int Level;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(RpcCode);
			writer.WriteInt32(Code);
			writer.WriteString(Info);
			writer.WriteInt32(Level);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			RpcCode = reader.ReadInt32();
			Code = reader.ReadInt32();
			Info = reader.ReadString();
			Level = reader.ReadInt32();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(RpcCode == 0);
			writer.Detect(Code == 0);
			writer.Detect(Info == "");
			writer.Detect(Level == 0);
		}
	}
	public class GMControl : ISerializable
	{
		public int GmCommand;
		/// <summary>
		/// Object here is the CommonProtocol class declared below, not System.Object, because a
		/// type in the enclosing namespace wins over one brought in by using System.
		/// </summary>
		public List<Object> Value = new List<Object>();

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(GmCommand);
			writer.WriteStructList<Object>(Value);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			GmCommand = reader.ReadInt32();
			Value = reader.ReadStructList<Object>();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(GmCommand == 0);
			writer.Detect(Value == null || Value.Count == 0);
		}
	}
	public class Object : ISerializable
	{
		public int Id;
		public int Count;
		public String Value;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(Id);
			writer.WriteInt32(Count);
			writer.WriteString(Value);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			Id = reader.ReadInt32();
			Count = reader.ReadInt32();
			Value = reader.ReadString();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(Id == 0);
			writer.Detect(Count == 0);
			writer.Detect(Value == "");
		}
	}
	public class ResGMControl : ISerializable
	{
		public int GmCommand;
		public bool Succeed;
		public String Msg;
		public List<byte> Data = new List<byte>();

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(GmCommand);
			writer.WriteBool(Succeed);
			writer.WriteString(Msg);
			writer.WriteByteList(Data);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			GmCommand = reader.ReadInt32();
			Succeed = reader.ReadBool();
			Msg = reader.ReadString();
			Data = reader.ReadByteList();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(GmCommand == 0);
			// Example: a reply with GmCommand 7, Succeed false, Msg "" and an empty Data passes
			// false, true, true, true.
			writer.Detect(Succeed == false);
			writer.Detect(Msg == "");
			writer.Detect(Data == null || Data.Count == 0);
		}
	}
}
