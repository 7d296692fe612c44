/*
 * Reads what BinaryWriter wrote. For each object it asks a fresh instance's Detect how many
 * fields it has, reads that many flag bits, then lets Deserialize read the fields; a Read* call
 * whose field is flagged empty reads nothing and returns the empty value (0, false, "", the
 * enum's 0 member, null for a struct, an empty list or map).
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Serializer
{
    public class BinaryReader
    {
        /// <summary>
        /// The whole message. It is indexed without bounds checks, so truncated input throws
        /// IndexOutOfRangeException partway through a read.
        /// </summary>
        private readonly byte[] data;
        /// <summary>
        /// The read cursor, shared by every nested object and advanced by each Raw* call.
        /// </summary>
        private int offset;
        /// <summary>
        /// The empty flags of the object being read; flagPos is the next flag to consume.
        /// </summary>
        private bool[] flags;
        private int flagPos;

        public BinaryReader(byte[] data)
        {
            this.data = data;
        }

        /* 取下一个字段的标记, 为空时不读 */
        private bool Empty()
        {
            // Each Read* call consumes exactly one flag, so Deserialize must read fields in the
            // same order and number as Detect reports them, or every later field is misread.
            return flags[flagPos++];
        }

        internal T ReadObject<T>() where T : ISerializable, new()
        {
            // The field count comes from Detect on this fresh instance, so Detect must report the
            // same number of fields whatever the values are.
            T obj = new T();
            // The outer object's flags are saved so a nested struct or list element can install
            // its own and hand the parent's position back afterwards.
            var oldFlags = flags;
            var oldPos = flagPos;

            int count = BinaryWriter.CountFields(obj);
            flags = new bool[count];
            for (int i = 0; i < count; i++)
            {
                // Flags are packed least-significant bit first. With 10 fields, field 9 is bit 1
                // of the second byte.
                flags[i] = (data[offset + i / 8] & (1 << (i % 8))) != 0;
            }
            // The flag block is rounded up to whole bytes: 10 fields take 2 bytes, and 0 fields
            // take none.
            offset += (count + 7) / 8;
            flagPos = 0;

            obj.Deserialize(this);

            flags = oldFlags;
            flagPos = oldPos;
            return obj;
        }

        private int RawInt32()
        {
            // Big-endian: bytes 00 00 01 02 give 258.
            int v = (data[offset] << 24) | (data[offset + 1] << 16)
                | (data[offset + 2] << 8) | data[offset + 3];
            offset += 4;
            return v;
        }

        private long RawInt64()
        {
            // Both halves go through uint so a negative low word is not sign-extended. Low bytes
            // FF FF FF FF would otherwise set all 64 bits when OR-ed in.
            long high = (uint)RawInt32();
            long low = (uint)RawInt32();
            return (high << 32) | low;
        }

        private string RawString()
        {
            // The length counts UTF-8 bytes, not characters.
            int len = RawInt32();
            string v = Encoding.UTF8.GetString(data, offset, len);
            offset += len;
            return v;
        }

        private bool RawBool()
        {
            // Any nonzero byte reads as true.
            return data[offset++] != 0;
        }

        public int ReadInt32()
        {
            if (Empty()) return 0;
            return RawInt32();
        }

        public long ReadInt64()
        {
            if (Empty()) return 0L;
            return RawInt64();
        }

        public string ReadString()
        {
            if (Empty()) return "";
            return RawString();
        }

        public bool ReadBool()
        {
            if (Empty()) return false;
            return RawBool();
        }

        public T ReadEnum<T>() where T : struct, Enum
        {
            if (Empty()) return default(T);
            // The raw int is converted without a check, so a number with no matching enum member
            // still comes back as that value.
            return (T)Enum.ToObject(typeof(T), RawInt32());
        }

        public T ReadStruct<T>() where T : ISerializable, new()
        {
            // When the field is flagged empty, no flag block is read and default(T) is returned:
            // null for a class, zeroed fields for a value type.
            if (Empty()) return default(T);
            return ReadObject<T>();
        }

        public List<T> ReadStructList<T>() where T : ISerializable, new()
        {
            var list = new List<T>();
            if (Empty()) return list;
            // Counts and list elements are raw, with no flags of their own. Only struct elements
            // carry a flag block, read by ReadObject.
            int count = RawInt32();
            for (int i = 0; i < count; i++) list.Add(ReadObject<T>());
            return list;
        }

        public List<int> ReadInt32List()
        {
            var list = new List<int>();
            if (Empty()) return list;
            int count = RawInt32();
            for (int i = 0; i < count; i++) list.Add(RawInt32());
            return list;
        }

        public List<long> ReadInt64List()
        {
            var list = new List<long>();
            if (Empty()) return list;
            int count = RawInt32();
            for (int i = 0; i < count; i++) list.Add(RawInt64());
            return list;
        }

        public List<string> ReadStringList()
        {
            var list = new List<string>();
            if (Empty()) return list;
            int count = RawInt32();
            for (int i = 0; i < count; i++) list.Add(RawString());
            return list;
        }

        public List<byte> ReadByteList()
        {
            var list = new List<byte>();
            if (Empty()) return list;
            int count = RawInt32();
            for (int i = 0; i < count; i++) list.Add(data[offset++]);
            return list;
        }

        public Dictionary<int, T> ReadInt32Struct<T>() where T : ISerializable, new()
        {
            var map = new Dictionary<int, T>();
            if (Empty()) return map;
            int count = RawInt32();
            for (int i = 0; i < count; i++)
            {
                int key = RawInt32();
                // A key that appears twice keeps its last value.
                map[key] = ReadObject<T>();
            }
            return map;
        }

        public Dictionary<long, T> ReadInt64Struct<T>() where T : ISerializable, new()
        {
            var map = new Dictionary<long, T>();
            if (Empty()) return map;
            int count = RawInt32();
            for (int i = 0; i < count; i++)
            {
                long key = RawInt64();
                map[key] = ReadObject<T>();
            }
            return map;
        }

        public Dictionary<string, T> ReadStringStruct<T>() where T : ISerializable, new()
        {
            var map = new Dictionary<string, T>();
            if (Empty()) return map;
            int count = RawInt32();
            for (int i = 0; i < count; i++)
            {
                string key = RawString();
                map[key] = ReadObject<T>();
            }
            return map;
        }

        public Dictionary<int, int> ReadInt32Int32()
        {
            var map = new Dictionary<int, int>();
            if (Empty()) return map;
            int count = RawInt32();
            for (int i = 0; i < count; i++)
            {
                int key = RawInt32();
                map[key] = RawInt32();
            }
            return map;
        }

        public Dictionary<string, int> ReadStringInt32()
        {
            var map = new Dictionary<string, int>();
            if (Empty()) return map;
            int count = RawInt32();
            for (int i = 0; i < count; i++)
            {
                string key = RawString();
                map[key] = RawInt32();
            }
            return map;
        }

        public Dictionary<string, bool> ReadStringBool()
        {
            var map = new Dictionary<string, bool>();
            if (Empty()) return map;
            int count = RawInt32();
            for (int i = 0; i < count; i++)
            {
                string key = RawString();
                map[key] = RawBool();
            }
            return map;
        }
    }
}
