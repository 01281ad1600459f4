/*
 * Loads the task pool table and, once it is initialized, splits every entry by IsDaily into two
 * maps, one for daily tasks and one for history tasks, both returned directly by their getters.
 * HideInReview resolves the entry and passes its UnlockId, together with the player's review flag,
 * to UnlockHelper. Instance is published in EndInit.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [Config(-1073741568)]
    public class TaskPoolConfigCategory : ACategory<TaskPoolConfig>
    {
        Dictionary<int, TaskPoolConfig> m_DailyTasks;
        Dictionary<int, TaskPoolConfig> m_HistoryTasks;

        public static TaskPoolConfigCategory Instance;

        protected override void OnInitialized()
        {
            base.OnInitialized();
            m_DailyTasks = new ();
            m_HistoryTasks = new ();
            // Each entry lands in exactly one of the two maps, under its own key.
            foreach (KeyValuePair<int, TaskPoolConfig>pair in dict)
            {
                if (pair.Value.IsDaily)
                {
                    m_DailyTasks.Add(pair.Key, pair.Value);
                }
                else
                {
                    m_HistoryTasks.Add(pair.Key, pair.Value);
                }
            }
        }
        
        public Dictionary<int, TaskPoolConfig> GetDailyTasks()
        {
            return m_DailyTasks;
        }
        
        public Dictionary<int, TaskPoolConfig> GetHistoryTasks()
        {
            return m_HistoryTasks;
        }

        public bool HideInReview(Player player, int id)
        {
            return HideInReview(id, player.IsInReviewHide);
        }

        private bool HideInReview(int id, bool hideInReview)
        {
            TaskPoolConfig config = Get(id);
            // An id with no pool entry is always reported hidden, whatever the review flag.
            if (config == null)
            {
                return true;
            }
            // The visibility decision is left to UnlockHelper, based on the entry's UnlockId.
            return SingleComponent<UnlockHelper>.Instance.HideInReview(config.UnlockId, hideInReview);
        }

        public override Type ConfigType => typeof (TaskPoolConfig);

        public override string ConfigFile => "TaskPoolConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
