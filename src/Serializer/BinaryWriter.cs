/*
 * Writes a message body. An object is written as its flag block (one bit per field, collected by
 * its Detect, bit set = field empty) followed by the fields that are not empty. Every Write* call
 * made by Serialize takes the next flag and writes nothing when the field is flagged empty.
 * Nested structs, and each element of a struct list or map, are written the same way with their
 * own flags. Numbers are big-endian; strings are UTF-8 with an int32 byte length; lists and maps
 * start with an int32 count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Serializer
{
    public class BinaryWriter
    {
        /// <summary>
        /// All output builds up here until ToArray copies it out.
        /// </summary>
        private readonly MemoryStream stream = new MemoryStream();
        /// <summary>
        /// Non-null only while WriteObject or CountFields runs Detect, so a Detect call at any
        /// other time throws NullReferenceException.
        /// </summary>
        private List<bool> detected;
        private bool[] flags;
        private int flagPos;

        public byte[] ToArray()
        {
            return stream.ToArray();
        }

        /* Detect 调用: 记录一个字段是否为空 */
        public void Detect(bool empty)
        {
            // The order of these calls fixes the flag order that Skip and the reader's Empty walk
            // through.
            detected.Add(empty);
        }

        /* 取下一个字段的标记, 为空时不写 */
        private bool Skip()
        {
            // Consumes one flag per Write* call, so Serialize must write fields in the same order
            // and number as Detect reported them.
            return flags[flagPos++];
        }

        internal static int CountFields(ISerializable obj)
        {
            // A throwaway writer whose stream is never used; only the number of Detect calls
            // matters.
            var counter = new BinaryWriter();
            counter.detected = new List<bool>();
            obj.Detect(counter);
            return counter.detected.Count;
        }

        internal void WriteObject(ISerializable obj)
        {
            // The parent's flags and position are saved so a nested object can use its own and the
            // parent resumes where it stopped.
            var oldFlags = flags;
            var oldPos = flagPos;

            detected = new List<bool>();
            obj.Detect(this);
            flags = detected.ToArray();
            detected = null;
            flagPos = 0;

            // Example: 3 fields with only field 1 empty give one byte, 0x02. With 9 fields the
            // block grows to 2 bytes.
            var bits = new byte[(flags.Length + 7) / 8];
            for (int i = 0; i < flags.Length; i++)
            {
                if (flags[i]) bits[i / 8] |= (byte)(1 << (i % 8));
            }
            stream.Write(bits, 0, bits.Length);

            obj.Serialize(this);

            flags = oldFlags;
            flagPos = oldPos;
        }

        private void RawInt32(int v)
        {
            // Big-endian: 258 is written as 00 00 01 02.
            stream.WriteByte((byte)(v >> 24));
            stream.WriteByte((byte)(v >> 16));
            stream.WriteByte((byte)(v >> 8));
            stream.WriteByte((byte)v);
        }

        private void RawInt64(long v)
        {
            // The high word goes first, and the reader rebuilds the value in the same order.
            RawInt32((int)(v >> 32));
            RawInt32((int)v);
        }

        private void RawString(string v)
        {
            // A null string is written like "", as length 0 with no bytes. The length is in bytes,
            // so "é" writes 2.
            var bytes = Encoding.UTF8.GetBytes(v ?? "");
            RawInt32(bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }

        private void RawBool(bool v)
        {
            stream.WriteByte(v ? (byte)1 : (byte)0);
        }

        public void WriteInt32(int v)
        {
            if (Skip()) return;
            RawInt32(v);
        }

        public void WriteInt64(long v)
        {
            if (Skip()) return;
            RawInt64(v);
        }

        public void WriteString(string v)
        {
            if (Skip()) return;
            RawString(v);
        }

        public void WriteBool(bool v)
        {
            if (Skip()) return;
            RawBool(v);
        }

        public void WriteEnum<T>(T v) where T : struct, Enum
        {
            if (Skip()) return;
            // The enum is sent as its int value. An enum value outside the int range makes
            // Convert.ToInt32 throw OverflowException.
            RawInt32(Convert.ToInt32(v));
        }

        public void WriteStruct<T>(T v) where T : ISerializable
        {
            if (Skip()) return;
            // A null object that Detect did not flag as empty throws here when its own Detect is
            // called.
            WriteObject(v);
        }

        public void WriteStructList<T>(List<T> list) where T : ISerializable
        {
            if (Skip()) return;
            // A list must be flagged empty by Detect when it is null, since an unflagged null
            // throws on Count.
            RawInt32(list.Count);
            foreach (var it in list) WriteObject(it);
        }

        public void WriteInt32List(List<int> list)
        {
            if (Skip()) return;
            RawInt32(list.Count);
            foreach (var it in list) RawInt32(it);
        }

        public void WriteInt64List(List<long> list)
        {
            if (Skip()) return;
            RawInt32(list.Count);
            foreach (var it in list) RawInt64(it);
        }

        public void WriteStringList(List<string> list)
        {
            if (Skip()) return;
            RawInt32(list.Count);
            foreach (var it in list) RawString(it);
        }

        public void WriteByteList(List<byte> list)
        {
            if (Skip()) return;
            RawInt32(list.Count);
            foreach (var it in list) stream.WriteByte(it);
        }

        public void WriteInt32Struct<T>(Dictionary<int, T> map) where T : ISerializable
        {
            if (Skip()) return;
            RawInt32(map.Count);
            // Pairs are written in the dictionary's enumeration order. The reader rebuilds a map,
            // so that order makes no difference.
            foreach (var kv in map)
            {
                RawInt32(kv.Key);
                WriteObject(kv.Value);
            }
        }

        public void WriteInt64Struct<T>(Dictionary<long, T> map) where T : ISerializable
        {
            if (Skip()) return;
            RawInt32(map.Count);
            foreach (var kv in map)
            {
                RawInt64(kv.Key);
                WriteObject(kv.Value);
            }
        }

        public void WriteStringStruct<T>(Dictionary<string, T> map) where T : ISerializable
        {
            if (Skip()) return;
            RawInt32(map.Count);
            foreach (var kv in map)
            {
                RawString(kv.Key);
                WriteObject(kv.Value);
            }
        }

        public void WriteInt32Int32(Dictionary<int, int> map)
        {
            if (Skip()) return;
            RawInt32(map.Count);
            foreach (var kv in map)
            {
                RawInt32(kv.Key);
                RawInt32(kv.Value);
            }
        }

        public void WriteStringInt32(Dictionary<string, int> map)
        {
            if (Skip()) return;
            RawInt32(map.Count);
            foreach (var kv in map)
            {
                RawString(kv.Key);
                RawInt32(kv.Value);
            }
        }

        public void WriteStringBool(Dictionary<string, bool> map)
        {
            if (Skip()) return;
            RawInt32(map.Count);
            foreach (var kv in map)
            {
                RawString(kv.Key);
                RawBool(kv.Value);
            }
        }
    }
}
