using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// Buff types with a special part: Shields put a shield of their value on the unit (the
    /// shields skills make, BuffHelper.GetShield, are OverCure buffs); SpecialShields are shields
    /// handled apart (none on the server).
    /// </summary>
    public static class SpecialBuff
    {
        public static readonly Dictionary<BuffType, bool> Shields = new Dictionary<BuffType, bool>
        {
            { BuffType.OverCure, true },
        };

        public static readonly Dictionary<BuffType, bool> SpecialShields = new Dictionary<BuffType, bool>();
    }
}
