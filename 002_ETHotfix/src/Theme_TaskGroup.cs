/*
 * Works like the generic task handler but keeps one task config per TaskId, so each reported
 * finish advances at most one task. The DoExpireTaskBonus override pays nothing. Progress is
 * filtered by the pool's ArgType and recorded under the config's TaskId.
 */
using System.Collections.Generic;
using System.Diagnostics;
using ETModel;

namespace ETHotfix
{
	[Theme(nameof(Theme_TaskGroup))]
	public class Theme_TaskGroup : Theme_ExpiredTask
	{
		protected Dictionary<int, ThemeTaskPoolConfig> m_TaskTypes = new Dictionary<int, ThemeTaskPoolConfig>();
		/// <summary>
		/// One config per TaskId; a later config in the category overwrites an earlier one.
		/// </summary>
		protected Dictionary<int, ThemeTaskConfig> m_Tasks = new Dictionary<int, ThemeTaskConfig>();
		protected override void OnInitialized()
		{
			var category = Config.GetTaskCategory();
			if (category == null)
			{
				Log.Error("未找到配置" + Config.Task + "，需要生成对应的服务端代码并重新编译。");
				return;
			}
			Validate(category);
			foreach (var config in category.Values)
			{
				m_Tasks[config.TaskId] = config;
				m_TaskTypes[config.TaskId] = config.Task;
			}

			ThemeComponentSystem.Register(SingleComponent<ThemeComponent>.Instance, OnTaskFinish);
		}
		[Conditional("DEBUG")]
		private void Validate(ThemeTaskConfigCategory category)
		{
			var taskArgMap = new Dictionary<int, int>();
			foreach (ThemeTaskConfig config in category.Values)
			{
				// Specific tasks and TaskId 34 are exempt. All other TaskIds must share one
				// TaskArg, because m_Tasks keeps only one config each.
				if (config.Task.IsSpecific || config.TaskId == 34)
					continue;
				if (taskArgMap.TryGetValue(config.TaskId, out int arg))
				{
					if (arg != config.TaskArg)
						Log.Error($"主题任务配置{category.ConfigType.Name}任务类型{config.TaskId}不支持不同任务参数({arg}/{config.TaskArg})");
				}
				else
				{
					taskArgMap.Add(config.TaskId, config.TaskArg);
				}
			}
		}

		protected override void DoExpireTaskBonus(Role role, Theme theme, bool expired = true)
		{
			//奖励在OnStep中执行，防止冲突
		}

		private void OnTaskFinish(Role role, int taskId, int value, int taskArg)
		{
			if (!m_TaskTypes.TryGetValue(taskId, out ThemeTaskPoolConfig poolConfig))
			{
				return;
			}
			Theme theme = role.GetTheme(Index);
			if (theme != null)
			{
				ThemeTaskConfig config = m_Tasks[taskId];
				var argType = poolConfig.ArgType;
				// Uses the same argument filters as the generic handler, but a failed filter
				// returns with no progress. An unknown ArgType falls through and still adds
				// progress.
				if (argType > 0)
				{
					switch (argType)
					{
						case 1:
							if (taskArg != config.TaskArg)
							{
								return;
							}
							break;
						case 2:
							if (taskArg > config.TaskArg)
							{
								return;
							}
							break;
						case 3:
							if (taskArg < config.TaskArg)
							{
								return;
							}
							break;
						default:
							break;
					}
				}
				// Progress is recorded under the TaskId value itself.
				theme.AddTaskProgress(config.TaskId, value, poolConfig);
			}
		}
	}
}
