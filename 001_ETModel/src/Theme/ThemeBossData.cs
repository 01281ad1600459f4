/*
 * Holds one round of the world boss theme's server-wide state and applies updates from a DData
 * message one field at a time. TrySetInt handles step, and TrySetLong handles time, damage and
 * target. Each returns true only when the key is present, handled, and holds a new value. ThemeId
 * and StartTime are never changed by these methods.
 */
namespace ETModel
{
    /// <summary>
    /// 世界 BOSS 活动一期的全服数据（跨服同步的阶段、时间和伤害）。
    /// </summary>
    public class ThemeBossData
    {
        public int ThemeId;

        public long StartTime;

        public int Stage;

        public long ServerTime;

        public long Damage;

        public long TargetDamage;

        /// <summary>
        /// data 里有 key（step）且值不同时写入，返回是否有变化。
        /// </summary>
        public bool TrySetInt(DData data, string key)
        {
            // A missing key leaves every field untouched; a key the switch does not handle is read
            // and then also returns false.
            if (!data.ContainsKey(key))
            {
                return false;
            }
            int value = data.QueryInt(key);
            switch (key)
            {
                case "step":
                    if (Stage == value) return false;
                    Stage = value;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// data 里有 key（time/damage/target）且值不同时写入，返回是否有变化。
        /// </summary>
        public bool TrySetLong(DData data, string key)
        {
            if (!data.ContainsKey(key))
            {
                return false;
            }
            // Example: with Damage at 500, a message carrying damage 500 returns false, while one
            // carrying damage 800 sets Damage to 800 and returns true.
            long value = data.QueryLong(key);
            switch (key)
            {
                case "time":
                    if (ServerTime == value) return false;
                    ServerTime = value;
                    return true;
                case "damage":
                    if (Damage == value) return false;
                    Damage = value;
                    return true;
                case "target":
                    if (TargetDamage == value) return false;
                    TargetDamage = value;
                    return true;
                default:
                    return false;
            }
        }
    }
}
