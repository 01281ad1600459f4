/*
 * Registers a timed task that is created only on IDGenner processes, with a scheduler that starts
 * from a fixed time and a step of 1.
 */
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 战盟活动
	/// </summary>
	[TimeTask(AppType.IDGenner)]
	public class TA_LegionEvent : ATimeTask
	{
		public override string Name { get => "TA_LegionEvent"; }

		protected override void Setup()
		{
			m_Scheduler.SetTime("20231010235000").SetStep(1);
		}

		protected override void OnStep(TimeScheduler scheduler)
		{
			
		}

		/// <summary>
		/// Calls to this method are compiled out unless ENABLE_TDANALYTICS is defined.
		/// </summary>
		[System.Diagnostics.Conditional("ENABLE_TDANALYTICS")]
		private void DoAction()
		{
			foreach (Legion legion in SingleComponent<LegionComponent>.Instance.Legions.Values)
			{
			}
		}
	}
}
