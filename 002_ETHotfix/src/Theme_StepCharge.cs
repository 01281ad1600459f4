/*
 * Restores purchase flags for a fixed list of roles in one specific theme instance when that theme
 * opens, and records the last successfully claimed task number in ProgValue2. The repair checks
 * both a theme ID and a start time parsed once at class load. It then looks up the role's UID in a
 * table of day numbers and sets the BonusFlag for each of those days.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[Theme(nameof(Theme_StepCharge))]
	public class Theme_StepCharge : Theme_ExpiredTask
	{
		/// <summary>
		/// Parsed once when the type is initialized. RepairPurchases compares the theme's start
		/// time to it for exact equality, so any other start time disables the repair.
		/// </summary>
		private static readonly long s_RepairStartTime20261026 = DateMgr.Game.GetTime("20261026000000", "yyyyMMddHHmmss");
		/// <summary>
		/// Keys are role UIDs compared ordinally, so case matters. Values are the exact day numbers
		/// whose flag is set, not a count. For example, an entry of 1 and 3 sets days 1 and 3 but
		/// leaves day 2 untouched.
		/// </summary>
		private static readonly Dictionary<string, int[]> s_PurchasedDays20261026 = new Dictionary<string, int[]>(StringComparer.Ordinal)
		{
			// 三天都已购买：补到第 3 天购买状态
			{ "83lYG5Xbp4z", new[] { 1, 2, 3 } }, { "83le43qPVra", new[] { 1, 2, 3 } }, { "83mzfmreHKD", new[] { 1, 2, 3 } },
			{ "83n8wrnOM7w", new[] { 1, 2, 3 } }, { "83pLtiHwXFN", new[] { 1, 2, 3 } }, { "84Cz3czcwkr", new[] { 1, 2, 3 } },
			{ "84JJrjlrbpX", new[] { 1, 2, 3 } }, { "84xVzgsimYc", new[] { 1, 2, 3 } }, { "84yNlJ5lHyC", new[] { 1, 2, 3 } },
			{ "85EOwgQVJK7", new[] { 1, 2, 3 } }, { "85FPSHaZgI9", new[] { 1, 2, 3 } }, { "85JZIJxgALL", new[] { 1, 2, 3 } },
			{ "85OqTFu6sIa", new[] { 1, 2, 3 } }, { "85UkMsshylP", new[] { 1, 2, 3 } }, { "85YHmEMQI6I", new[] { 1, 2, 3 } },
			{ "85aKxE9vUee", new[] { 1, 2, 3 } }, { "85gk5IL8JXu", new[] { 1, 2, 3 } }, { "85rai49oIrR", new[] { 1, 2, 3 } },
			{ "86A7kjQuima", new[] { 1, 2, 3 } }, { "86BYWKZlpOJ", new[] { 1, 2, 3 } }, { "86LpyTBzLD5", new[] { 1, 2, 3 } },
			{ "86PKJ7Gqasw", new[] { 1, 2, 3 } }, { "87KXTjBNJwI", new[] { 1, 2, 3 } }, { "87MINmZ5exA", new[] { 1, 2, 3 } },
			{ "87jKUSrYFSV", new[] { 1, 2, 3 } }, { "88lpOgKtguQ", new[] { 1, 2, 3 } },
			// 两天已购买：补到第 2 天购买状态
			{ "83lBbgmg59n", new[] { 1, 2 } }, { "83lgYHy9WiS", new[] { 1, 2 } }, { "83lzTW77qf9", new[] { 1, 2 } },
			{ "83pLclxzBdF", new[] { 1, 2 } }, { "83qQAIY2nnY", new[] { 1, 2 } }, { "83ttAXCV8e6", new[] { 1, 2 } },
			{ "83vBVxvAgtZ", new[] { 1, 2 } }, { "8435dcSqnQ8", new[] { 2, 3 } }, { "848c7nCmBYl", new[] { 1, 2 } },
			{ "84IlYfePoMP", new[] { 1, 2 } }, { "84VdbI4vBfd", new[] { 1, 2 } }, { "85KoJULxfn9", new[] { 1, 2 } },
			{ "86PfwCx2bE2", new[] { 1, 2 } }, { "86rL3v6oCXV", new[] { 1, 2 } }, { "87EwNEGMjk6", new[] { 1, 2 } },
			{ "87f3fkF5Yyg", new[] { 1, 2 } }, { "88dzygTMl7G", new[] { 1, 2 } }, { "88yQCE3c4qh", new[] { 1, 2 } },
			// 一天已购买：补到第 1 天购买状态
			{ "83lSzFdSfiU", new[] { 1 } }, { "83lYZaUmgvX", new[] { 1 } }, { "83llZqWQq6D", new[] { 1 } },
			{ "83lrhhrzopv", new[] { 1 } }, { "83lxKHIy978", new[] { 2 } }, { "83m6NilGYLT", new[] { 1 } },
			{ "83m7f4Okq67", new[] { 2 } }, { "83n2EZCgf6M", new[] { 2 } }, { "83nd52CePJw", new[] { 1 } },
			{ "83neSbPULCK", new[] { 1 } }, { "83oFhgDCdWk", new[] { 1 } }, { "83oWhIxVDZ6", new[] { 1 } },
			{ "83pI74Fscyg", new[] { 1 } }, { "83qHf3JIBcn", new[] { 1 } }, { "83yVwuJDv3R", new[] { 1 } },
			{ "84XIkJshIwa", new[] { 1 } }, { "84gHCp79GZp", new[] { 1 } }, { "84qgOvSQcyv", new[] { 1 } },
			{ "84zu9njCocQ", new[] { 1 } }, { "857nARGO7wI", new[] { 1 } }, { "85EaNEAHIUs", new[] { 2 } },
			{ "85MFMhW2YJG", new[] { 2 } }, { "85SO2JLXuxP", new[] { 2 } }, { "85SogFOmOsC", new[] { 2 } },
			{ "85ZqBrkbkjY", new[] { 1 } }, { "85ox2Wr5I5H", new[] { 1 } }, { "85rZSCsjQfi", new[] { 1 } },
			{ "85sseUz9TWQ", new[] { 1 } }, { "85wp5xCWzqf", new[] { 2 } }, { "85xuudq5a4g", new[] { 1 } },
			{ "86Bd2F5q4g6", new[] { 1 } }, { "86DLVvpWymV", new[] { 1 } }, { "86GSnlvN8A9", new[] { 1 } },
			{ "86OyaN6Yu4l", new[] { 1 } }, { "86ZVtwhoWw5", new[] { 2 } }, { "86aswPEhtNM", new[] { 1 } },
			{ "86bSnsnZxpy", new[] { 1 } }, { "86dvEemGzZR", new[] { 2 } }, { "86jTZTe3Rlh", new[] { 2 } },
			{ "87fPYpUJwuS", new[] { 1 } }, { "87wOSswSYLH", new[] { 1 } }, { "885xJT9kCGT", new[] { 1 } },
			{ "8863sWwKRvH", new[] { 1 } }, { "887BxbiUTwp", new[] { 1 } }, { "88CU7G4PLtc", new[] { 1 } },
			{ "88K48TiLBJt", new[] { 2 } }, { "88UB9B5tqFM", new[] { 1 } }, { "88VplfcEVFi", new[] { 1 } },
			{ "88X6mpyW2gg", new[] { 1 } }, { "88oB4N3jFEY", new[] { 2 } },
			// 第三天为正常购买状态
			{ "7UoXu6ROw6L", new[] { 1, 3 } },
		};

		protected override void OnOpen(Role role, Theme theme)
		{
			base.OnOpen(role, theme);
			// Runs after base.OnOpen, so whatever the base sets up on open is already in place
			// when the flags are written.
			RepairPurchases20261026(role, theme);
		}

		private static void RepairPurchases20261026(Role role, Theme theme)
		{
			// Any other theme ID or start time leaves the theme untouched, so the repair applies
			// only to that single instance.
			if (theme.ID != 2011 || theme.StartTime != s_RepairStartTime20261026)
				return;
			// Roles missing from the table are left as they are.
			if (!s_PurchasedDays20261026.TryGetValue(role.Guid.UID(), out int[] days))
				return;

			// Flags are only ever set to true, never cleared, so days a role already had stay set.
			foreach (int day in days)
				Theme.BonusFlag.Set(theme, day, true);
		}

		public override string DoBonusTask(Role role, int task)
		{
			string res = base.DoBonusTask(role, task);
			// ProgValue2 changes only when the base claim succeeds (null result), so a failed
			// claim keeps the previous task number.
			if (res == null)
			{
				var theme = role.GetTheme(Index);
				theme.ProgValue2 = task;
			}

			return res;
		}
	}
}
