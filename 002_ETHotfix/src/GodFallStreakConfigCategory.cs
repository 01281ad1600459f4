/*
 * Picks the win or lose weight array from the streak row whose Id is the highest threshold not
 * above the given streak, falling back to row 1; Instance is set once EndInit runs.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[Config(-1073741568)]
	public class GodFallStreakConfigCategory: ACategory<GodFallStreakConfig>
	{
		
		public static GodFallStreakConfigCategory Instance;

		public int[] GetWinWeight(int streak)
		{
			// With rows 1, 3, 5 iterated in ascending order and streak 4, the loop stops at 5 and
			// returns row 3; streak 0 returns row 1.
			var level = 0;
			foreach (var item in dict.Values)
			{
				if (streak < item.Id)
				{
					break;
				}
				level = item.Id;
			}
			if (level == 0)
			{
				return Get(1).Win;
			}
			return Get(level).Win;
		}

		public int[] GetLoseWeight(int streak)
		{
			var level = 0;
			foreach (var item in dict.Values)
			{
				if (streak < item.Id)
				{
					break;
				}
				level = item.Id;
			}
			if (level == 0)
			{
				return Get(1).Lose;
			}
			return Get(level).Lose;
		}

		public override Type ConfigType
		{
			get
			{
				return typeof(GodFallStreakConfig);
			}
		}

		public override string ConfigFile
		{
			get
			{
				return "GodFall/GodFallStreakConfig";
			}
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
