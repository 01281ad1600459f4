/*
 * Loads tower rank reward rows and serves them per storey, keeping single and non-single rows
 * apart. OnInitialized routes each row by IsSingle into one of two storey-keyed maps, which
 * GetConfig and GetDic read. Each TrialTowerRankRewardConfig row reads its columns lazily.
 * GetRankBonusInfoByKey instead reads a reward column straight from base.DB and turns its flat
 * number array into BonusInfo pairs.
 */
namespace ETHotfix
{
	using System;
	using ETModel;
	using System.Collections.Generic;
	
	[ConfigAttribute(-1073741568)]
	public class TrialTowerRankRewardConfigCategory: ACategory<TrialTowerRankRewardConfig>
	{
		private Dictionary<int, TrialTowerRankRewardConfig> m_SingleConfig;

		private Dictionary<int, TrialTowerRankRewardConfig> m_AllConfig;

		public static TrialTowerRankRewardConfigCategory Instance;

		protected override void OnInitialized() {
			base.OnInitialized();

			// Rows are assigned by indexer, so a later row with the same Storey and IsSingle
			// replaces the earlier one instead of throwing.
			m_SingleConfig = new Dictionary<int, TrialTowerRankRewardConfig>();
			m_AllConfig = new Dictionary<int, TrialTowerRankRewardConfig>();
			foreach (var c in this.dict.Values)
			{
				if (c.IsSingle)
				{
					this.m_SingleConfig[c.Storey] = c;
				}
				else
				{
					this.m_AllConfig[c.Storey] = c;
				}
			}
		}

		/// <summary>
		/// Uses the dictionary indexer, so a storey with no row throws KeyNotFoundException rather
		/// than returning null.
		/// </summary>
		public TrialTowerRankRewardConfig GetConfig(bool isSingle, int storey)
        {
			if (!isSingle)
            {
				return m_AllConfig[storey];
            }
			else
            {
				return m_SingleConfig[storey];
            }
        }

		/// <summary>
		/// Returns the live map, not a copy, so changes by the caller alter what GetConfig finds.
		/// </summary>
		public Dictionary<int, TrialTowerRankRewardConfig> GetDic(bool isSingle)
        {
			if (!isSingle)
			{
				return m_AllConfig;
			}
			else
			{
				return m_SingleConfig;
			}
		}

		public override Type ConfigType
		{
			get
			{
				return typeof (TrialTowerRankRewardConfig);
			}
		}
		
		public override string ConfigFile
		{
			get
			{
				return "Emblem/TrialTowerRankRewardConfig";
			}
		}
		
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	
	public class TrialTowerRankRewardConfig: IConfig
	{
		/// <summary>
		/// Reads column Reward{rank}, or AllReward when isAllPlayer is true, and pairs consecutive
		/// numbers into BonusInfo.Build(first, second). Example: [3, 100, 5, 20] yields Build(3,
		/// 100) and Build(5, 20). The array must be non-empty and of even length. Otherwise a
		/// warning naming Id, isAllPlayer and rank is logged and an empty list is returned.
		/// </summary>
		public List<BonusInfo> GetRankBonusInfoByKey(bool isAllPlayer, int rank = 0)
        {
			List<BonusInfo> list = new List<BonusInfo>();
			int[] value = !isAllPlayer ? base.DB.QueryIntArray($"Reward{rank}") : base.DB.QueryIntArray($"AllReward");
			if (value != null && value.Length > 0 && value.Length % 2 == 0)
			{
				int value2 = 0;
				for (int i = 0; i < value.Length; i++)
				{
					int bonusChangeNum = value[i];
					// Zero marks that no first number is pending, so a 0 in first position is not
					// kept. Example: [0, 7, 9, 4] builds only Build(7, 9), and the trailing 4 is
					// left unpaired.
					if (value2 == 0)
					{
						value2 = bonusChangeNum;
						continue;
					}
					list.Add(BonusInfo.Build(value2, bonusChangeNum));
					value2 = 0;
				}
			}
			else
            {
				Log.Warning($"TrialTowerRankRewardConfig配置为空，检查是否配置或者重写: {Id}:{isAllPlayer}:{rank}");
			}
			return list;
		}

