/*
 * Appends values to a private byte array that grows on demand, with m_Length counting the bytes
 * written; ToArray copies out just those bytes. Each write reserves room through Ensure before
 * storing. BufferReader reads the result back when its methods are called in the same order.
 */
using System;
using System.Text;

namespace ETModel
{
    /// <summary>
    /// Writes the binary form into a growing buffer: fixed-width values little-endian, VarLen
    /// values as zigzag base-128 varints, strings as VarLen (byte length + 1, 0 for null) and UTF-8.
    /// </summary>
    public class BufferWriter
    {
        private byte[] m_Buffer;

        private int m_Length;

        public BufferWriter(int capacity = 64)
        {
            // Capacities below 8, including zero or negative ones, are raised to 8.
            m_Buffer = new byte[Math.Max(capacity, 8)];
        }

        public int Length => m_Length;

        public byte[] ToArray()
        {
            byte[] bytes = new byte[m_Length];
            Buffer.BlockCopy(m_Buffer, 0, bytes, 0, m_Length);
            return bytes;
        }

        private void Ensure(int count)
        {
            if (m_Length + count <= m_Buffer.Length)
                return;
            // The buffer grows to double its size, or to exactly what is needed when that is
            // larger: a 64-byte buffer holding 60 bytes that is asked for 100 more grows to 160.
            Array.Resize(ref m_Buffer, Math.Max(m_Buffer.Length * 2, m_Length + count));
        }

        public void WriteByte(byte value)
        {
            Ensure(1);
            m_Buffer[m_Length++] = value;
        }

        public void WriteBool(bool value) => WriteByte(value ? (byte)1 : (byte)0);

        public void WriteInt32(int value)
        {
            Ensure(4);
            for (int i = 0; i < 4; ++i)
                m_Buffer[m_Length++] = (byte)(value >> (8 * i));
        }

        public void WriteInt64(long value)
        {
            Ensure(8);
            for (int i = 0; i < 8; ++i)
                m_Buffer[m_Length++] = (byte)(value >> (8 * i));
        }

        /// <summary>
        /// Zigzag maps signed values to unsigned ones so that small magnitudes stay short: 0→0,
        /// -1→1, 1→2, -2→3.
        /// </summary>
        public void WriteVarLenInt32(int value) => WriteVarLenUInt64((uint)((value << 1) ^ (value >> 31)));

        public void WriteVarLenInt64(long value) => WriteVarLenUInt64((ulong)((value << 1) ^ (value >> 63)));

        private void WriteVarLenUInt64(ulong value)
        {
            while (value >= 0x80)
            {
                // Writes the low seven bits with the continuation bit set; 300 becomes 0xAC 0x02.
                WriteByte((byte)(value | 0x80));
                value >>= 7;
            }
            WriteByte((byte)value);
        }

        public void WriteString(string value)
        {
            if (value == null)
            {
                WriteVarLenInt32(0);
                return;
            }
            // The prefix holds the UTF-8 byte count, not the character count, plus one (0 is kept
            // for null). The text is then encoded straight into the reserved space.
            int count = Encoding.UTF8.GetByteCount(value);
            WriteVarLenInt32(count + 1);
            Ensure(count);
            m_Length += Encoding.UTF8.GetBytes(value, 0, value.Length, m_Buffer, m_Length);
        }

        /// <summary>
        /// A Fix64 as its raw 8 bytes, so it reads back exactly.
        /// </summary>
        public void WriteFixed64(Fix64 value) => WriteInt64(value.internal_value);
    }
}
