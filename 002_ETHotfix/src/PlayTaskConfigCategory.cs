/*
 * Base category for play tasks. On load it indexes every task row by TaskId into a list of levels,
 * and by Group into a list of distinct task ids. Subclasses supply the player-specific answers
 * (current level, progress and received state), and the shared methods combine them: a level can
 * be claimed when its progress reaches Cond and it has not been received. HasTaskNew and
 * GetAllEnableTasks walk groups and task ids with these checks, either over every level or only
 * over the player's current level.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public class PlayTaskConfigCategory : ACategory<PlayTaskConfig>
	{
		/// <summary>
		/// Rows per TaskId in the order dict enumerates them; GetTask treats position level-1 as
		/// that level, so the rows are expected in ascending level order.
		/// </summary>
		protected Dictionary<int, List<PlayTaskConfig>> m_TaskId2List;
		protected Dictionary<int, List<int>> m_Group2List;

		protected override void OnInitialized()
		{
			base.OnInitialized();
			m_TaskId2List = new Dictionary<int, List<PlayTaskConfig>>();
			m_Group2List = new Dictionary<int, List<int>>();
			foreach (var kf in dict)
			{
				var taskId = kf.Value.TaskId;
				if (!m_TaskId2List.ContainsKey(taskId))
				{
					m_TaskId2List[taskId] = new List<PlayTaskConfig>();
				}
				m_TaskId2List[taskId].Add(kf.Value);
				#region 分组
				var group = kf.Value.Group;
				List<int> tList;
				if (!m_Group2List.TryGetValue(group, out tList))
				{
					tList = new List<int>();
					m_Group2List.Add(group, tList);
				}
				// A task id is listed once per group even though it has one row per level.
				if (!tList.Contains(taskId))
					tList.Add(taskId);
				#endregion
			}
		}

		public static PlayTaskConfigCategory GetCategory(string type)
		{
			var configItem = ConfigComponentHelper.GetCategory<PlayTaskConfigCategory>(SingleComponent<ConfigComponent>.Instance, type);
			// An unknown type name is logged and yields null.
			if (configItem == default)
			{
				Log.Error("尝试打开不存在的玩法任务类型：" + type);
				return default;
			}
			return configItem;
		}

		public List<int> GetTaskIds(int group)
		{
			return m_Group2List.GetValue(group);
		}

		public List<PlayTaskConfig> GetTasks(int taskId)
		{
			return m_TaskId2List.GetValue(taskId);
		}

		public PlayTaskConfig GetTask(int taskId, int level)
		{
			var tasks = GetTasks(taskId);
			// Levels are 1-based. With 3 rows, level 3 returns tasks[2], while level 4 or level 0
			// returns null.
			if (level == 0 || tasks == null || tasks.Count < level)
				return default;
			return tasks[level - 1];
		}

		public PlayTaskConfig GetCurTask(Player player, int taskId)
		{
			var level = GetTaskLevel(player, taskId);
			return GetTask(taskId, level);
		}

		public IEnumerable<int> GetGroups()
		{
			return m_Group2List.Keys;
		}

		public int GetGroupCount()
		{
			return m_Group2List.Count;
		}

		public virtual bool IsShowAll => false;

		public virtual bool IsReceiveAllTask => false;

		public virtual void ReceiveTask(Player player, int taskId, int level) { }

		public virtual bool HasTaskNew(Player player)
		{
			foreach (var group in GetGroups())
			{
				if (HasTaskGroupNew(player, group))
					return true;
			}
			return false;
		}

		public virtual bool HasTaskGroupNew(Player player, int group)
		{
			var taskIds = GetTaskIds(group);
			if (taskIds == null || taskIds.Count <= 0)
				return false;
			for (int i = 0; i < taskIds.Count; i++)
			{
				var taskId = taskIds[i];
				// With IsShowAll every level row is checked, so an earlier unclaimed level still
				// counts; otherwise only the current level is checked.
				if (IsShowAll)
				{
					var tTasks = GetTasks(taskId);
					for (int j = 0; j < tTasks.Count; j++)
					{
						var canReceive = CanTaskReceive(player, taskId, tTasks[j].Level);
						if (canReceive)
							return true;
					}
				}
				else
				{
					var level = GetTaskLevel(player, taskId);
					var canReceive = CanTaskReceive(player, taskId, level);
					if (canReceive)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Group defaults to 0, and isAll plays the role that IsShowAll plays in HasTaskGroupNew,
		/// but the caller chooses it.
		/// </summary>
		public virtual List<PlayTaskConfig> GetAllEnableTasks(Player player, int group = 0, bool isAll = true)
		{
			List<PlayTaskConfig> tasks = new List<PlayTaskConfig>();
			var taskIds = GetTaskIds(group);
			if (taskIds == null || taskIds.Count <= 0)
				return tasks;
			for (int i = 0; i < taskIds.Count; i++)
			{
				var taskId = taskIds[i];
				if (isAll)
				{
					var tTasks = GetTasks(taskId);
					for (int j = 0; j < tTasks.Count; j++)
					{
						var canReceive = CanTaskReceive(player, taskId, tTasks[j].Level);
						if (canReceive)
							tasks.Add(tTasks[j]);
					}
				}
				else
				{
					var level = GetTaskLevel(player, taskId);
					// A null row (level 0 or past the last level) leaves the task out.
					var curTask = GetTask(taskId, level);
					if (curTask != null)
					{
						var canReceive = CanTaskReceive(player, taskId, level);
						if (canReceive)
							tasks.Add(curTask);
					}
				}
			}
			return tasks;
		}

		/// <summary>
		/// The base defaults are level 1, progress 0 and never received, so in the base class a
		/// level is claimable only when its Cond is 0 or less.
		/// </summary>
		public virtual int GetTaskLevel(Player player, int taskId)
		{
			return 1;
		}

		public virtual long GetTaskProg(Player player, int taskId)
		{
			return 0;
		}

		public virtual bool IsTaskFinish(Player player, int taskId, int level)
		{
			var task = GetTask(taskId, level);
			if (task == null)
				return false;
			var cond = task.Cond;
			var prog = GetTaskProg(player, taskId);
			// For example, progress 50 against Cond 50 finishes; progress 49 does not.
			return prog >= cond;
		}

		public virtual bool IsTaskReceived(Player player, int taskId, int level)
		{
			return false;
		}

		public virtual bool CanTaskReceive(Player player, int taskId, int level)
		{
			return IsTaskFinish(player, taskId, level) && !IsTaskReceived(player, taskId, level);
		}

		/// <summary>
		/// Delegates to TaskMainConfigCategory.Instance.
		/// </summary>
		public virtual bool HideInReview(Player player, int type)
		{
			var config = TaskMainConfigCategory.Instance;
			return config.HideInReview(player, type);
		}
	}

	public class PlayTaskConfig : IConfig
	{
		public virtual int Level { get; protected set; }

		public virtual int Group { get; protected set; }

		public virtual int TypeSort { get; protected set; }

		public virtual int MainType { get; protected set; }

		public virtual int TaskId { get; protected set; }

		public virtual long Cond { get; protected set; }

		public virtual int TaskArg { get; protected set; }

		public virtual bool Disable { get; protected set; }

		/// <summary>
		/// 任务配置
		/// </summary>
		public PlayTaskPoolConfig Task => PlayTaskPoolConfigCategory.Instance.Get(TaskId);

		protected override void OnInitialized()
		{
			base.OnInitialized();
		}
	}
}
