/*
 * Loads zodiac attribute rows and indexes them by job for level queries. OnInitialized rebuilds
 * m_JobAttrs by walking every row and appending it to its job's list. EndInit then publishes the
 * category as Instance. GetJobLevel adds up a ZodiacInfo's level for each config id in that job's
 * list. ZodiacConfig rows read their Job and Type columns when a property is first accessed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 黄道十二宫: one row per zodiac attribute (the id ZodiacInfo keeps its level under), with the
    /// job it belongs to and its kind (ZodiacType).
    /// </summary>
    [Config(AppType.AllServer)]
    public class ZodiacConfigCategory : ACategory<ZodiacConfig>
    {
        public static ZodiacConfigCategory Instance;

        /// <summary>
        /// This index maps each job to its rows and is filled only in OnInitialized; a job missing
        /// here has no rows.
        /// </summary>
        private Dictionary<UnitJob, List<ZodiacConfig>> m_JobAttrs = new Dictionary<UnitJob, List<ZodiacConfig>>();

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // The index is replaced rather than added to, so a repeated initialization starts from
            // an empty index.
            m_JobAttrs = new Dictionary<UnitJob, List<ZodiacConfig>>();
            foreach (ZodiacConfig config in dict.Values)
            {
                // The first row of a job creates its list, and later rows of that job append to it
                // in dict's enumeration order.
                if (!m_JobAttrs.TryGetValue(config.Job, out List<ZodiacConfig> list))
                {
                    list = new List<ZodiacConfig>();
                    m_JobAttrs.Add(config.Job, list);
                }
                list.Add(config);
            }
        }

        /// <summary>
        /// The attributes of a job; empty for a job without any.
        /// </summary>
        public List<ZodiacConfig> GetJobAttrs(UnitJob job)
        {
            // A known job returns the stored list itself; an unknown job gets a new empty list on
            // each call.
            return m_JobAttrs.TryGetValue(job, out List<ZodiacConfig> list) ? list : new List<ZodiacConfig>();
        }

        public int GetJobLevel(Player player, UnitJob job)
        {
            return GetJobLevel(player.Zodiac, job);
        }

        /// <summary>
        /// The levels of the job's attributes added up.
        /// </summary>
        public int GetJobLevel(ZodiacInfo info, UnitJob job)
        {
            // Example: rows 5 and 6 of a job at levels 3 and 2 give 5; a job with no rows gives 0.
            int total = 0;
            foreach (ZodiacConfig config in GetJobAttrs(job))
            {
                total += info.GetLevel(config.Id);
            }
            return total;
        }

        public override Type ConfigType => typeof(ZodiacConfig);

        public override string ConfigFile => "ZodiacConfig";

        public override void EndInit()
        {
            base.EndInit();
            // Instance points at this category only after base.EndInit has run.
            Instance = this;
        }
    }

    public class ZodiacConfig : IConfig
    {
        protected UnitJob m_Job;

        public UnitJob Job
        {
            get { Initialize(); return m_Job; }
            protected set { m_Job = value; }
        }

        protected ZodiacType m_Type;

        public ZodiacType Type
        {
            get { Initialize(); return m_Type; }
            protected set { m_Type = value; }
        }

        public ZodiacConfig()
        {
            m_HasBonus = false;
        }

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            // Job and Type are read as ints and cast to their enums without a range check.
            m_Job = (UnitJob)QueryInt("Job");
            m_Type = (ZodiacType)QueryInt("Type");
        }
    }
}
