using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// Random picks: I is the shared generator, Get(seed) a seeded one (the same seed gives the
    /// same picks) used in a using block.
    /// </summary>
    public sealed class RandomX : IDisposable
    {
        public static readonly RandomX I = new RandomX(new Random());

        private Random m_Random;

        private RandomX(Random random)
        {
            m_Random = random;
        }

        public static RandomX Get(long seed)
        {
            return new RandomX(seed);
        }

        /// <summary>
        /// A seeded generator (the battles make theirs so: new RandomX(seed)).
        /// </summary>
        public RandomX(long seed) : this(new Random(unchecked((int)(seed ^ (seed >> 32)))))
        {
        }

        /// <summary>
        /// An unseeded generator (the pools make theirs so; SetSeed gives it a seed).
        /// </summary>
        public RandomX() : this(new Random())
        {
        }

        /// <summary>
        /// Restarts the sequence from the seed, as new RandomX(seed) would.
        /// </summary>
        public void SetSeed(long seed)
        {
            m_Random = new Random(unchecked((int)(seed ^ (seed >> 32))));
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// 0 &lt;= n &lt; max.
        /// </summary>
        public int Next() => m_Random.Next();

        public int Next(int max) => max <= 0 ? 0 : m_Random.Next(max);

        /// <summary>
        /// min &lt;= n &lt; max.
        /// </summary>
        public int Next(int min, int max) => max <= min ? min : m_Random.Next(min, max);

        public double NextDouble() => m_Random.NextDouble();

        /// <summary>
        /// True with the given chance (0 to 1).
        /// </summary>
        public bool True(double chance) => m_Random.NextDouble() < chance;

        /// <summary>
        /// True with the given fixed-point chance (0 to 1; the tables' form).
        /// </summary>
        public bool True(Fix64 chance) => True((double)chance);

        /// <summary>
        /// The index picked by weight; total is the sum of the weights (-1: sum them here). -1 when
        /// nothing can be picked.
        /// </summary>
        public int Select(IList<int> weights, int total = -1)
        {
            if (weights == null || weights.Count == 0)
                return -1;
            if (total < 0)
            {
                total = 0;
                foreach (int w in weights)
                    total += Math.Max(0, w);
            }
            if (total <= 0)
                return -1;
            int roll = m_Random.Next(total);
            for (int i = 0; i < weights.Count; ++i)
            {
                int w = Math.Max(0, weights[i]);
                if (roll < w)
                    return i;
                roll -= w;
            }
            return -1;
        }

        /// <summary>
        /// count picks by weight, with repeats: index → times picked; null when nothing can be
        /// picked.
        /// </summary>
        public Dictionary<int, int> SelectMulti(IList<int> weights, int count)
        {
            if (weights == null || weights.Count == 0)
                return null;
            int total = 0;
            foreach (int w in weights)
                total += Math.Max(0, w);
            if (total <= 0)
                return null;
            Dictionary<int, int> result = new Dictionary<int, int>();
            for (int n = 0; n < count; ++n)
            {
                int index = Select(weights, total);
                result.TryGetValue(index, out int times);
                result[index] = times + 1;
            }
            return result;
        }

        /// <summary>
        /// How many of num tries succeed at prop percent each (each full 100 is a sure success).
        /// </summary>
        public int SelectTimes(int prop, int num = 1)
        {
            int times = 0;
            for (int i = 0; i < num; ++i)
                times += prop / 100 + (m_Random.Next(100) < prop % 100 ? 1 : 0);
            return times;
        }

        /// <summary>
        /// n different indices out of 0..m-1, in random order (all of them when n &gt;= m).
        /// </summary>
        public int[] SelectNFromM(int m, int n)
        {
            int[] all = new int[Math.Max(0, m)];
            for (int i = 0; i < all.Length; ++i)
                all[i] = i;
            Disorder(all);
            if (n >= all.Length)
                return all;
            int[] picked = new int[Math.Max(0, n)];
            Array.Copy(all, picked, picked.Length);
            return picked;
        }

        public T SelectItem<T>(IList<T> list)
        {
            if (list == null || list.Count == 0)
                return default;
            return list[m_Random.Next(list.Count)];
        }

        /// <summary>
        /// Shuffles list[start .. start+count) in place (count -1: to the end).
        /// </summary>
        public void Disorder<T>(IList<T> list, int start = 0, int count = -1)
        {
            if (list == null)
                return;
            if (count < 0)
                count = list.Count - start;
            for (int i = start + count - 1; i > start; --i)
            {
                int j = m_Random.Next(start, i + 1);
                (list[i], list[j]) = (list[j], list[i]);
            }
        }

        /// <summary>
        /// A number in [min, max] (both ends included).
        /// </summary>
        public int Select(int min, int max) => max <= min ? min : m_Random.Next(min, max + 1);

        /// <summary>
        /// An item picked by the weights the selector gives; default when none has weight.
        /// </summary>
        public T Select<T>(IList<T> list, Func<T, int> weight)
        {
            return Select(list, (item, index) => weight(item));
        }

        /// <summary>
        /// An item picked by the weights the selector gives for (item, index); default when none
        /// has weight.
        /// </summary>
        public T Select<T>(IList<T> list, Func<T, int, int> weight)
        {
            if (list == null || list.Count == 0)
                return default;
            int[] weights = new int[list.Count];
            for (int i = 0; i < weights.Length; ++i)
                weights[i] = weight(list[i], i);
            int index = Select(weights, -1);
            return index < 0 ? default : list[index];
        }

        /// <summary>
        /// Adds count different items of list (all of them when it holds fewer), picked at
        /// random, to result.
        /// </summary>
        public void SelectItems<T>(IList<T> list, int count, ICollection<T> result)
        {
            if (list == null || list.Count == 0)
                return;
            List<T> copy = new List<T>(list);
            Disorder(copy);
            for (int i = 0; i < count && i < copy.Count; ++i)
                result.Add(copy[i]);
        }
    }
}
