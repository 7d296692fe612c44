/*
 * Mail records and the messages that carry them. Mail serializes eight fields in a fixed order,
 * and NewMailNotify and ResMailList each send a list of Mail through WriteStructList. Requests
 * that act on mail send a dictionary from string to bool through WriteStringBool, and the matching
 * responses send back a plain string list through WriteStringList. As elsewhere, Serialize,
 * Deserialize and Detect must list the fields in the same order.
 */
using System.Collections.Generic;

namespace LogicSer
{
    public class Mail : Serializer.ISerializable
    {
        public string MailId;
        public string Msg;
        public bool Read;
        public bool TakeReward;
        /// <summary>
        /// SimpleItem entries, written as a struct list between the two bools and the two 64-bit
        /// times.
        /// </summary>
        public System.Collections.Generic.List<SimpleItem> ItemList = new System.Collections.Generic.List<SimpleItem>();
        public long SendTime;
        public long EndTime;
        public string Title;

        /// <summary>
        /// The wire layout is string, string, bool, bool, SimpleItem list, long, long, string.
        /// Deserialize reads exactly this sequence, so inserting a field anywhere shifts every
        /// field after it.
        /// </summary>
        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteString(MailId);
            writer.WriteString(Msg);
            writer.WriteBool(Read);
            writer.WriteBool(TakeReward);
            writer.WriteStructList(ItemList);
            writer.WriteInt64(SendTime);
            writer.WriteInt64(EndTime);
            writer.WriteString(Title);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            MailId = reader.ReadString();
            Msg = reader.ReadString();
            Read = reader.ReadBool();
            TakeReward = reader.ReadBool();
            ItemList = reader.ReadStructList<SimpleItem>();
            SendTime = reader.ReadInt64();
            EndTime = reader.ReadInt64();
            Title = reader.ReadString();
        }

        /// <summary>
        /// Sends eight flags, one per field in wire order. Read and TakeReward are flagged when
        /// false, the two times when zero, and the strings when they equal the empty string.
        /// </summary>
        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(MailId == "");
            writer.Detect(Msg == "");
            writer.Detect(Read == false);
            writer.Detect(TakeReward == false);
            writer.Detect(this.ItemList == null || this.ItemList.Count == 0);
            writer.Detect(SendTime == 0);
            writer.Detect(EndTime == 0);
            writer.Detect(Title == "");
        }
    }

    public class NewMailNotify : Serializer.ISerializable
    {
        /// <summary>
        /// A list of Mail records, which is the only field; its flag covers a null or empty list.
        /// </summary>
        public System.Collections.Generic.List<Mail> MailList = new System.Collections.Generic.List<Mail>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStructList<Mail>(MailList);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            MailList = reader.ReadStructList<Mail>();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(MailList == null || MailList.Count == 0);
        }
    }

    public class ReqDeleteMail : Serializer.ISerializable
    {
        /// <summary>
        /// String keys with bool values. WriteStringBool and ReadStringBool move the whole map, and
        /// Deserialize puts the reader's dictionary in its place.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, bool> MailUidList = new System.Collections.Generic.Dictionary<string, bool>();
        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStringBool(MailUidList);
        }
        public void Deserialize(Serializer.BinaryReader reader)
        {
            MailUidList = reader.ReadStringBool();
        }
        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(MailUidList == null || MailUidList.Count == 0 );
        }
    }

    /// <summary>
    /// Has no fields, so the request body is empty.
    /// </summary>
    public class ReqMailList : Serializer.ISerializable
    {
        public void Serialize(Serializer.BinaryWriter writer)
        {
                
        }
        public void Deserialize(Serializer.BinaryReader reader)
        {

        }
        public void Detect(Serializer.BinaryWriter writer)
        {
            
        }
    }

    public class ReqReadMail : Serializer.ISerializable
    {
        /// <summary>
        /// Uses the same dictionary layout as ReqDeleteMail, with one flag for a null or empty map.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, bool> MailUidList = new System.Collections.Generic.Dictionary<string, bool>();
        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStringBool(MailUidList);
        }
        public void Deserialize(Serializer.BinaryReader reader)
        {
            MailUidList = reader.ReadStringBool();
        }
        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(MailUidList == null || MailUidList.Count == 0 );
        }
    }

    public class ReqTakeRewardMail : Serializer.ISerializable
    {
        /// <summary>
        /// Uses the same dictionary layout from string to bool as ReqDeleteMail and ReqReadMail.
        /// </summary>
        public System.Collections.Generic.Dictionary<string , bool> MailUidList = new System.Collections.Generic.Dictionary<string, bool>(); 
        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStringBool(MailUidList);
        }
        public void Deserialize(Serializer.BinaryReader reader)
        {
            MailUidList = reader.ReadStringBool();
        }
        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(MailUidList == null || MailUidList.Count == 0);
        }
    }

    public class ResDeleteMail : Serializer.ISerializable
    {
        /// <summary>
        /// Unlike the request's dictionary, the response sends only strings, through
        /// WriteStringList and ReadStringList.
        /// </summary>
        public System.Collections.Generic.List<string> MailUidList = new System.Collections.Generic.List<string>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStringList(MailUidList);
        }
        public void Deserialize(Serializer.BinaryReader reader)
        {
            MailUidList = reader.ReadStringList();
        }
        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(MailUidList == null || MailUidList.Count == 0);
        }
    }

    public class ResMailList : Serializer.ISerializable
    {
        /// <summary>
        /// Uses the same single Mail list layout as NewMailNotify.
        /// </summary>
        public System.Collections.Generic.List<Mail> MailList = new System.Collections.Generic.List<Mail>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStructList<Mail>(MailList);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            MailList = reader.ReadStructList<Mail>();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(MailList == null || MailList.Count == 0);
        }
    }

    public class ResReadMail : Serializer.ISerializable
    {
        /// <summary>
        /// A string list with the same layout as ResDeleteMail.
        /// </summary>
        public System.Collections.Generic.List<string> MailUidList = new System.Collections.Generic.List<string>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStringList(MailUidList);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            MailUidList = reader.ReadStringList();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(MailUidList == null || MailUidList.Count == 0);
        }
    }
}
