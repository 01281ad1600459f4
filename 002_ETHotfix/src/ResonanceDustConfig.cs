/*
 * Loads the ResonanceDustConfig table, whose rows hold two ints, LevelNeed and ItemNum, read with
 * QueryInt. ResonanceDustConfigCategory sets the static Instance after its base EndInit. Each row
 * loads both values the first time either getter runs, and m_HasBonus is set to false.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config((int)(AppType.ClientH | AppType.ClientM | AppType.Server))]
	public class ResonanceDustConfigCategory: ACategory<ResonanceDustConfig>
	{
		public static ResonanceDustConfigCategory Instance;
	
		public override Type ConfigType
		{
			get { return typeof (ResonanceDustConfig); }
		}

		public override string ConfigFile
		{
			get { return "ResonanceDustConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class ResonanceDustConfig: IConfig
    {
		protected int m_LevelNeed;
		protected int m_ItemNum;

		public int LevelNeed
		{
			get
			{
				Initialize();
				return m_LevelNeed;
			}

			protected set { m_LevelNeed = value; }
		}
		public int ItemNum
		{
			get
			{
				Initialize();
				return m_ItemNum;
			}

			protected set { m_ItemNum = value; }
		}

		public ResonanceDustConfig()
        {
			m_HasBonus = false;
		}

        /// <summary>
        /// Returns false on repeat calls. A first call loads LevelNeed and ItemNum and then returns
        /// the base result.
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
			m_LevelNeed = QueryInt("LevelNeed");
			m_ItemNum = QueryInt("ItemNum");
		}
	}
}
