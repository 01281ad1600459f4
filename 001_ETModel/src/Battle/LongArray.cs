using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// A list of unit ids handed between the battle systems. Whoever receives one disposes it when
    /// done; after Dispose, Array is null and the ids are gone.
    /// </summary>
    public class LongArray : IDisposable
    {
        private List<long> m_Items = new List<long>();

        public static LongArray Create()
        {
            return new LongArray();
        }

        public static LongArray Create(IEnumerable<long> items)
        {
            LongArray array = new LongArray();
            array.m_Items.AddRange(items);
            return array;
        }

        /// <summary>
        /// The ids held, null once disposed.
        /// </summary>
        public List<long> Array => m_Items;

        public int Count => m_Items?.Count ?? 0;

        public int Length => Count;

        public long this[int index]
        {
            get => m_Items[index];
            set => m_Items[index] = value;
        }

        public void Add(long value)
        {
            m_Items.Add(value);
        }

        public void Dispose()
        {
            m_Items = null;
        }
    }

    /// <summary>
    /// A list of ints (random spawn delays of a level entry), disposed by its owner.
    /// </summary>
    public class IntArray : IDisposable
    {
        private List<int> m_Items;

        /// <summary>
        /// An empty array with room for capacity items; the flag asks for a pooled one, and these
        /// are not pooled.
        /// </summary>
        public static IntArray Create(int capacity, bool isPool)
        {
            return new IntArray { m_Items = new List<int>(capacity) };
        }

        public int Count => m_Items?.Count ?? 0;

        public int this[int index] => m_Items[index];

        public void Add(int value)
        {
            m_Items.Add(value);
        }

        public void Dispose()
        {
            m_Items = null;
        }
    }
}
