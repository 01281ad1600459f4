/*
 * Loads the hero poetry level table and keeps, per UnitId, the highest Chapter among its rows.
 * That map is built in OnInitialized, so GetChapterNum is a single lookup. Row columns are read
 * through Initialize, which each property getter calls before returning its field. EndInit
 * publishes the loaded category as Instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 英雄诗篇关卡: one row per level of a hero's poetry (UnitId, Chapter).
    /// </summary>
    [Config(-1073741568)]
    public class HeroPoetryLevelConfigCategory : ACategory<HeroPoetryLevelConfig>
    {
        public static HeroPoetryLevelConfigCategory Instance;

        private readonly Dictionary<int, int> m_ChapterNums = new Dictionary<int, int>();

        public override Type ConfigType => typeof(HeroPoetryLevelConfig);

        public override string ConfigFile => "HeroPoetryLevelConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Cleared before the scan so a repeated initialization rebuilds the maxima from the
            // current rows only.
            m_ChapterNums.Clear();
            foreach (HeroPoetryLevelConfig config in dict.Values)
            {
                // A unit not yet seen leaves num at 0, so its first row sets the value. Rows (5,
                // chapter 2), (5, 3), (5, 1) end at 3, and a unit whose chapters are all 0 or
                // below stores 0.
                m_ChapterNums.TryGetValue(config.UnitId, out int num);
                m_ChapterNums[config.UnitId] = Math.Max(num, config.Chapter);
            }
        }

        /// <summary>
        /// How many chapters the hero's poetry has (its highest Chapter; 0 when it has none).
        /// </summary>
        public int GetChapterNum(int unitId)
        {
            m_ChapterNums.TryGetValue(unitId, out int num);
            return num;
        }
    }

    public class HeroPoetryLevelConfig : IConfig
    {
        protected int m_UnitId;
        protected int m_Chapter;

        public int UnitId
        {
            get { Initialize(); return m_UnitId; }
            protected set { m_UnitId = value; }
        }

        public int Chapter
        {
            get { Initialize(); return m_Chapter; }
            protected set { m_Chapter = value; }
        }

        public HeroPoetryLevelConfig()
        {
            m_HasBonus = false;
        }

        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
            // Fills the backing fields from the named columns before base.Initialize runs.
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            m_UnitId = QueryInt("UnitId");
            m_Chapter = QueryInt("Chapter");
        }
    }
}
