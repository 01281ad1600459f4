/*
 * Describes a recommended team row: a TeamName, two int arrays HeroList and CoreList, a
 * TeamIntroduce text, and a HeroBonus with its HeroBonusNum. InitializeGeneratedFields pulls these
 * from the row with QueryString, QueryIntArrayS and QueryInt. Initialize runs it the first time
 * any property is read, and the constructor marks the row as having no bonus.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class RecommendTeamConfig: IConfig
    {
		protected string m_TeamName;
        protected int[] m_HeroList;
        protected int[] m_CoreList;
        protected string m_TeamIntroduce;
        protected int m_HeroBonus;
        protected int m_HeroBonusNum;

		public string TeamName
		{
			get
			{
				Initialize();
				return m_TeamName;
			}

			protected set { m_TeamName = value; }
		}

		/// <summary>
		/// The getter hands back the stored array rather than a copy, so a caller that writes to
		/// its elements changes the loaded config for every later reader.
		/// </summary>
		public int[] HeroList
		{
			get
			{
				Initialize();
				return m_HeroList;
			}

			protected set { m_HeroList = value; }
		}

		public int[] CoreList
		{
			get
			{
				Initialize();
				return m_CoreList;
			}

			protected set { m_CoreList = value; }
		}

		public string TeamIntroduce
		{
			get
			{
				Initialize();
				return m_TeamIntroduce;
			}

			protected set { m_TeamIntroduce = value; }
		}
		
		public int HeroBonus
		{
			get
			{
				Initialize();
				return m_HeroBonus;
			}

			protected set { m_HeroBonus = value; }
		}

		public int HeroBonusNum
		{
			get
			{
				Initialize();
				return m_HeroBonusNum;
			}

			protected set { m_HeroBonusNum = value; }
		}

		public RecommendTeamConfig()
        {
			m_HasBonus = false;
		}

        /// <summary>
        /// Returns false without reloading once m_Initialized is set. Otherwise it loads every
        /// field first and then returns whatever base.Initialize returns.
        /// </summary>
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
			m_TeamName = QueryString("TeamName");
            m_HeroList = QueryIntArrayS("HeroList");
            m_CoreList = QueryIntArrayS("CoreList");
            m_TeamIntroduce = QueryString("TeamIntroduce");
			m_HeroBonus = QueryInt("HeroBonus");
			m_HeroBonusNum = QueryInt("HeroBonusNum");
		}
	}
}
