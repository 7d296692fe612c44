/*
 * Request and response messages for entering a map instance and selecting a target. They follow
 * the same pattern of writing, reading and Detect flags by position as the other serializer
 * classes.
 */
namespace LogicSer
{
    public class ReqGameInstanceEnterMap : Serializer.ISerializable
    {
        public int CnfMapId;
        public int MId;
		public bool Fast;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            // The wire layout is two 32-bit ints followed by a bool. If Deserialize read them in a
            // different order, MId would pick up CnfMapId's value.
            writer.WriteInt32(CnfMapId);
            writer.WriteInt32(MId);
            writer.WriteBool(Fast);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            CnfMapId = reader.ReadInt32();
            MId = reader.ReadInt32();
            Fast = reader.ReadBool();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(CnfMapId == 0);
            writer.Detect(MId == 0);
            // Raised when Fast is false, its default, so an explicit false looks the same as an
            // unset field.
            writer.Detect(Fast == false);
        }
    }
    public class ReqSelectTarget : Serializer.ISerializable
    {
        public long TargetUid;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteInt64(TargetUid);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            TargetUid = reader.ReadInt64();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            // Raised when TargetUid is 0, the default for a long.
            writer.Detect(TargetUid == 0);
        }
    }
    public class ResGameInstanceEnterMap : Serializer.ISerializable
    {
        public int LeftSec;

        public void Serialize(Serializer.BinaryWriter writer)
        {
            writer.WriteInt32(LeftSec);
        }

        public void Deserialize(Serializer.BinaryReader reader)
        {
            LeftSec = reader.ReadInt32();
        }

        public void Detect(Serializer.BinaryWriter writer)
        {
            writer.Detect(LeftSec == 0);
        }
    }
    /// <summary>
    /// Has no fields, so it serializes to an empty body.
    /// </summary>
    public class ResSelectTarget : Serializer.ISerializable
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
