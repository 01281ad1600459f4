/*
 * Specializes the play-task category for the glory journey. Level, progress and received state are
 * read from the player's GloryJourneyInfo, while finishing keeps the base rule of progress against
 * the row's Cond. EndInit publishes the loaded category through the static Instance.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class GloryJourneyTaskConfigCategory : PlayTaskConfigCategory
	{
		public static GloryJourneyTaskConfigCategory Instance;
		
		public override int GetTaskLevel(Player player, int taskId)
		{
			GloryJourneyInfo tInfo = player.GloryJourneyInfo;
			int level = tInfo.GetTaskLevel(taskId);
			return level;
		}

		public override long GetTaskProg(Player player, int taskId)
		{
			long value = 0;
			// The power task reports MaxPower instead of a per-task record.
			if (taskId == PlayTaskPoolConfig.GJ_Power)
				value = player.GloryJourneyInfo.MaxPower;
			else
				value = player.GloryJourneyInfo.GetRecord(taskId);
			return value;
		}

		public override bool IsTaskFinish(Player player, int taskId, int level)
		{
			return base.IsTaskFinish(player, taskId, level);
		}

		public override bool IsTaskReceived(Player player, int taskId, int level)
		{
			var result = player.GloryJourneyInfo.IsTaskReceived(taskId, level);
			return result;
		}

		public override Type ConfigType
		{
			get { return typeof(GloryJourneyTaskConfig); }
		}

		public override string ConfigFile
		{
			get { return "GloryJourney/GloryJourneyTaskConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
}
