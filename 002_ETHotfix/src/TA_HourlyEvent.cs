/*
 * At hour 1, and only on an IDGenner process, runs a broadcast over every role and a rank log for
 * analytics.
 */
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 每小时事件
	/// </summary>
	[Event("Hourly")]
	public class TA_HourlyEvent : AEvent<long, int>
	{
		public override void Run(long now, int hour)
		{
			if (hour == 1)
			{
				if (App.AppType.Is(AppType.IDGenner))
				{
					DoAction(now);
				}
			}
		}

		/// <summary>
		/// Calls to this method are removed at compile time unless ENABLE_TDANALYTICS is defined,
		/// so Run then does nothing.
		/// </summary>
		[System.Diagnostics.Conditional("ENABLE_TDANALYTICS")]
		private void DoAction(long now)
		{
			SingleComponent<PlayerComponent>.Instance.BroadcastAction(r => { DoHourlyLogin(r); }, nameof(TA_HourlyEvent));
			TA.LogRank(now).Coroutine();
		}

		private void DoHourlyLogin(Role role)
		{
			
		}
	}
}
