/*
 * Guild response messages. In each class, Serialize writes the fields to a Serializer.BinaryWriter
 * and Deserialize reads them back from a Serializer.BinaryReader in exactly the same order. Detect
 * gives the writer one boolean per field, also in wire order, and each boolean is true when its
 * field holds its default value or an empty collection. Reading works purely by position, so any
 * field that is added, removed or reordered must change the same way in all three methods, and in
 * the code at the other end of the connection. Classes with no fields leave all three methods
 * empty.
 */
using System.Collections.Generic;

namespace LogicSer
{
    public class ResGuildLookGongCheng : Serializer.ISerializable
    {
        /// <summary>
        /// Maps string keys to int values, and the whole dictionary is moved in one call by
        /// WriteStringInt32 and ReadStringInt32.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int> GuildList = new System.Collections.Generic.Dictionary<string, int>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStringInt32(this.GuildList);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            // Replaces GuildList with the dictionary the reader returns, so the instance made by
            // the field initializer is thrown away.
            this.GuildList = reader.ReadStringInt32();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            // Sends a single flag, which is true for a null map or an empty one.
            writer.Detect(this.GuildList == null || this.GuildList.Count == 0);
        }
    }
    public class ResGuildPage : Serializer.ISerializable
    {
        public System.Collections.Generic.List<GuildPerson> PersonList = new System.Collections.Generic.List<GuildPerson>();
        public string GuildName;
        public string Owner;
        public long OwnerUserId;
        public System.Collections.Generic.List<GuildPerson> RequestList = new System.Collections.Generic.List<GuildPerson>();
        public string Bulletin;
        public int GuildId;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            // GuildName goes first on the wire even though PersonList is declared first. The order
            // in Serialize is what counts, and Deserialize and Detect follow it, so all three must
            // be changed together.
            writer.WriteString(GuildName);
            writer.WriteStructList<GuildPerson>(PersonList);
            writer.WriteString(Owner);
            writer.WriteInt64(OwnerUserId);
            writer.WriteStructList<GuildPerson>(RequestList);
            writer.WriteString(Bulletin);
            writer.WriteInt32(GuildId);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            GuildName = reader.ReadString();
            PersonList = reader.ReadStructList<GuildPerson>();
            Owner = reader.ReadString();
            OwnerUserId = reader.ReadInt64();
            RequestList = reader.ReadStructList<GuildPerson>();
            Bulletin = reader.ReadString();
            GuildId = reader.ReadInt32();
        }

        /// <summary>
        /// Sends seven flags in Serialize order, one for each field at its default: the empty
        /// string, zero, or a null or empty GuildPerson list.
        /// </summary>
        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(GuildName == "");
            writer.Detect(this.PersonList == null || this.PersonList.Count == 0);
            writer.Detect(Owner == "");
            writer.Detect(OwnerUserId == 0);
            writer.Detect(RequestList == null || this.RequestList.Count == 0);
            writer.Detect(Bulletin == "");
            writer.Detect(GuildId == 0);
        }
    }
    public class ResGuildRequest : Serializer.ISerializable
    {
        public bool Succeed;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteBool(Succeed);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Succeed = reader.ReadBool();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            // The flag is raised when Succeed is false, so a result of false counts as the field's
            // default.
            writer.Detect(!Succeed);
        }
    }
    public class ResGuildRequestOption : Serializer.ISerializable
    {
        /// <summary>
        /// A GuildPerson list sent as a struct list; Deserialize puts the reader's list in its
        /// place.
        /// </summary>
        public System.Collections.Generic.List<GuildPerson> NewList = new System.Collections.Generic.List<GuildPerson>();

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteStructList<GuildPerson>(NewList);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            NewList = reader.ReadStructList<GuildPerson>();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(this.NewList == null || this.NewList.Count == 0);
        }
    }
    public class ResGuildReward : Serializer.ISerializable
    {
        public bool Succeed;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteBool(Succeed);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Succeed = reader.ReadBool();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(!Succeed);
        }
    }
    /// <summary>
    /// Has no fields. All three methods are empty, so this class adds nothing to the stream.
    /// </summary>
    public class ResGuildSetEnterMinLevel : Serializer.ISerializable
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
    public class ResGuildSetOfficer : Serializer.ISerializable
    {
        public bool Succeed;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteBool(Succeed);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            Succeed = reader.ReadBool();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            // Uses the same single-bool layout as ResGuildRequest and ResGuildReward, with the
            // flag raised on false.
            writer.Detect(!Succeed);
        }
    }
    /// <summary>
    /// Another message with no fields: nothing is written, read or flagged.
    /// </summary>
    public class ResGuildTouxiShaBaKe : Serializer.ISerializable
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

}
