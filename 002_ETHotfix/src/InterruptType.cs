/*
 * String constants for interrupt types, each equal to its own identifier text.
 */
using ETModel;
using NPBehave;

namespace ETHotfix
{
    public class InterruptType
    {
        public const string FrozenSkill = nameof(FrozenSkill);
        public const string LimitControled = nameof(LimitControled);
        public const string MaxHpDamage = nameof(MaxHpDamage);
    }
}
