/*
 * Holds one power-chip row: the attribute and amount, three cost columns, a time, and a condition
 * with its value. Any getter triggers Initialize, which reads all eight columns on the first call
 * only; later reads return the cached fields.
 */
using ETModel;

namespace ETHotfix
{
	public class PowerChipConfig : IConfig
	{
		/// <summary>
		/// Attr is the key PowerChipConfigCategory groups rows by when it sums AttrValue.
		/// </summary>
		protected string m_Attr;
		protected int m_AttrValue;
		protected int m_CostGold;
		protected int m_CostBrilliant;
		protected int m_CostSecret;
		protected int m_Time;
		protected int m_Condition;
		protected int m_ConditionValue;

		public string Attr
		{
			get
			{
				Initialize();
				return m_Attr;
			}
			protected set { m_Attr = value; }
		}

		public int AttrValue
		{
			get
			{
				Initialize();
				return m_AttrValue;
			}
			protected set { m_AttrValue = value; }
		}

		public int CostGold
		{
			get
			{
				Initialize();
				return m_CostGold;
			}
			protected set { m_CostGold = value; }
		}

		public int CostBrilliant
		{
			get
			{
				Initialize();
				return m_CostBrilliant;
			}
			protected set { m_CostBrilliant = value; }
		}

		public int CostSecret
		{
			get
			{
				Initialize();
				return m_CostSecret;
			}
			protected set { m_CostSecret = value; }
		}

		public int Time
		{
			get
			{
				Initialize();
				return m_Time;
			}
			protected set { m_Time = value; }
		}

		public int Condition
		{
			get
			{
				Initialize();
				return m_Condition;
			}
			protected set { m_Condition = value; }
		}

		public int ConditionValue
		{
			get
			{
				Initialize();
				return m_ConditionValue;
			}
			protected set { m_ConditionValue = value; }
		}

		public PowerChipConfig()
		{
			m_HasBonus = false;
		}
		/// <summary>
		/// Returns false without querying again once loaded; otherwise loads the columns and then
		/// defers to the base.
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
			// Each string names the column read into that field.
			m_Attr = QueryString("Attr");
			m_AttrValue = QueryInt("AttrValue");
			m_CostGold = QueryInt("CostGold");
			m_CostBrilliant = QueryInt("CostBrilliant");
			m_CostSecret = QueryInt("CostSecret");
			m_Time = QueryInt("Time");
			m_Condition = QueryInt("Condition");
			m_ConditionValue = QueryInt("ConditionValue");
		}
	}
}
