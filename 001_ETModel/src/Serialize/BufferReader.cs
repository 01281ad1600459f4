/*
 * Decodes values from a slice of a byte array in the layout that BufferWriter produces, moving one
 * cursor forward as each value is read. Each read first calls Need, so reading past the end of the
 * slice throws EndOfStreamException and leaves the cursor where it was. Values must be read in the
 * same order and with the same types as they were written.
 */
using System;
using System.IO;
using System.Text;

namespace ETModel
{
    /// <summary>
    /// Reads what BufferWriter wrote, in the same order and widths.
    /// </summary>
    public class BufferReader
    {
        private readonly byte[] m_Buffer;

        private readonly int m_End;

        private int m_Position;

        public BufferReader(byte[] buffer) : this(buffer, 0, buffer.Length)
        {
        }

        public BufferReader(byte[] buffer, int offset, int count)
        {
            m_Buffer = buffer;
            m_Position = offset;
            // m_End is an absolute index into the array, so Position and Remaining count from the
            // start of the whole buffer, not from offset.
            m_End = offset + count;
        }

        public int Position => m_Position;

        public int Remaining => m_End - m_Position;

        private void Need(int count)
        {
            if (m_Position + count > m_End)
                throw new EndOfStreamException($"BufferReader: {count} bytes needed at {m_Position}, {m_End - m_Position} left");
        }

        public byte ReadByte()
        {
            Need(1);
            return m_Buffer[m_Position++];
        }

        public bool ReadBool() => ReadByte() != 0;

        public int ReadInt32()
        {
            Need(4);
            // Bytes are combined least significant first: 0x01 0x02 0x00 0x00 gives 0x0201 = 513.
            int value = 0;
            for (int i = 0; i < 4; ++i)
                value |= m_Buffer[m_Position++] << (8 * i);
            return value;
        }

        public long ReadInt64()
        {
            Need(8);
            long value = 0;
            // The byte is widened to long before the shift, because an int shift by 32 or more
            // wraps its count and would lose the high bytes.
            for (int i = 0; i < 8; ++i)
                value |= (long)m_Buffer[m_Position++] << (8 * i);
            return value;
        }

        public int ReadVarLenInt32()
        {
            uint value = (uint)ReadVarLenUInt64();
            // Zigzag decoding of the low 32 bits: 0→0, 1→-1, 2→1, 3→-2. The uint cast drops any
            // higher bits of the varint.
            return (int)(value >> 1) ^ -(int)(value & 1);
        }

        public long ReadVarLenInt64()
        {
            ulong value = ReadVarLenUInt64();
            return (long)(value >> 1) ^ -(long)(value & 1);
        }

        private ulong ReadVarLenUInt64()
        {
            ulong value = 0;
            // Each byte carries seven payload bits, and a set high bit means more bytes follow;
            // shifts from 0 to 63 allow at most ten bytes before the error.
            for (int shift = 0; shift < 64; shift += 7)
            {
                byte b = ReadByte();
                value |= (ulong)(b & 0x7F) << shift;
                if (b < 0x80)
                    return value;
            }
            throw new InvalidDataException("BufferReader: varint longer than 10 bytes");
        }

        /// <summary>
        /// Interned strings come back as their one shared instance.
        /// </summary>
        public string ReadString()
        {
            // The prefix stores the byte length plus one, so 0 reads as null and 1 as the empty
            // string.
            int count = ReadVarLenInt32() - 1;
            if (count < 0)
                return null;
            Need(count);
            string value = Encoding.UTF8.GetString(m_Buffer, m_Position, count);
            m_Position += count;
            return Serializer.Provider.Intern(value);
        }

        public Fix64 ReadFixed64() => Fix64.FromRaw(ReadInt64());
    }
}
