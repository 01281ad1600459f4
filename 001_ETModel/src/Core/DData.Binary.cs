/*
 * Turns a document into bytes and back. ToBytes calls Write, which writes the key count and then,
 * for each pair, the key and WriteValue's output. WriteValue writes one tag byte and then the
 * payload, and calls Write again for nested documents. FromBytes reverses this through Read and
 * ReadValue. Counts and lengths are Int32 values, and strings use BinaryWriter's length-prefixed
 * UTF-8 form. Some types come back changed: small integer types return as int; uint, ulong and
 * enums return as long; dictionaries return as DData; any other enumerable returns as
 * List<object>.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ETModel
{
    /// <summary>
    /// The binary form of a document: a count of entries, then per entry the key and a tagged
    /// value. It keeps the stored types (int stays int, int[] stays int[]).
    /// </summary>
    public partial class DData
    {
        /// <summary>
        /// Each tag is stored as its position in this list. Bytes already written depend on that
        /// order, so a new tag belongs at the end; moving or inserting a name changes what old data
        /// decodes to.
        /// </summary>
        private enum Tag : byte
        {
            Null, Int, Long, Float, Double, Bool, String, Data, IntArray, LongArray, StringArray,
            DataList, IntList, LongList, StringList, Bytes, FloatArray, DataArray, List, Fix64,
        }

        /// <summary>
        /// The writer is disposed before ToArray so it has flushed everything. leaveOpen keeps it
        /// from closing the MemoryStream it was handed.
        /// </summary>
        public byte[] ToBytes()
        {
            using MemoryStream stream = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
                Write(writer, this);
            return stream.ToArray();
        }

        /// <summary>
        /// Reads one document from the start of bytes and ignores anything after it. Input that
        /// ends too early throws EndOfStreamException from the reader.
        /// </summary>
        public static DData FromBytes(byte[] bytes)
        {
            using BinaryReader reader = new BinaryReader(new MemoryStream(bytes), Encoding.UTF8);
            return Read(reader);
        }

        private static void Write(BinaryWriter writer, DData data)
        {
            // The pair count comes first so Read knows how many key/value pairs follow; there is
            // no end marker.
            writer.Write(data.m_Values.Count);
            foreach (KeyValuePair<string, object> pair in data.m_Values)
            {
                writer.Write(pair.Key);
                WriteValue(writer, pair.Value);
            }
        }

        private static DData Read(BinaryReader reader)
        {
            // The count also sets the dictionary's capacity, so a negative count throws there. A
            // key that appears twice keeps its last value, because entries go in through the
            // indexer.
            int count = reader.ReadInt32();
            DData data = new DData(count);
            for (int i = 0; i < count; ++i)
            {
                string key = reader.ReadString();
                data.m_Values[key] = ReadValue(reader);
            }
            return data;
        }

        private static void WriteValue(BinaryWriter writer, object value)
        {
            // Case order matters. DData, string, byte[], the typed arrays and IDictionary are all
            // enumerable, so they must be matched before the IEnumerable case; otherwise a
            // document would be written as a generic list.
            switch (value)
            {
                case null: writer.Write((byte)Tag.Null); break;
                case int v: writer.Write((byte)Tag.Int); writer.Write(v); break;
                case long v: writer.Write((byte)Tag.Long); writer.Write(v); break;
                // uint and ulong share the Long tag, so 5UL reads back as the long 5.
                case ulong v: writer.Write((byte)Tag.Long); writer.Write((long)v); break;
                case uint v: writer.Write((byte)Tag.Long); writer.Write((long)v); break;
                // ushort, short, byte and sbyte widen to the Int tag. A stored byte 7 therefore
                // reads back as the int 7.
                case ushort v: writer.Write((byte)Tag.Int); writer.Write((int)v); break;
                case short v: writer.Write((byte)Tag.Int); writer.Write((int)v); break;
                case byte v: writer.Write((byte)Tag.Int); writer.Write((int)v); break;
                case sbyte v: writer.Write((byte)Tag.Int); writer.Write((int)v); break;
                case float v: writer.Write((byte)Tag.Float); writer.Write(v); break;
                case double v: writer.Write((byte)Tag.Double); writer.Write(v); break;
                case bool v: writer.Write((byte)Tag.Bool); writer.Write(v); break;
                case string v: writer.Write((byte)Tag.String); writer.Write(v); break;
                case DData v: writer.Write((byte)Tag.Data); Write(writer, v); break;
                // Only the raw fixed-point value is stored, and Fix64.FromRaw rebuilds it, so the
                // number comes back bit for bit.
                case Fix64 v: writer.Write((byte)Tag.Fix64); writer.Write(v.internal_value); break;
                // An enum is stored as its numeric value and reads back as a long. Typed queries
                // such as QueryEnum convert it back.
                case Enum v: writer.Write((byte)Tag.Long); writer.Write(Convert.ToInt64(v)); break;
                // Length prefix first, so ReadValue's ReadBytes(ReadInt32()) knows how many raw
                // bytes to take.
                case byte[] v: writer.Write((byte)Tag.Bytes); writer.Write(v.Length); writer.Write(v); break;
                case int[] v: writer.Write((byte)Tag.IntArray); WriteItems(writer, v, (w, i) => w.Write(i)); break;
                case long[] v: writer.Write((byte)Tag.LongArray); WriteItems(writer, v, (w, i) => w.Write(i)); break;
                case float[] v: writer.Write((byte)Tag.FloatArray); WriteItems(writer, v, (w, i) => w.Write(i)); break;
                // A null item is written as an empty string, so it reads back as "" rather than
                // null.
                case string[] v: writer.Write((byte)Tag.StringArray); WriteItems(writer, v, (w, i) => w.Write(i ?? "")); break;
                case DData[] v: writer.Write((byte)Tag.DataArray); WriteItems(writer, v, Write); break;
                case List<DData> v: writer.Write((byte)Tag.DataList); WriteItems(writer, v, Write); break;
                case List<int> v: writer.Write((byte)Tag.IntList); WriteItems(writer, v, (w, i) => w.Write(i)); break;
                case List<long> v: writer.Write((byte)Tag.LongList); WriteItems(writer, v, (w, i) => w.Write(i)); break;
                case List<string> v: writer.Write((byte)Tag.StringList); WriteItems(writer, v, (w, i) => w.Write(i ?? "")); break;
                // Example: a Dictionary<int, DData> holding key 5 is written under the key "5",
                // with the same layout as a document, so it reads back as a DData.
                case IDictionary v:
                    // a dictionary (Dictionary<int, DData>…) is written as a document, its keys as strings
                    writer.Write((byte)Tag.Data);
                    writer.Write(v.Count);
                    foreach (DictionaryEntry entry in v)
                    {
                        writer.Write(Convert.ToString(entry.Key, System.Globalization.CultureInfo.InvariantCulture));
                        WriteValue(writer, entry.Value);
                    }
                    break;
                // Any other enumerable, such as List<float>, double[] or List<object>, is first
                // copied into a List<object>. WriteItems needs the count before the items, and
                // each item is then tagged on its own. It reads back as List<object>.
                case IEnumerable v:
                    List<object> items = new List<object>();
                    foreach (object item in v)
                        items.Add(item);
                    writer.Write((byte)Tag.List);
                    WriteItems(writer, items, WriteValue);
                    break;
                default:
                    // A type with no case here, such as char or DateTime, throws, so ToBytes and
                    // Clone fail on it.
                    throw new NotSupportedException($"DData: cannot write {value.GetType().Name}");
            }
        }

        /// <summary>
        /// Writes the Int32 item count, then each item with the given writer; arrays qualify
        /// because they implement ICollection&lt;T&gt;.
        /// </summary>
        private static void WriteItems<T>(BinaryWriter writer, ICollection<T> items, Action<BinaryWriter, T> write)
        {
            writer.Write(items.Count);
            foreach (T item in items)
                write(writer, item);
        }

        /// <summary>
        /// The count is also the list's capacity, so a negative count read from corrupt bytes
        /// throws.
        /// </summary>
        private static List<T> ReadItems<T>(BinaryReader reader, Func<BinaryReader, T> read)
        {
            int count = reader.ReadInt32();
            List<T> list = new List<T>(count);
            for (int i = 0; i < count; ++i)
                list.Add(read(reader));
            return list;
        }

        private static object ReadValue(BinaryReader reader)
        {
            // A byte that matches no tag name reaches the default case and throws
            // InvalidDataException.
            Tag tag = (Tag)reader.ReadByte();
            switch (tag)
            {
                case Tag.Null: return null;
                case Tag.Int: return reader.ReadInt32();
                case Tag.Long: return reader.ReadInt64();
                case Tag.Float: return reader.ReadSingle();
                case Tag.Double: return reader.ReadDouble();
                case Tag.Bool: return reader.ReadBoolean();
                case Tag.String: return reader.ReadString();
                // A Data tag always yields a DData, including for values that were written from a
                // dictionary.
                case Tag.Data: return Read(reader);
                case Tag.Bytes: return reader.ReadBytes(reader.ReadInt32());
                // Array tags are rebuilt as arrays and list tags as List<T>, which keeps the
                // stored shape that QueryStored checks with "is T".
                case Tag.IntArray: return ReadItems(reader, r => r.ReadInt32()).ToArray();
                case Tag.LongArray: return ReadItems(reader, r => r.ReadInt64()).ToArray();
                case Tag.FloatArray: return ReadItems(reader, r => r.ReadSingle()).ToArray();
                case Tag.StringArray: return ReadItems(reader, r => r.ReadString()).ToArray();
                case Tag.DataArray: return ReadItems(reader, Read).ToArray();
                case Tag.DataList: return ReadItems(reader, Read);
                case Tag.IntList: return ReadItems(reader, r => r.ReadInt32());
                case Tag.LongList: return ReadItems(reader, r => r.ReadInt64());
                case Tag.StringList: return ReadItems(reader, r => r.ReadString());
                // Each item carries its own tag, so the result is a List<object> of mixed types.
                case Tag.List: return ReadItems(reader, ReadValue);
                case Tag.Fix64: return Fix64.FromRaw(reader.ReadInt64());
                default: throw new InvalidDataException($"DData: unknown tag {tag}");
            }
        }
    }
}
