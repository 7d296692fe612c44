/*
 * Turns a message into its body bytes and back: the message's flag block (from Detect) followed by
 * its non-empty fields, as BinaryWriter and BinaryReader lay them out. A message without fields
 * has an empty body.
 */
namespace Serializer
{
    public static class Proto
    {
        public static byte[] Marshal<T>(T msg) where T : ISerializable
        {
            var writer = new BinaryWriter();
            writer.WriteObject(msg);
            return writer.ToArray();
        }

        public static void Unmarshal<T>(byte[] data, ref T obj) where T : ISerializable, new()
        {
            var reader = new BinaryReader(data);
            obj = reader.ReadObject<T>();
        }

        /* 深拷贝: 序列化后再反序列化 */
        public static T CloneObject<T>(T obj) where T : ISerializable, new()
        {
            T copy = default(T);
            Unmarshal(Marshal(obj), ref copy);
            return copy;
        }
    }
}
