/*
 * Defines the carnival shop table: a category that names its data file and row class, and a row
 * class whose properties load lazily. Every getter first calls Initialize, which, on a row not yet
 * initialized, copies each column into protected fields before deferring to
 * ThemeConfig.Initialize. That includes the Icon string and the CostItems and CostNums arrays. The
 * category publishes itself as the static Instance once its base EndInit has finished.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config]
    public class CarnivalShopConfigCategory : ThemeConfigCategory
    {
        public override System.Type ConfigType => typeof(CarnivalShopConfig);

        public static CarnivalShopConfigCategory Instance;

        public override string ConfigFile => "Theme/CarnivalShopConfig";

        public override void EndInit()
        {
            base.EndInit();
			// Instance is assigned after base.EndInit, so it is not set if the base step throws; a
			// later EndInit on another category instance would replace it.
			Instance = this;
        }
	}

	public class CarnivalShopConfig: ThemeConfig
	{
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Loops = QueryInt("Loops");
			No = QueryInt("No");
			Group = QueryInt("Group");
			Reset = QueryInt("Reset");
			Cond = QueryInt("Cond");
			Icon = QueryString("Icon");
			// CostItems and CostNums are read as two separate arrays, and their getters return the
			// stored array itself, so a caller that modifies it changes this row's data.
			CostItems = QueryIntArrayS("CostItems");
			CostNums = QueryIntArrayS("CostNums");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			Worth = QueryInt("Worth");
		}

		protected int m_Loops;

		public override int Loops
		{
			get
			{
				Initialize();
				return m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}
		protected int m_No;

		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
			}
		}
		protected int m_Group;

		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
		}
		protected int m_Reset;

		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			}
			protected set
			{
				m_Reset = value;
			}
		}
		protected int m_Cond;

		public override int Cond
		{
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}
		protected string m_Icon;

		public override string Icon
		{
			get
			{
				Initialize();
				return m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}
		protected int[] m_CostItems;

		public override int[] CostItems
		{
			get
			{
				Initialize();
				return m_CostItems;
			}
			protected set
			{
				m_CostItems = value;
			}
		}
		protected int[] m_CostNums;

		public override int[] CostNums
		{
			get
			{
				Initialize();
				return m_CostNums;
			}
			protected set
			{
				m_CostNums = value;
			}
		}
		protected int m_BonusId1;

		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		protected int m_BonusNum1;

		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		protected int m_Worth;

		public override int Worth
		{
			get
			{
				Initialize();
				return m_Worth;
			}
			protected set
			{
				m_Worth = value;
			}
		}

		public CarnivalShopConfig()
		{
			// True because this table has a BonusId1/BonusNum1 column pair.
			m_HasBonus = true;
		}

		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

#pragma warning disable
			InitializeGeneratedFields();
#pragma warning restore

			return base.Initialize();
		}
	}
}
