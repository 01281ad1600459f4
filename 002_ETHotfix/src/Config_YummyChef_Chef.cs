/*
 * Loads "Theme/YummyChefConfig" through a ThemeConfigCategory and defines its ThemeConfig row,
 * which overrides No, Cond, CostItems and CostNums and adds one bonus id/count pair. Getters load
 * the six columns lazily through Initialize. The category appears in the static Instance once
 * base.EndInit completes.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class YummyChefConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Null until EndInit has run on a category instance.
		/// </summary>
		public static YummyChefConfigCategory Instance;

		public override System.Type ConfigType { get { return typeof(YummyChefConfig); } }
		public override string ConfigFile { get { return "Theme/YummyChefConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class YummyChefConfig : ThemeConfig
	{
		protected int m_No;
		public override int No
		{
			get
			{
				this.Initialize();
				return this.m_No;
			}
			protected set
			{
				this.m_No = value;
			}
		}
		protected int m_Cond;
		public override int Cond
		{
			get
			{
				this.Initialize();
				return this.m_Cond;
			}
			protected set
			{
				this.m_Cond = value;
			}
		}
		protected int[] m_CostItems;
		/// <summary>
		/// The getter returns the stored array itself, so a caller writing into it changes this row
		/// for every later reader. The same holds for CostNums.
		/// </summary>
		public override int[] CostItems
		{
			get
			{
				this.Initialize();
				return this.m_CostItems;
			}
			protected set
			{
				this.m_CostItems = value;
			}
		}
		protected int[] m_CostNums;
		public override int[] CostNums
		{
			get
			{
				this.Initialize();
				return this.m_CostNums;
			}
			protected set
			{
				this.m_CostNums = value;
			}
		}
		protected int m_BonusId1;
		public int BonusId1
		{
			get
			{
				this.Initialize();
				return this.m_BonusId1;
			}
			protected set
			{
				this.m_BonusId1 = value;
			}
		}
		protected int m_BonusNum1;
		public int BonusNum1
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum1;
			}
			protected set
			{
				this.m_BonusNum1 = value;
			}
		}
		/// <summary>
		/// Sets the inherited m_HasBonus flag to true at construction.
		/// </summary>
		public YummyChefConfig()
		{
			this.m_HasBonus = true;
		}
		/// <summary>
		/// Returns false without reading when m_Initialized is already true. Otherwise it loads the
		/// six columns and returns base.Initialize's result.
		/// </summary>
		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.No = QueryInt("No");
			this.Cond = QueryInt("Cond");
			// Both cost columns are parsed into int arrays by QueryIntArrayS and assigned through
			// the overridden setters, which do not call Initialize.
			this.CostItems = QueryIntArrayS("CostItems");
			this.CostNums = QueryIntArrayS("CostNums");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
		}


	}
}
