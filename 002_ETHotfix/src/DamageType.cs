/*
 * Damage source codes stored as longs. Resilient and SpecialEnd mark the ends of the band that
 * NoResilient tests.
 */
namespace ETHotfix
{
    public static class DamageType
    {
        public const long Normal = 0L;
        public const long Other = 1L;
        public const long Sputtering = 11L;
        public const long IgnoreShield = 12L;
        public const long Buff = 50L;
        public const long Resilient = 100L;
        public const long Share = 101L;
        public const long Shift = 102L;
        public const long Special = 500L;
        public const long Init = 501L;
        public const long Behead = 502L;
        public const long Real = 998L;
        public const long Live = 999L;
        public const long SpecialEnd = 1000L;
        public const long Skill = 9999999L;
        public const long MainSkill = 10000000L;

        /// <summary>
        /// This is false only from 100 through 1000 inclusive: Share (101) gives false, while Buff
        /// (50) and Skill (9999999) give true.
        /// </summary>
        public static bool NoResilient(long value)
        {
            return value < Resilient || value > SpecialEnd;
        }
    }
}
