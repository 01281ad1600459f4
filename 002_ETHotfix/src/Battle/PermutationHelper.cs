using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// Orderings and picks of int arrays (the balance test's line-ups).
    /// </summary>
    public static class PermutationHelper
    {
        /// <summary>
        /// Every ordering of the array (n! of them), in lexicographic order of positions.
        /// </summary>
        public static List<int[]> GetAllPermutation(int[] array)
        {
            List<int[]> result = new List<int[]>();
            Permute(array, new int[array.Length], new bool[array.Length], 0, result);
            return result;
        }

        private static void Permute(int[] array, int[] current, bool[] used, int depth, List<int[]> result)
        {
            if (depth == array.Length)
            {
                result.Add((int[])current.Clone());
                return;
            }
            for (int i = 0; i < array.Length; i++)
            {
                if (used[i])
                {
                    continue;
                }
                used[i] = true;
                current[depth] = array[i];
                Permute(array, current, used, depth + 1, result);
                used[i] = false;
            }
        }

        /// <summary>
        /// Every pick of count elements (in the array's order), C(n, count) of them.
        /// </summary>
        public static List<int[]> GetCombination(int[] array, int count)
        {
            List<int[]> result = new List<int[]>();
            if (count < 0 || count > array.Length)
            {
                return result;
            }
            Combine(array, new int[count], 0, 0, result);
            return result;
        }

        private static void Combine(int[] array, int[] current, int start, int depth, List<int[]> result)
        {
            if (depth == current.Length)
            {
                result.Add((int[])current.Clone());
                return;
            }
            for (int i = start; i <= array.Length - (current.Length - depth); i++)
            {
                current[depth] = array[i];
                Combine(array, current, i + 1, depth + 1, result);
            }
        }
    }
}
