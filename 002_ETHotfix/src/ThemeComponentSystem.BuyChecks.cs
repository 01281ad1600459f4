/*
 * Pre-checks for buying activity progress with diamonds or spending an activity item. Each returns
 * null when the action may proceed, string.Empty when the request does not fit the current state,
 * or a text key for the refusal. All three diamond purchases refuse with Data_Error while EndTime
 * minus DateMgr.Game.Now exceeds 3*24*60*60 = 259200, so they open only near the end of the
 * activity.
 */
using ETModel;

namespace ETHotfix
{
	public static partial class ThemeComponentSystem
	{
		public static string CheckRushUse(this ThemeComponent self, Role role, Theme theme, int count)
		{
			if (theme == null || theme.IsExpired())
			{
				return "Activity_Over";
			}

			var config = theme.GetConfig();
			return role.CheckCostX(config.GetItem(), count);
		}

		public static string CheckBuyScore(this ThemeComponent self, Role role, Theme theme, int num)
		{
			if (theme == null || theme.IsExpired())
			{
				return "Activity_Over";
			}

			if (theme.EndTime - DateMgr.Game.Now > 3 * 24 * 60 * 60)
			{
				return "Data_Error";
			}

			int step = 0;
			int prog = theme.ProgValue;
			var keys = theme.GetConfigs();
			// step becomes the key of the first config, in the collection's order, whose Cond is
			// above the current progress. If progress has passed all of them, step stays 0.
			foreach (var kv in keys)
			{
				if (prog < kv.Value.Cond)
				{
					step = kv.Key;
					break;
				}
			}

			// Buying num steps targets config step + num - 1: with step 3 and num 2 the target is
			// 4. A missing or already reached target yields string.Empty.
			var config = theme.GetConfig(step + num - 1);
			if (config == null || prog >= config.Cond)
			{
				return string.Empty;
			}

			// One diamond per missing progress point: Cond 500 and progress 320 cost 180.
			int diamond = config.Cond - prog;
			if (!role.CheckDiamond(diamond))
			{
				return "NotEnough_Diamond";
			}

			return null;
		}

		public static string CheckBuyLevelScore(this ThemeComponent self, Role role, Theme theme, int num)
		{
			if (theme == null || theme.IsExpired())
			{
				return "Activity_Over";
			}

			if (theme.EndTime - DateMgr.Game.Now > (long)3 * 24 * 60 * 60)
			{
				return "Data_Error";
			}

			int step = 0;
			int prog = theme.ProgValue;
			var values = theme.GetConfigs().Keys;
			var category = theme.GetConfig().GetCategory2<ThemeConfigCategory>();
			var configs = category.GetConfigs(0);
			// step becomes the No of the first config in group 0 that is not finished yet.
			foreach (var kv in configs)
			{
				if (!theme.IsFinish(kv.Value.No))
				{
					step = kv.Value.No;
					break;
				}
			}

			var config = category.GetConfig(step + num - 1, 0);
			if (config == null || prog >= config.Cond)
			{
				return string.Empty;
			}

			// Half price with integer division: Cond 500 and progress 321 give 179 / 2 = 89.
			int diamond = (config.Cond - prog) / 2;
			if (!role.CheckDiamond(diamond))
			{
				return "NotEnough_Diamond";
			}

			return null;
		}

		public static string CheckBuyPuzzle(this ThemeComponent self, Role role, Theme theme, int num)
		{
			if (theme == null || theme.IsExpired())
			{
				return "Activity_Over";
			}

			if (theme.EndTime - DateMgr.Game.Now > (long)3 * 24 * 60 * 60)
			{
				return "Data_Error";
			}

			int total = 25;
			int finished = theme.TotalBonused(total);
			if (finished >= total)
			{
				return string.Empty;
			}

			var config = theme.GetConfig();
			// remainder is how much can still be bought. With 20 finished and 150 items held it is
			// 5 * 100 - 150 = 350, so num must lie in 1..350 and costs num diamonds.
			int remainder = (total - finished) * 100 - role.GetItemNum(config.GetItem());
			if (remainder <= 0 || num <= 0 || num > remainder)
			{
				return string.Empty;
			}

			if (!role.CheckDiamond(num))
			{
				return "NotEnough_Diamond";
			}

			return null;
		}
    }
}
