/*
 * Loads chapter reward rows and picks the row that applies to a given chapter. In OnInitialized,
 * TrialRewardConfigCategory copies the loaded dict into a list. It exposes itself through the
 * static Instance once EndInit runs, and GetConfig scans the list for the closest Id not above the
 * chapter. Each TrialRewardConfig row reads its ten integer columns lazily: any getter calls
 * Initialize, which fills all fields on first use.
 */
namespace ETHotfix
{
	using System;
	using ETModel;
	using System.Collections.Generic;
	
	[ConfigAttribute(-1073741568)]
	public class TrialRewardConfigCategory: ACategory<TrialRewardConfig>
	{
		/// <summary>
		/// Snapshot of every row, in the order dict.Foreach yields keys. GetConfig's result depends
		/// on this order.
		/// </summary>
		private List<TrialRewardConfig> m_Configs;

		public static TrialRewardConfigCategory Instance;

		protected override void OnInitialized() {
			base.OnInitialized();
			m_Configs = new List<TrialRewardConfig>();
			
			this.dict.Foreach((key) =>
			{
				m_Configs.Add(this.dict[key]);
			});
		}

		/// <summary>
		/// Scans from the end and returns the first row whose Id is at most chapter, so with rows
		/// in ascending Id order it gives the highest Id not above chapter. Example: with Ids 1, 5,
		/// 10 and chapter 7, it skips 10 and returns Id 5. If no Id qualifies, as with chapter 0,
		/// the last row is returned. With an empty list the final index is -1 and the indexer
		/// throws.
		/// </summary>
		public TrialRewardConfig GetConfig(long chapter)
        {
			for (var i=m_Configs.Count - 1; i >= 0; i--)
            {
				if (chapter >= m_Configs[i].Id)
                {
					return m_Configs[i];
                }
            }
			return m_Configs[m_Configs.Count - 1];
        }

		public override Type ConfigType
		{
			get
			{
				return typeof (TrialRewardConfig);
			}
		}
		
		public override string ConfigFile
		{
			get
			{
				return "TrialRewardConfig";
			}
		}
		
		/// <summary>
		/// Instance is assigned only after base.EndInit completes. Code that reads Instance before
		/// then sees null, or whatever instance was stored earlier.
		/// </summary>
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	
	public class TrialRewardConfig: IConfig
	{
		protected int m_TrialPrint;
		public int TrialPrint
		{
			get
			{
				this.Initialize();
				return this.m_TrialPrint;
			}
			protected set
			{
				m_TrialPrint = value;
			}
		}
		protected int m_GoldOrdinary;
		public int GoldOrdinary
		{
			get
			{
				this.Initialize();
				return this.m_GoldOrdinary;
			}
			protected set
			{
				m_GoldOrdinary = value;
			}
		}
		protected int m_UnitExpOrdinary;
		public int UnitExpOrdinary
		{
			get
			{
				this.Initialize();
				return this.m_UnitExpOrdinary;
			}
			protected set
			{
				m_UnitExpOrdinary = value;
			}
		}
		protected int m_GoldElite;
		public int GoldElite
		{
			get
			{
				this.Initialize();
				return this.m_GoldElite;
			}
			protected set
			{
				m_GoldElite = value;
			}
		}
		protected int m_UnitExpElite;
		public int UnitExpElite
		{
			get
			{
				this.Initialize();
				return this.m_UnitExpElite;
			}
			protected set
			{
				m_UnitExpElite = value;
			}
		}
		protected int m_ThroneCoreElite;
		public int ThroneCoreElite
		{
			get
			{
				this.Initialize();
				return this.m_ThroneCoreElite;
			}
			protected set
			{
				m_ThroneCoreElite = value;
			}
		}
		protected int m_GoldBoss;
		public int GoldBoss
		{
			get
			{
				this.Initialize();
				return this.m_GoldBoss;
			}
			protected set
			{
				m_GoldBoss = value;
			}
		}
		protected int m_UnitExpBoss;
		public int UnitExpBoss
		{
			get
			{
				this.Initialize();
				return this.m_UnitExpBoss;
			}
			protected set
			{
				m_UnitExpBoss = value;
			}
		}
		protected int m_DiamondBoss;
		public int DiamondBoss
		{
			get
			{
				this.Initialize();
				return this.m_DiamondBoss;
			}
			protected set
			{
				m_DiamondBoss = value;
			}
		}
		protected int m_ThroneCoreBoss;
		public int ThroneCoreBoss
		{
			get
			{
				this.Initialize();
				return this.m_ThroneCoreBoss;
			}
			protected set
			{
				m_ThroneCoreBoss = value;
			}
		}

		/// <summary>
		/// Sets m_HasBonus to false. Column values are loaded later by Initialize.
		/// </summary>
		public TrialRewardConfig() {
			this.m_HasBonus = false;
		}

		/// <summary>
		/// Loads all ten columns once. After m_Initialized is set it returns false without
		/// rereading them.
		/// </summary>
		public override bool Initialize()
		{
			if (this.m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize ();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.m_TrialPrint = base.QueryInt("TrialPrint");
			this.m_GoldOrdinary = base.QueryInt("GoldOrdinary");
			this.m_UnitExpOrdinary = base.QueryInt("UnitExpOrdinary");
			this.m_GoldElite = base.QueryInt("GoldElite");
			this.m_UnitExpElite = base.QueryInt("UnitExpElite");
			this.m_ThroneCoreElite = base.QueryInt("ThroneCoreElite");
			this.m_GoldBoss = base.QueryInt("GoldBoss");
			this.m_UnitExpBoss = base.QueryInt("UnitExpBoss");
			this.m_DiamondBoss = base.QueryInt("DiamondBoss");
			this.m_ThroneCoreBoss = base.QueryInt("ThroneCoreBoss");
			// generated over
		}
	}
}
