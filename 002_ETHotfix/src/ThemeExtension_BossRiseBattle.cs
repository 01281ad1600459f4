/*
 * Looks up the boss id and boss level for a 1-based state in this theme's config, and returns (0,
 * 0) when the config is missing.
 */
using ETModel;
using MongoDB.Bson;

namespace ETHotfix
{
    public static partial class ThemeExtension
    {
        public static (int BossId, int Level) GetBossRiseBattleData(this BossRiseBattle self, int state)
        {
            var cfg = BossRiseBattleConfigCategory.Instance.Get(self.ID);
            if (cfg != null)
            {
                return (cfg.BossId[state - 1], cfg.BossLevel[state - 1]);
            }

            return (0, 0);
        }

    }
}
