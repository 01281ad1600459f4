/*
 * Loads the RemnantScoreRewardConfig table, in which each row pairs a Score with one reward slot
 * of ItemType, number and id. RemnantScoreRewardConfigCategory supplies the config type and file
 * name and publishes itself as Instance after EndInit. Each row reads its four columns on the
 * first property access through Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.ClientH | AppType.ClientM | AppType.Server))]
	public class RemnantScoreRewardConfigCategory: ACategory<RemnantScoreRewardConfig>
	{
		public static RemnantScoreRewardConfigCategory Instance;
	
		public override Type ConfigType
		{
			get { return typeof (RemnantScoreRewardConfig); }
		}

		public override string ConfigFile
		{
			get { return "RemnantScoreRewardConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	/// <summary>
	/// The getters call Initialize before returning, so the first read of a row pays for four
	/// column lookups. Later reads return the cached fields once m_Initialized is set.
	/// </summary>
	public class RemnantScoreRewardConfig: IConfig
    {
		protected int m_Score;
		protected ItemType m_BonusType1;
		protected int m_BonusNum1;
		protected int m_BonusId1;

		public int Score
		{
			get
			{
				Initialize();
				return m_Score;
			}

			protected set { m_Score = value; }
		}

		public ItemType BonusType1
		{
			get
			{
				Initialize();
				return m_BonusType1;
			}

			protected set { m_BonusType1 = value; }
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

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}

			protected set { m_BonusId1 = value; }
		}

		public RemnantScoreRewardConfig()
        {
			m_HasBonus = true;
		}

        /// <summary>
        /// A false return means the row was already initialized and nothing was reloaded.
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
			m_Score = QueryInt("Score");
			m_BonusType1 = QueryEnum<ItemType>("BonusType1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId1 = QueryInt("BonusId1");
		}
	}
}
