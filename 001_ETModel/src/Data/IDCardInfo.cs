using System;
using System.Globalization;

namespace ETModel
{
    /// <summary>
    /// What a resident ID card number tells: 18 characters, the birth date (yyyyMMdd) at 7–14, the
    /// gender in the 17th digit (odd: male) and a check character (0–9 or X, ISO 7064 MOD 11-2).
    /// </summary>
    public sealed class IDCardInfo
    {
        private static readonly int[] s_Weights = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
        private const string CHECKS = "10X98765432";

        /// <summary>
        /// The birth date as the number yyyyMMdd.
        /// </summary>
        public int Birthday { get; private set; }

        /// <summary>
        /// 1 male, 2 female.
        /// </summary>
        public int Gender { get; private set; }

        /// <summary>
        /// Full years on today's date in the game's time zone.
        /// </summary>
        public int Age => (int.Parse(DateMgr.Game.GetTimeDesc(DateMgr.Game.Now, "yyyyMMdd"), CultureInfo.InvariantCulture) - Birthday) / 10000;

        /// <summary>
        /// null when the number is not a valid ID card number.
        /// </summary>
        public static IDCardInfo Parse(string idCard)
        {
            if (idCard == null || idCard.Length != 18)
                return null;
            int sum = 0;
            for (int i = 0; i < 17; ++i)
            {
                if (!char.IsAsciiDigit(idCard[i]))
                    return null;
                sum += (idCard[i] - '0') * s_Weights[i];
            }
            if (char.ToUpperInvariant(idCard[17]) != CHECKS[sum % 11])
                return null;
            string birthday = idCard.Substring(6, 8);
            if (!DateTime.TryParseExact(birthday, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                return null;
            return new IDCardInfo { Birthday = int.Parse(birthday, CultureInfo.InvariantCulture), Gender = (idCard[16] - '0') % 2 == 1 ? 1 : 2 };
        }
    }
}
