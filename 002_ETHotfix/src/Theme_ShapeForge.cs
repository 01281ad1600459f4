/*
 * Pays numbered rewards at most once each, and only once they are finished. DoBonus gives one
 * reward straight to the role. DoExpiredBonus gathers every unclaimed finished reward except
 * number 0 into one sent bonus.
 */
using ETModel;

namespace ETHotfix
{
	[Theme(nameof(Theme_ShapeForge))]
	public class Theme_ShapeForge : Theme_Expired
	{
		public override string DoBonus(Role role, int no)
		{
			Theme theme = role.GetTheme(Index);
			if (theme == null)
				return "Activity_Expired";

			ThemeConfig config = theme.GetConfig(no);
			// A missing, already claimed or unfinished reward all return the same
			// "Activity_Expired" key.
			if (config == null || theme.IsBonused(no) || !theme.IsFinish(no))
				return "Activity_Expired";

			theme.SetBonused(no);
			role.GiveBonus(config.GetBasicBonusInfo(), Name);
			LogToDB(role, no, false, false);
			return null;
		}
		protected override void DoExpiredBonus(Role role, Theme theme, bool expired = true)
		{
			var configs = theme.GetConfigs();
			if(configs == null)
			{
				return;
			}
			var bonusIf = BonusInfos.Create();
			foreach (var kv in configs)
			{
				// Entry 0 is never paid on expiry.
				if (kv.Key == 0) { continue; }
				if (!theme.IsBonused(kv.Key) && theme.IsFinish(kv.Key))
				{
					//正式发送奖励
					theme.SetBonused(kv.Key);
					LogToDB(role, kv.Key, expired, false);
					bonusIf.Add(kv.Value.GetBasicBonusInfo());
				}
			}
			if (!bonusIf.IsEmpty)
			{
				SendBonus(role, theme, bonusIf.Export(), expired);
			}
		}
	}
}
