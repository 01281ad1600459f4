/*
 * OnStep does nothing, so expiry is the only automatic payout. At expiry it collects finished,
 * unclaimed base rewards plus the task rewards of every day group reached so far. A manual claim
 * either pays a single TaskId 34 task or sweeps all finished tasks in the claimed task's group.
 */
using ETModel;

namespace ETHotfix
{
	[Theme(nameof(Theme_TaskTrain))]
	public class Theme_TaskTrain : Theme_TaskGroup
	{
		protected override void OnStep(Role role, Theme theme) { }
		protected override void DoExpireTaskBonus(Role role, Theme theme, bool expired = true)
		{
			var bonusIf = BonusInfos.Create();
			var configs = theme.GetConfigs();
			foreach (var kv in configs)
			{
				if (!theme.IsBonused(kv.Key) && theme.IsFinish(kv.Key))
				{
					//正式发送奖励
					theme.SetBonused(kv.Key);
					LogToDB(role, kv.Key, expired, false);
					bonusIf.Add(kv.Value.GetFinalBonusInfos());
				}
			}
			int dayCount = theme.StepDays;

			//任务奖励
			var poolConfig = theme.GetTaskCategory();
			foreach (var day in poolConfig.GetGroups())
			{
				// Groups are scanned in the order GetGroups returns them and stop at the first day
				// beyond StepDays. For example, StepDays 3 with groups 1, 2, 3, 4 processes groups
				// 1 to 3.
				if (dayCount < day)
				{
					break;
				}
				var (start, end) = poolConfig.GetBounds(day);
				int unbonus = Theme.TaskBonusFlag.FirstFalse(theme, end, start);
				// The scan runs from the first unclaimed task in the group's bounds up to end.
				// When that number is past end, the group is skipped.
				if (end >= unbonus)
				{
					for (int task = unbonus; task <= end; task++)
					{
						if (!theme.IsTaskBonused(task))
						{
							var themeTask = poolConfig.Get(task);
							if (themeTask != null)
							{
								var progress = theme.GetTaskProg(task);
								// Finish is judged by comparing raw progress with Cond, rather
								// than by IsTaskFinish.
								if (progress >= themeTask.Cond)
								{
									//奖励尚未领取
									theme.SetTaskBonused(task);
									LogTask(role, task, expired, false);
									bonusIf.Add(themeTask.GetBonusInfos());
								}
							}
						}
					}
				}

			}
			if (!bonusIf.IsEmpty)
			{
				SendBonus(role, theme, bonusIf.Export(), expired);
			}
		}
		public override string DoBonusTask(Role role, int task)
		{
			var theme = role.GetTheme(Index);
			if (theme == null)
			{
				return "Activity_Expired";
			}
			var config = theme.GetTaskConfig(task);
			// A TaskId 34 task is marked claimed and paid by itself, without the group sweep.
			if (config.TaskId == 34)
			{
				//双倍奖励
				theme.SetTaskBonused(task);
				role.GiveBonus(config.GetBonusInfos(), Name);
				LogTask(role, task, false, false);
				return null;
			}
			else
			{
				var tasks = theme.GetTasks();
				if (tasks != null)
				{
					var bonusIf = BonusInfos.Create();
					foreach (var kv in tasks)
					{
						//任务完成（缺少奖励）
						if (!kv.Value.IsFree && !theme.IsTaskBonused(kv.Key) && theme.IsTaskFinish(kv.Key)
							&& kv.Value.Group == config.Group && kv.Value.TaskId != 34)
						{
							theme.SetTaskBonused(kv.Key);
							LogTask(role, kv.Key, false, false);
							bonusIf.Add(kv.Value.GetBonusInfos());
						}
					}
					if (!bonusIf.IsEmpty)
					{
						role.GiveBonus(bonusIf.Export(), Name);
					}
				}
				return null;
			}
		}
	}
}
