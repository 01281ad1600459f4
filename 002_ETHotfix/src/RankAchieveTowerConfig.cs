/*
 * Holds one rank achievement row as a ServerAchieveConfig with a long Cond and one bonus id and
 * count. Each getter calls Initialize first, so the first read loads all three columns through
 * QueryLong and QueryInt before deferring to the base class.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class RankAchieveTowerConfig: ServerAchieveConfig
    {
		protected long m_Cond;
		protected int m_BonusId1;
		protected int m_BonusNum1;

		/// <summary>
		/// Overrides the base Cond as a long read with QueryLong, while RiftTaskConfig's Cond is an
		/// int.
		/// </summary>
		public override long Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}

			protected set { m_Cond = value; }
		}

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}

			protected set { m_BonusId1 = value; }
		}

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}

			protected set { m_BonusNum1 = value; }
		}

		public RankAchieveTowerConfig()
        {
			m_HasBonus = true;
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
			Cond = QueryLong("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}
	}
}
