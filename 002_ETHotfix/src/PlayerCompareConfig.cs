/*
 * Holds one scoring row with Type and Quality columns and a set of score values. Every getter
 * first calls Initialize, so the first read of any property loads all fourteen backing fields at
 * once, and later reads return the cached values. Setters are protected and write the backing
 * field directly without triggering a load.
 */
using ETModel;

namespace ETHotfix
{
	public class PlayerCompareConfig : IConfig
	{
		protected int m_Type;
		protected int m_Quality;
		/// <summary>
		/// The six int[] fields are filled by QueryIntArrayS and the other fields by single-value
		/// queries; Inject is the only float.
		/// </summary>
		protected int[] m_UpScore;
		protected int[] m_LevelScore;
		protected int[] m_StarScore;
		protected int[] m_AwakonScore;
		protected int m_AtlasScore;
		protected int m_SuitScore;
		protected float m_Inject;
		protected int m_PassiveScore;
		protected int[] m_GoldScore;
		protected int m_RefineScore;
		protected int m_SoulScore;
		protected int[] m_GoldSuitScore;

		public int Type
		{
			get
			{
				Initialize();
				return m_Type;
			}
			// A value set before the first read is overwritten when that read loads the columns,
			// because the setter does not mark the row initialized.
			protected set { m_Type = value; }
		}

		public int Quality
		{
			get
			{
				Initialize();
				return m_Quality;
			}
			protected set { m_Quality = value; }
		}

		public int[] UpScore
		{
			get
			{
				Initialize();
				return m_UpScore;
			}
			protected set { m_UpScore = value; }
		}

		public int[] LevelScore
		{
			get
			{
				Initialize();
				return m_LevelScore;
			}
			protected set { m_LevelScore = value; }
		}

		public int[] StarScore
		{
			get
			{
				Initialize();
				return m_StarScore;
			}
			protected set { m_StarScore = value; }
		}

		public int[] AwakonScore
		{
			get
			{
				Initialize();
				return m_AwakonScore;
			}
			protected set { m_AwakonScore = value; }
		}

		public int AtlasScore
		{
			get
			{
				Initialize();
				return m_AtlasScore;
			}
			protected set { m_AtlasScore = value; }
		}

		public int SuitScore
		{
			get
			{
				Initialize();
				return m_SuitScore;
			}
			protected set { m_SuitScore = value; }
		}

		public float Inject
		{
			get
			{
				Initialize();
				return m_Inject;
			}
			protected set { m_Inject = value; }
		}

		public int PassiveScore
		{
			get
			{
				Initialize();
				return m_PassiveScore;
			}
			protected set { m_PassiveScore = value; }
		}

		public int[] GoldScore
		{
			get
			{
				Initialize();
				return m_GoldScore;
			}
			protected set { m_GoldScore = value; }
		}

		public int RefineScore
		{
			get
			{
				Initialize();
				return m_RefineScore;
			}
			protected set { m_RefineScore = value; }
		}

		public int SoulScore
		{
			get
			{
				Initialize();
				return m_SoulScore;
			}
			protected set { m_SoulScore = value; }
		}

		public int[] GoldSuitScore
		{
			get
			{
				Initialize();
				return m_GoldSuitScore;
			}
			protected set { m_GoldSuitScore = value; }
		}

		public PlayerCompareConfig()
		{
			m_HasBonus = false;
		}
		/// <summary>
		/// Once the row is initialized this returns false without reloading; otherwise it loads the
		/// columns first and then returns whatever the base initialization returns.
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

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
			| System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each string names the column read for that field; the order of the queries does not
			// matter.
			m_Type = QueryInt("Type");
			m_Quality = QueryInt("Quality");
			m_UpScore = QueryIntArrayS("UpScore");
			m_LevelScore = QueryIntArrayS("LevelScore");
			m_StarScore = QueryIntArrayS("StarScore");
			m_AwakonScore = QueryIntArrayS("AwakonScore");
			m_AtlasScore = QueryInt("AtlasScore");
			m_SuitScore = QueryInt("SuitScore");
			m_Inject = QueryFloat("Inject");
			m_PassiveScore = QueryInt("PassiveScore");
			m_GoldScore = QueryIntArrayS("GoldScore");
			m_RefineScore = QueryInt("RefineScore");
			m_SoulScore = QueryInt("SoulScore");
			m_GoldSuitScore = QueryIntArrayS("GoldSuitScore");
		}
	}
}
