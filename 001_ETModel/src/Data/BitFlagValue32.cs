namespace ETModel
{
    /// <summary>
    /// BitFlagValue over 32-bit words (the key stores an int array).
    /// </summary>
    public class BitFlagValue32 : BitFlagValue
    {
        public BitFlagValue32(string key, int bits) : base(key, bits, 32)
        {
        }
    }
}
