/*
 * String keys for battle tip kinds, each equal to its constant's identifier.
 */
namespace ETHotfix
{
    public class BattleTipType
    {
        public const string CommonTip = nameof(CommonTip);
        public const string CommonShieldTip = nameof(CommonShieldTip);
        public const string BossMainSkill = nameof(BossMainSkill);
    }
}
