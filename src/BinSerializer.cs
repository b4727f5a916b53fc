/*
 * Writes or reads values through one set of calls. The constructor chooses the direction, and each
 * method either writes its argument or overwrites it with the value read, so the read order must
 * mirror the write order.
 */
using System;
using System.IO;
using System.Linq;

namespace DEngine.Common.GameLogic
{
    /// <summary>Made with a writer, writes each value; made with a reader, reads into the ref.</summary>
    public class BinSerializer
    {
        private readonly BinaryWriter writer;
        private readonly BinaryReader reader;

        public BinSerializer(BinaryWriter writer) { this.writer = writer; }

        public BinSerializer(BinaryReader reader) { this.reader = reader; }

        public void Serialize(ref int value)
        {
            // Ints use a 7-bit variable length: values below 128 take one byte, and 150 becomes
            // 0x96, 0x01.
            if (writer != null) writer.Write7BitEncodedInt(value);
            else value = reader.Read7BitEncodedInt();
        }

        public void Serialize(ref float value)
        {
            if (writer != null) writer.Write(value);
            else value = reader.ReadSingle();
        }

        public void Serialize(ref string value)
        {
            if (writer != null) writer.Write(value);
            else value = reader.ReadString();
        }

        /// <summary>Walks the struct's public fields in declaration order.</summary>
        public void SerializeEx<T>(ref T value) where T : struct
        {
            // SetValue on a struct only changes the boxed copy, which is unboxed back into value
            // at the end.
            object boxed = value;
            // Sorting by MetadataToken gives declaration order, which GetFields alone does not
            // promise.
            foreach (var field in typeof(T).GetFields().OrderBy(f => f.MetadataToken))
                field.SetValue(boxed, SerializeField(field.FieldType, field.GetValue(boxed)));
            value = (T)boxed;
        }

        private object SerializeField(Type type, object value)
        {
            if (type == typeof(int)) { var number = (int)value; Serialize(ref number); return number; }
            if (type == typeof(float)) { var number = (float)value; Serialize(ref number); return number; }
            if (type == typeof(string)) { var text = (string)value; Serialize(ref text); return text; }
            // Any other field type is handled as an int array: its length, then each element. On
            // read, a new array of the read length is filled.
            var items = (int[])value;
            int length = writer != null ? items.Length : 0;
            Serialize(ref length);
            if (writer == null) items = new int[length];
            for (int i = 0; i < length; i++) Serialize(ref items[i]);
            return items;
        }
    }
}
