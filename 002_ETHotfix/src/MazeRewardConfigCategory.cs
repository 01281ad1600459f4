/*
 * Groups maze reward rows by reward type and picks one row for a type and storey. `OnInitialized`
 * appends each row to the list for its `RewardType`, in the order `dict.Foreach` visits them.
 * `GetConfig` then chooses a position in that list: the first row for gates, and a storey-based
 * position otherwise. `EndInit` publishes the category through `Instance`. Row fields load lazily
 * through `Initialize`.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	[Config(-1073741568)]
	public class MazeRewardConfigCategory: ACategory<MazeRewardConfig>
	{
		/// <summary>
		/// Reward type mapped to its rows. Positions follow load iteration order, and nothing sorts
		/// them by `Storey`.
		/// </summary>
		private Dictionary<int, List<MazeRewardConfig>> m_Dictionary;
		public static MazeRewardConfigCategory Instance;
		
		protected override void OnInitialized()
		{
			base.OnInitialized();

			m_Dictionary = new Dictionary<int, List<MazeRewardConfig>>();
			
			dict.Foreach((_, value) =>
			{
				if (!m_Dictionary.ContainsKey(value.RewardType))
				{
					m_Dictionary.Add(value.RewardType,new List<MazeRewardConfig>());
				}
				m_Dictionary[value.RewardType].Add(value);
			});
		}

		/// <summary>
		/// Gets its result by list position, not by reading each row's `Storey` column. For a
		/// `Dealer`, storey 3 reads index 1; for other non-gate types, storey 3 reads index 2. A
		/// `Dealer` storey below 2, or any storey past the end of the list, is outside the list
		/// range and the indexer throws.
		/// </summary>
		public MazeRewardConfig GetConfig(int type, int storey = 1)
		{
			if (m_Dictionary.ContainsKey(type))
			{
				// A gate always gets the first row in its list, whatever storey is passed.
				if (type == (int)MazeRewardType.Gate)
				{
					return m_Dictionary[type][0];
				}
				if (type == (int)MazeRewardType.Dealer)
				{
					return m_Dictionary[type][storey - 2];
				}
				return m_Dictionary[type][storey - 1];
				
			}

			// Only a reward type that no row carries returns null.
			return null;
		}
		
		public override Type ConfigType => typeof(MazeRewardConfig);

		public override string ConfigFile => "MazeRewardConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class MazeRewardConfig : IConfig
	{
		protected int m_RewardType;
		protected int m_Storey;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;

		public int RewardType
		{
			get
			{
				Initialize();
				return m_RewardType;
			}
			protected set
			{
				m_RewardType = value;
			}
		}

		public int Storey
		{
			get
			{
				Initialize();
				return m_Storey;
			}
			protected set
			{
				m_Storey = value;
			}
		}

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

		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}

		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}

		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}

		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}

		public int BonusId4
		{
			get
			{
				Initialize();
				return m_BonusId4;
			}
			protected set
			{
				m_BonusId4 = value;
			}
		}

		public int BonusNum4
		{
			get
			{
				Initialize();
				return m_BonusNum4;
			}
			protected set
			{
				m_BonusNum4 = value;
			}
		}

		public MazeRewardConfig()
		{ 
			 // Unlike the match and remains rows, these rows set the base `m_HasBonus` flag to
			 // true.
			 m_HasBonus = true;
		}
		
		public override bool Initialize()
        {
            if (m_Initialized) return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Copies the reward type, the storey and four id/amount pairs from their columns once
			// per row.
			m_RewardType = QueryInt("RewardType");
			m_Storey = QueryInt("Storey");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
        }
	}
}
