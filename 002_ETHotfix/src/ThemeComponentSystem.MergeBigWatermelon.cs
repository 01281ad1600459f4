/*
 * Pre-checks for the MergeBigWatermelon mini game: buying extra plays, starting a level, and using
 * or buying the two run props, plus a setter for prop buy counts. Each check needs an unexpired
 * theme and a time before GetJoinLimitTime. Both prop checks share
 * CheckMergeBigWatermelonPropRunState, which ties a request to the running game by its seed, so
 * props apply only while a run is active on the theme.
 */
using ETModel;

namespace ETHotfix
{
    public static partial class ThemeComponentSystem
    {
        public static void SetMergeBigWatermelonPropBuyTimes(ThemeMergeBigWatermelon theme, int propType, int times)
        {
            if (theme == null)
            {
                return;
            }

            // propType 1 writes the shake prop count and 2 the buoyancy prop count; any other
            // value changes nothing.
            switch (propType)
            {
                case 1:
                    theme.RunShakePropBuyTimes = times;
                    break;
                case 2:
                    theme.RunBuoyancyPropBuyTimes = times;
                    break;
            }
        }

        public static string CheckMergeBigWatermelonBuy(this ThemeComponent self, Role role, ThemeMergeBigWatermelon theme, int times)
        {
            if (theme == null || theme.IsExpired())
            {
                return "Activity_Over";
            }

            if (times <= 0)
            {
                return "Data_Error";
            }

            if (DateMgr.Game.Now >= theme.GetJoinLimitTime())
            {
                return "Activity_OutTime";
            }

            // At most 10 plays can be bought in total: with 8 bought, a request for 3 gives 11 and
            // is refused.
            if (theme.BuyTimes + times > 10)
            {
                return "Activity_NoBuyTimes";
            }

            // 50 diamonds per play, so 3 plays cost 150.
            int diamond = times * 50;
            if (!role.CheckDiamond(diamond))
            {
                return "NotEnough_Diamond";
            }

            return null;
        }

        public static string CheckMergeBigWatermelonStart(this ThemeComponent self, Role role, ThemeMergeBigWatermelon theme, int level)
        {
            if (theme == null || theme.IsExpired())
            {
                return "Activity_Over";
            }

            if (DateMgr.Game.Now >= theme.GetJoinLimitTime())
            {
                return "Activity_Over";
            }

            if (level != 1 && level != 2 && level != 3)
            {
                return "Data_Error";
            }

            // Both the level config set and the drop config set must exist for the chosen level.
            if (MergeBigWatermelonLevelConfigCategory.Instance.GetConfigs(level) == null
                || MergeBigWatermelonDropConfigCategory.Instance.GetConfigs(level) == null)
            {
                return "Data_Error";
            }

            if (level == 2 || level == 3)
            {
                // Level 2 needs Step 2 and level 3 needs Step 4, while level 1 is always open.
                int unlockStep = (level - 1) * 2;
                if (theme.Step < unlockStep)
                {
                    return "Activity_OutTime";
                }
            }

            // Plays are capped by GetMaxTimes.
            if (theme.JoinTimes >= theme.GetMaxTimes())
            {
                return "Activity_NoTimes";
            }

            return null;
        }

        public static string CheckMergeBigWatermelonPropUse(this ThemeComponent self, Role role, ThemeMergeBigWatermelon theme, int propType, long seed)
        {
            string error = CheckMergeBigWatermelonPropRunState(theme, propType, seed);
            if (error != null)
            {
                return error;
            }

            // Using a prop needs at least one held for that type.
            if (GetMergeBigWatermelonPropTimes(theme, propType) <= 0)
            {
                return "Activity_NoTimes";
            }

            return null;
        }

        public static string CheckMergeBigWatermelonPropBuy(this ThemeComponent self, Role role, ThemeMergeBigWatermelon theme, int propType, long seed)
        {
            string error = CheckMergeBigWatermelonPropRunState(theme, propType, seed);
            if (error != null)
            {
                return error;
            }

            // Buying stops at the buy limit and costs a fixed diamond amount per purchase.
            if (GetMergeBigWatermelonPropBuyTimes(theme, propType) >= GetMergeBigWatermelonPropBuyLimit())
            {
                return "Activity_NoBuyTimes";
            }

            if (!role.CheckDiamond(GetMergeBigWatermelonPropCost()))
            {
                return "NotEnough_Diamond";
            }

            return null;
        }

        private static string CheckMergeBigWatermelonPropRunState(ThemeMergeBigWatermelon theme, int propType, long seed)
        {
            if (theme == null || theme.IsExpired())
            {
                return "Activity_Over";
            }

            if (!IsMergeBigWatermelonPropType(propType))
            {
                return "Data_Error";
            }

            if (DateMgr.Game.Now >= theme.GetJoinLimitTime())
            {
                return "Activity_Over";
            }

            // The client seed must be positive and equal to the theme's stored seed, and RunLevel
            // above 0 marks a run in progress. A stale or missing seed gives Data_Error.
            if (seed <= 0 || theme.Seed <= 0 || seed != theme.Seed || theme.RunLevel <= 0)
            {
                return "Data_Error";
            }

            return null;
        }
    }
}
