namespace ETModel
{
    /// <summary>
    /// Ids as short text: a long written in base 36 (digits, then a–z), the form entity indices
    /// and guids take. UID(long) and UID(string) convert both ways.
    /// </summary>
    public static class RadixHelper
    {
        private const string DIGITS = "0123456789abcdefghijklmnopqrstuvwxyz";

        public static string UID(this long value)
        {
            if (value == 0)
                return "0";
            bool negative = value < 0;
            ulong rest = negative ? (ulong)(-(value + 1)) + 1 : (ulong)value;
            char[] chars = new char[14];
            int start = chars.Length;
            while (rest > 0)
            {
                chars[--start] = DIGITS[(int)(rest % 36)];
                rest /= 36;
            }
            if (negative)
                chars[--start] = '-';
            return new string(chars, start, chars.Length - start);
        }

        public static string UID(this int value) => UID((long)value);

        /// <summary>
        /// The long a UID text stands for; 0 for null or empty text. Upper-case letters read as
        /// lower-case.
        /// </summary>
        public static long UID(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return 0;
            bool negative = text[0] == '-';
            long value = 0;
            for (int i = negative ? 1 : 0; i < text.Length; ++i)
            {
                int digit = DIGITS.IndexOf(char.ToLowerInvariant(text[i]));
                if (digit < 0)
                    throw new System.FormatException($"not a UID: {text}");
                value = unchecked(value * 36 + digit);
            }
            return negative ? -value : value;
        }

        /// <summary>
        /// The AppId of the server that made an id (bits 16–31, as IdGenerater lays them out).
        /// </summary>
        public static int AppId(long guid) => (int)((guid >> 16) & 0xFFFF);

        /// <summary>
        /// The AppId of the server that made the id of a UID text.
        /// </summary>
        public static int AppId(string guid) => AppId(UID(guid));
    }
}