		protected int m_Storey;
		public int Storey
		{
			get
			{
				this.Initialize();
				return this.m_Storey;
			}
			protected set
			{
				m_Storey = value;
			}
		}
		/// <summary>
		/// Decides which of the category's two maps OnInitialized puts this row into.
		/// </summary>
		protected bool m_IsSingle;
		public bool IsSingle
		{
			get
			{
				this.Initialize();
				return this.m_IsSingle;
			}
			protected set
			{
				m_IsSingle = value;
			}
		}
		protected int[] m_Reward1;
		public int[] Reward1
		{
			get
			{
				this.Initialize();
				return this.m_Reward1;
			}
			protected set
			{
				m_Reward1 = value;
			}
		}
		protected int[] m_Reward2;
		public int[] Reward2
		{
			get
			{
				this.Initialize();
				return this.m_Reward2;
			}
			protected set
			{
				m_Reward2 = value;
			}
		}
		protected int[] m_Reward3;
		public int[] Reward3
		{
			get
			{
				this.Initialize();
				return this.m_Reward3;
			}
			protected set
			{
				m_Reward3 = value;
			}
		}
		protected int[] m_Reward4;
		public int[] Reward4
		{
			get
			{
				this.Initialize();
				return this.m_Reward4;
			}
			protected set
			{
				m_Reward4 = value;
			}
		}
		protected int[] m_Reward5;
		public int[] Reward5
		{
			get
			{
				this.Initialize();
				return this.m_Reward5;
			}
			protected set
			{
				m_Reward5 = value;
			}
		}
		protected int[] m_Reward6;
		public int[] Reward6
		{
			get
			{
				this.Initialize();
				return this.m_Reward6;
			}
			protected set
			{
				m_Reward6 = value;
			}
		}
		protected int[] m_Reward7;
		public int[] Reward7
		{
			get
			{
				this.Initialize();
				return this.m_Reward7;
			}
			protected set
			{
				m_Reward7 = value;
			}
		}
		protected int[] m_Reward8;
		public int[] Reward8
		{
			get
			{
				this.Initialize();
				return this.m_Reward8;
			}
			protected set
			{
				m_Reward8 = value;
			}
		}
		protected int[] m_Reward9;
		public int[] Reward9
		{
			get
			{
				this.Initialize();
				return this.m_Reward9;
			}
			protected set
			{
				m_Reward9 = value;
			}
		}
		protected int[] m_Reward10;
		public int[] Reward10
		{
			get
			{
				this.Initialize();
				return this.m_Reward10;
			}
			protected set
			{
				m_Reward10 = value;
			}
		}
		/// <summary>
		/// GetRankBonusInfoByKey also reads this column under the same name, directly through
		/// base.DB rather than through this field.
		/// </summary>
		protected int[] m_AllReward;
		public int[] AllReward
		{
			get
			{
				this.Initialize();
				return this.m_AllReward;
			}
			protected set
			{
				m_AllReward = value;
			}
		}

		public TrialTowerRankRewardConfig() {
			this.m_HasBonus = false;
		}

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
			this.m_Storey = base.QueryInt("Storey");
			this.m_IsSingle = base.QueryBoolean("IsSingle");
			this.m_Reward1 = base.QueryIntArrayS("Reward1");
			this.m_Reward2 = base.QueryIntArrayS("Reward2");
			this.m_Reward3 = base.QueryIntArrayS("Reward3");
			this.m_Reward4 = base.QueryIntArrayS("Reward4");
			this.m_Reward5 = base.QueryIntArrayS("Reward5");
			this.m_Reward6 = base.QueryIntArrayS("Reward6");
			this.m_Reward7 = base.QueryIntArrayS("Reward7");
			this.m_Reward8 = base.QueryIntArrayS("Reward8");
			this.m_Reward9 = base.QueryIntArrayS("Reward9");
			this.m_Reward10 = base.QueryIntArrayS("Reward10");
			this.m_AllReward = base.QueryIntArrayS("AllReward");
			// generated over
		}
	}
}
