namespace ETModel
{
    /// <summary>
    /// FragmentValue over 32-bit words (the key stores an int array).
    /// </summary>
    public class FragmentValue32 : FragmentValue
    {
        public FragmentValue32(string key, int bits) : base(key, bits, 32)
        {
        }
    }
}
