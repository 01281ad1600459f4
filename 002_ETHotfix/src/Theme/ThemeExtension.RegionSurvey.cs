/*
 * Refreshes the region survey's daily tasks by passing the area ids, the survey day and the task
 * generator to EnsureSurveyDay.
 */
using System.Linq;
using ETModel;

namespace ETHotfix
{
	public static partial class ThemeExtension
	{
		/// <summary>
		/// 区域调查的当日任务：活动的六个区域（ThemeRegionSurveyAreaConfig，按 Order）中没有任务或
		/// 任务已过业务日期（且不在派遣中）的，按区域的任务池生成新任务；返回是否可用。
		/// </summary>
		public static bool EnsureRegionSurvey(this ThemeRegionSurvey self)
		{
			// With no areas this is null, and it is passed on unchanged.
			int[] regions = self.GetSurveyAreas()?.Select(area => area.Id).ToArray();
			return self.EnsureSurveyDay(GetRegionSurveyDay(), regions, self.GenerateSurveyTask);
		}
	}
}
