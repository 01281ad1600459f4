namespace ETHotfix
{
    /// <summary>
    /// A keyed permutation of 32-bit numbers (a balanced Feistel network over two 16-bit halves):
    /// every number maps to one other, so distinct lucky codes stay distinct once scrambled.
    /// </summary>
    public class FeistelCipher
    {
        private readonly uint m_Key;

        private readonly int m_Rounds;

        public FeistelCipher(int key, int rounds)
        {
            m_Key = (uint)key;
            m_Rounds = rounds;
        }

        public uint Encrypt(uint value)
        {
            uint left = value >> 16;
            uint right = value & 0xFFFF;
            for (int i = 0; i < m_Rounds; i++)
            {
                uint next = left ^ Round(right, i);
                left = right;
                right = next;
            }
            return (left << 16) | right;
        }

        private uint Round(uint half, int round)
        {
            uint x = (half ^ m_Key ^ ((uint)round * 0x9E3779B9u)) * 0x85EBCA6Bu;
            x ^= x >> 13;
            return x & 0xFFFF;
        }
    }
}
