/*
 * Loads Theme/RiftDailyConfig as a RankGroupBonusConfigCategory of RiftDailyConfig rows. Each row
 * gives a Group, a Max and a Min, and three id and number reward pairs with no ItemType column,
 * unlike RemnantRankConfig. Group, Max and Min override RankBonusConfig members, so base-typed
 * code reads them through these loading getters. The category sets Instance after its base
 * EndInit.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Only ClientH and Server are combined here, so ClientM is left out of the registration for
	/// this table.
	/// </summary>
	[Config((int)(AppType.ClientH | AppType.Server))]
	public class RiftDailyConfigCategory: RankGroupBonusConfigCategory
	{
		public static RiftDailyConfigCategory Instance;
	
		public override Type ConfigType
		{
			get { return typeof (RiftDailyConfig); }
		}

		public override string ConfigFile
		{
			get { return "Theme/RiftDailyConfig"; }
		}

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class RiftDailyConfig: RankBonusConfig
    {
		protected int m_Group;
		protected int m_Max;
		protected int m_Min;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;

		/// <summary>
		/// This subclass overrides Group, while RemnantRankConfig, also a RankBonusConfig, does
		/// not. That row type is loaded by a RankBonusConfigCategory rather than the group-based
		/// category used here.
		/// </summary>
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}

			protected set { m_Group = value; }
		}

		public override int Max
		{
			get
			{
				Initialize();
				return m_Max;
			}

			protected set { m_Max = value; }
		}

		public override int Min
		{
			get
			{
				Initialize();
				return m_Min;
			}

			protected set { m_Min = value; }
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
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}

			protected set { m_BonusId2 = value; }
		}
		
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}

			protected set { m_BonusNum2 = value; }
		}
		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}

			protected set { m_BonusId3 = value; }
		}
		
		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}

			protected set { m_BonusNum3 = value; }
		}

		public RiftDailyConfig()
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
        /// <summary>
        /// Group, Max and Min go through their setters and the reward pairs are written straight to
        /// fields. All nine are set before base.Initialize runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
