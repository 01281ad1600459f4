/*
 * Holds one row of the Theme/CarnivalDungeonChapterConfig_2 table, with the same seven columns as
 * CarnivalDungeonChapterConfig but read from its own table path. Every getter calls Initialize,
 * which loads the columns on first use and then calls the base Initialize. Afterwards the stored
 * fields are returned.
 */
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// 配置类
    /// </summary>
	public class CarnivalDungeonChapterConfig_2 : ThemeChapterConfig
	{
        /// <summary>
        /// Until the first getter call, m_Name is null and the other fields hold zero or false.
        /// </summary>
        protected int m_Chapter;
        protected int m_Level;
        protected int m_No;
        protected string m_Name;
        protected int m_Map;
        protected bool m_Repeat;
        protected int m_Delay;
    #region Generated from Table:Theme/CarnivalDungeonChapterConfig_2
        /// <summary>
        /// Setters are protected and do not call Initialize, so the column reads can use them
        /// without recursion.
        /// </summary>
        public override int Chapter { get { Initialize(); return m_Chapter; } protected set { m_Chapter = value; } }
        public override int Level { get { Initialize(); return m_Level; } protected set { m_Level = value; } }
        public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
        public override string Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
        public override int Map { get { Initialize(); return m_Map; } protected set { m_Map = value; } }
        public override bool Repeat { get { Initialize(); return m_Repeat; } protected set { m_Repeat = value; } }
        public override int Delay { get { Initialize(); return m_Delay; } protected set { m_Delay = value; } }
    #endregion //Generated from Table:Theme/CarnivalDungeonChapterConfig_2

        public CarnivalDungeonChapterConfig_2()
        {
            // The inherited bonus flag is cleared because this table has no bonus columns.
            m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Already-loaded rows return false without re-reading.
            if (m_Initialized)
                return false;

            InitializeGeneratedFields();

            return base.Initialize();
        }

        /// <summary>
        /// Neither inlined nor optimized. Name comes from QueryString, Repeat from QueryBoolean,
        /// and the remaining columns from QueryInt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
            Chapter = QueryInt("Chapter");
            Level = QueryInt("Level");
            No = QueryInt("No");
            Name = QueryString("Name");
            Map = QueryInt("Map");
            Repeat = QueryBoolean("Repeat");
            Delay = QueryInt("Delay");
        }
    }
}
