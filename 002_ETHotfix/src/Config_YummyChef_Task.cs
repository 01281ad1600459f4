/*
 * Loads "Theme/YummyChefTaskConfig" through a ThemeTaskConfigCategory and defines its
 * ThemeTaskConfig row. The row overrides TaskId and Cond and carries three bonus id/count pairs.
 * Any getter triggers Initialize, which reads the eight columns once and then calls
 * base.Initialize. After base.EndInit, the category is reachable through Instance.
 */
using ETModel;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class YummyChefTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Null until a category instance has completed EndInit.
		/// </summary>
		public static YummyChefTaskConfigCategory Instance;

		public override System.Type ConfigType { get { return typeof(YummyChefTaskConfig); } }
		public override string ConfigFile { get { return "Theme/YummyChefTaskConfig"; } }

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class YummyChefTaskConfig : ThemeTaskConfig
	{
		protected int m_TaskId;
		/// <summary>
		/// As an override, a read through a ThemeTaskConfig reference also runs this lazy getter.
		/// </summary>
		public override int TaskId
		{
			get
			{
				this.Initialize();
				return this.m_TaskId;
			}
			protected set
			{
				this.m_TaskId = value;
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
		/// <summary>
		/// Three pairs follow, BonusId1/BonusNum1 to BonusId3/BonusNum3, matched by digit suffix.
		/// </summary>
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
		protected int m_BonusId2;
		public int BonusId2
		{
			get
			{
				this.Initialize();
				return this.m_BonusId2;
			}
			protected set
			{
				this.m_BonusId2 = value;
			}
		}
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum2;
			}
			protected set
			{
				this.m_BonusNum2 = value;
			}
		}
		protected int m_BonusId3;
		public int BonusId3
		{
			get
			{
				this.Initialize();
				return this.m_BonusId3;
			}
			protected set
			{
				this.m_BonusId3 = value;
			}
		}
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get
			{
				this.Initialize();
				return this.m_BonusNum3;
			}
			protected set
			{
				this.m_BonusNum3 = value;
			}
		}
		/// <summary>
		/// Sets the inherited m_HasBonus flag to true before any column is read.
		/// </summary>
		public YummyChefTaskConfig()
		{
			this.m_HasBonus = true;
		}
		/// <summary>
		/// Once m_Initialized is true, returns false and keeps the existing values. The first call
		/// fills all eight fields and returns base.Initialize's result.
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
			// TaskId and Cond go through their setters, which store without re-entering
			// Initialize. The pair fields are written directly.
			this.TaskId = QueryInt("TaskId");
			this.Cond = QueryInt("Cond");
			this.m_BonusId1 = QueryInt("BonusId1");
			this.m_BonusNum1 = QueryInt("BonusNum1");
			this.m_BonusId2 = QueryInt("BonusId2");
			this.m_BonusNum2 = QueryInt("BonusNum2");
			this.m_BonusId3 = QueryInt("BonusId3");
			this.m_BonusNum3 = QueryInt("BonusNum3");
		}


	}
}
