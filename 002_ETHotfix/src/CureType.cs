/*
 * String names for cure sources, each equal to its constant's identifier; None is the text "None",
 * not null or empty.
 */
namespace ETHotfix
{
    public class CureType
    {
        public const string None = nameof(None);
        public const string Skill = nameof(Skill);
        public const string Steal = nameof(Steal);
        public const string Loot = nameof(Loot);
        public const string Custom = nameof(Custom);
    }
}
