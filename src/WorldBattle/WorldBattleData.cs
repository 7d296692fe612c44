/*
 * Records nested in the world-battle notices (RoleSpawnNotify.Roles, RoleMoveNotify.Move,
 * SkillDamageInfo.TargetDamageInfo). No code reads a field of them, so they carry none and
 * serialize to nothing.
 */
namespace WorldBattle
{
    using Serializer;

    public class People : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }

    public class Move : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }

    public class Damage : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }
}
