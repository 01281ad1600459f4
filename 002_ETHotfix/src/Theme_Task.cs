/*
 * At initialization, task configs are grouped by TaskId and OnTaskFinish is registered with the
 * ThemeComponent. OnTaskFinish feeds each reported progress into the matching tasks of the role's
 * theme. For data-keyed pools only the first task is updated; otherwise ArgType picks an equal,
 * at-most or at-least argument filter. OnStep pays out finished, unclaimed, non-free tasks whose
 * Reset is 1.
 */
using System.Collections.Generic;
using System.Diagnostics;
using ETModel;

namespace ETHotfix
{
	[Theme(nameof(Theme_Task))]
	public class Theme_Task : Theme_ExpiredTask
	{
		/// <summary>
		/// Pool config per TaskId; when several configs share a TaskId, the last one wins.
		/// </summary>
		protected Dictionary<int, ThemeTaskPoolConfig> m_TaskTypes = new Dictionary<int, ThemeTaskPoolConfig>();
		/// <summary>
		/// Every task config for a TaskId, in category order.
		/// </summary>
		protected Dictionary<int, List<ThemeTaskConfig>> m_Tasks = new Dictionary<int, List<ThemeTaskConfig>>();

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
				CollectionHelper.Add(m_Tasks, config.TaskId, config);
				m_TaskTypes[config.TaskId] = config.Task;
			}
			ThemeComponentSystem.Register(SingleComponent<ThemeComponent>.Instance, OnTaskFinish);
		}

		/// <summary>
		/// Removed from non-DEBUG builds together with its call. It logs TaskIds in data-keyed
		/// pools that use more than one TaskArg, because OnTaskFinish reads only the first config
		/// for those.
		/// </summary>
		[Conditional("DEBUG")]
		private void Validate(ThemeTaskConfigCategory category)
		{
			var taskArgMap = new Dictionary<int, int>();
			foreach (ThemeTaskConfig config in category.Values)
			{
				if (string.IsNullOrEmpty(config.Task.DataKey))
					continue;
				if (taskArgMap.TryGetValue(config.TaskId, out int arg) && config.TaskArg != arg)
				{
					Log.Error($"主题任务配置{category.ConfigType.Name}不支持同时配置多个任务类型{config.TaskId}");
				}
				taskArgMap[config.TaskId] = config.TaskArg;
			}
		}

		protected override void OnStep(Role role, Theme theme)
		{
			//自动重置任务处理
			var tasks = theme.GetTasks();
			if (tasks != null)
			{
				var bonusIf = BonusInfos.Create();
				foreach (var kv in tasks)
				{
					// Tasks are marked claimed before the reward is sent, so the next step does
					// not pay them again.
					if (!kv.Value.IsFree && kv.Value.Reset == 1 && !theme.IsTaskBonused(kv.Key) && theme.IsTaskFinish(kv.Key))
					{
						//任务完成（缺少奖励）
						theme.SetTaskBonused(kv.Key);
						LogTask(role, kv.Key, true, false);
						bonusIf.Add(kv.Value.GetBonusInfos());
					}
				}
				if (!bonusIf.IsEmpty)
				{
					SendBonus(role, theme, bonusIf.Export(), true);
				}
			}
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
				var tasks = m_Tasks[taskId];
				if (!string.IsNullOrEmpty(poolConfig.DataKey))
				{
					// Only the first config is compared with the reported argument and updated;
					// other configs under the same TaskId get no progress here.
					var config = tasks[0];
					if (taskArg == config.TaskArg)
					{
						theme.AddTaskProgress(config.Id, value, poolConfig);
					}
					return;
				}
				var argType = poolConfig.ArgType;
				if (argType > 0)
				{
					switch (argType)
					{
						// ArgType 1 needs an equal argument, 2 needs the reported argument at or
						// below the config's, and 3 needs it at or above. For example, a reported
						// 5 against configs 3 and 8 updates 8 under type 2 and 3 under type 3.
						case 1:
							foreach (var config in tasks)
							{
								if (taskArg != config.TaskArg)
								{
									continue;
								}
								theme.AddTaskProgress(config.Id, value, poolConfig);
							}
							break;
						case 2:
							foreach (var config in tasks)
							{
								if (taskArg > config.TaskArg)
								{
									continue;
								}
								theme.AddTaskProgress(config.Id, value, poolConfig);
							}
							break;
						case 3:
							foreach (var config in tasks)
							{
								if (taskArg < config.TaskArg)
								{
									continue;
								}
								theme.AddTaskProgress(config.Id, value, poolConfig);
							}
							break;
						// An unknown positive ArgType updates nothing, while zero or negative
						// updates every task in the list.
						default:
							break;
					}
				}
				else
				{
					foreach (var config in tasks)
					{
						theme.AddTaskProgress(config.Id, value, poolConfig);
					}
				}
			}
		}
	}
}
