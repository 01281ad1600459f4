/*
 * Answers three questions about the title task groups, one group per title level. Does a group
 * hold a task of a given type? Is any unclaimed task of a level already complete? Has every task
 * of the player's current title level been claimed? Each method looks its group up through the
 * static Instance, which EndInit sets.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 称号任务配置表
    /// </summary>
    [ETModel.ConfigAttribute(-1073741568)]
	public class TitleLevelTaskConfigCategory : IntGroupConfigCategory
	{
		public static TitleLevelTaskConfigCategory Instance = null;
		
		public bool IsTaskConform(int id, int taskType)
		{
			// Scans the group for the first row whose TaskType matches, and returns false when
			// none does.
			GroupConfig gc = Instance.GetGroup(id);
			foreach (var c in gc.Configs)
			{
				TitleLevelTaskConfig tc = c as TitleLevelTaskConfig;
				if(tc.TaskType==taskType)
				{
					return true;
				}
			}
			return false;
		}
        /// <summary>
        /// Skips tasks the player has already claimed. It returns true on the first remaining task
        /// whose progress for its TaskType and Args reaches Cond; for example, Cond 10 with
        /// progress 10 counts.
        /// </summary>
        public static bool HasBonus(Player player, int level)
        {
            var gc = Instance.GetGroup(level);
            foreach (var c in gc.Configs)
            {
                if (player.Profile.CheckTitleTaskBonused(c.Id))
                {
                    continue;
                }
                var tc = c as TitleLevelTaskConfig;
                int prog = player.Role.GetTaskProg(tc.TaskType, tc.Args);
                if (prog >= tc.Cond)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true only when every task in the current title level group is claimed. A group
        /// with no rows also gives true.
        /// </summary>
        public static bool HasPromotion(Player player)
        {
            var gc = Instance.GetGroup(player.Figure.TitleLevel);
            foreach (var c in gc.Configs)
            {
                if (!player.Profile.CheckTitleTaskBonused(c.Id))
                {
                    return false;
                }
            }
            return true;
        }
		
		
		public override Type ConfigType
        {
            get
            {
                return typeof(TitleLevelTaskConfig);
            }
        }
        public override string ConfigFile
        {
            get
            {
                return "TitleLevelTaskConfig";
            }
        }
        public override void EndInit()
        {
            base.EndInit();
			Instance = this;
        }
	}
}
