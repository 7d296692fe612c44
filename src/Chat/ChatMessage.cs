/*
 * Messages of the chat server (ids in Chat.MsgId): AssignToServer joins the world channel and
 * returns its history, ChangeTroop joins a guild channel (TroopId = guild name) and returns its
 * history, Chat sends one line (ReqChat) and relays it to everyone in the channel (ResChat).
 * Serialize, Deserialize and Detect keep the fields in the same order.
 */
namespace Chat
{
    using Serializer;
    using System.Collections.Generic;

    //聊天频道
    public enum ChatType
    {
        World = 1,      //世界
        Faction = 2,    //势力
    }

    public class ReqAssignToServer : ISerializable
    {
        public string UserId;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(UserId);
        }

        public void Deserialize(BinaryReader reader)
        {
            UserId = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(UserId == "");
        }
    }

    public class ResAssignToServer : ISerializable
    {
        public List<ResChat> HistoryChat = new List<ResChat>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(HistoryChat);
        }

        public void Deserialize(BinaryReader reader)
        {
            HistoryChat = reader.ReadStructList<ResChat>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(HistoryChat == null || HistoryChat.Count == 0);
        }
    }

    public class ReqChangeTroop : ISerializable
    {
        public string TroopId;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(TroopId);
        }

        public void Deserialize(BinaryReader reader)
        {
            TroopId = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(TroopId == "");
        }
    }

    public class ResChangeTroop : ISerializable
    {
        public List<ResChat> HistoryChat = new List<ResChat>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(HistoryChat);
        }

        public void Deserialize(BinaryReader reader)
        {
            HistoryChat = reader.ReadStructList<ResChat>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(HistoryChat == null || HistoryChat.Count == 0);
        }
    }

    /// <summary>
    /// Kind is a ChatType value.
    /// </summary>
    public class ReqChat : ISerializable
    {
        public int Kind;
        public string Msg;
        public int Level;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Kind);
            writer.WriteString(Msg);
            writer.WriteInt32(Level);
        }

        public void Deserialize(BinaryReader reader)
        {
            Kind = reader.ReadInt32();
            Msg = reader.ReadString();
            Level = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Kind == 0);
            writer.Detect(Msg == "");
            writer.Detect(Level == 0);
        }
    }

    /// <summary>
    /// One chat line: Kind is a ChatType value, Way the channel (the guild name for Faction), Time
    /// when it was sent.
    /// </summary>
    public class ResChat : ISerializable
    {
        public int Kind;
        public string Msg;
        public string SelfName;
        public string ServerName;
        public int Level;
        public long Time;
        public string Way;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Kind);
            writer.WriteString(Msg);
            writer.WriteString(SelfName);
            writer.WriteString(ServerName);
            writer.WriteInt32(Level);
            writer.WriteInt64(Time);
            writer.WriteString(Way);
        }

        public void Deserialize(BinaryReader reader)
        {
            Kind = reader.ReadInt32();
            Msg = reader.ReadString();
            SelfName = reader.ReadString();
            ServerName = reader.ReadString();
            Level = reader.ReadInt32();
            Time = reader.ReadInt64();
            Way = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Kind == 0);
            writer.Detect(Msg == "");
            writer.Detect(SelfName == "");
            writer.Detect(ServerName == "");
            writer.Detect(Level == 0);
            writer.Detect(Time == 0L);
            writer.Detect(Way == "");
        }
    }
}
