/*
 * Holds one survey task row: pool, star, weight and duration values, a name key, a clue id, lists
 * of item ids, amounts and clue ids, a description key and a task environment. Every getter calls
 * Initialize first, so the first read fills all eleven fields. Scalar values come from QueryInt
 * and QueryString, and the three lists from QueryIntArrayS and QueryLongArrayS.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class ThemeRegionSurveyTaskConfig: IConfig
	{
		protected int m_Pool;
		public int Pool
		{
			get
			{
				Initialize();
				return m_Pool;
			}
			protected set
			{
				m_Pool = value;
			}			
		}
		protected int m_Star;
		public int Star
		{
			get
			{
				Initialize();
				return m_Star;
			}
			protected set
			{
				m_Star = value;
			}			
		}
		protected int m_Weight;
		public int Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set
			{
				m_Weight = value;
			}			
		}
		protected int m_Duration;
		public int Duration
		{
			get
			{
				Initialize();
				return m_Duration;
			}
			protected set
			{
				m_Duration = value;
			}			
		}
		protected string m_NameKey;
		public string NameKey
		{
			get
			{
				Initialize();
				return m_NameKey;
			}
			protected set
			{
				m_NameKey = value;
			}			
		}
		protected int m_ClueId;
		public int ClueId
		{
			get
			{
				Initialize();
				return m_ClueId;
			}
			protected set
			{
				m_ClueId = value;
			}			
		}
		/// <summary>
		/// The getter returns the stored array itself, so any element a caller changes is seen by
		/// every later reader of this row.
		/// </summary>
		protected int[] m_ItemIds;
		public int[] ItemIds
		{
			get
			{
				Initialize();
				return m_ItemIds;
			}
			protected set
			{
				m_ItemIds = value;
			}			
		}
		/// <summary>
		/// Amounts is kept as long values, unlike the int item ids beside it.
		/// </summary>
		protected long[] m_Amounts;
		public long[] Amounts
		{
			get
			{
				Initialize();
				return m_Amounts;
			}
			protected set
			{
				m_Amounts = value;
			}			
		}
		protected string m_DescKey;
		public string DescKey
		{
			get
			{
				Initialize();
				return m_DescKey;
			}
			protected set
			{
				m_DescKey = value;
			}			
		}
		protected int[] m_CluePool;
		public int[] CluePool
		{
			get
			{
				Initialize();
				return m_CluePool;
			}
			protected set
			{
				m_CluePool = value;
			}			
		}
		protected string m_TaskEnvironment;
		public string TaskEnvironment
		{
			get
			{
				Initialize();
				return m_TaskEnvironment;
			}
			protected set
			{
				m_TaskEnvironment = value;
			}			
		}

		public ThemeRegionSurveyTaskConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Returns false once m_Initialized is set; on the first call all eleven fields are filled
		/// before base.Initialize decides the result.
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
			m_Pool = QueryInt("Pool");
			m_Star = QueryInt("Star");
			m_Weight = QueryInt("Weight");
			m_Duration = QueryInt("Duration");
			m_NameKey = QueryString("NameKey");
			m_ClueId = QueryInt("ClueId");
			// The three array fields use the S variants of the array queries, while every other
			// field uses the plain scalar queries.
			m_ItemIds = QueryIntArrayS("ItemIds");
			m_Amounts = QueryLongArrayS("Amounts");
			m_DescKey = QueryString("DescKey");
			m_CluePool = QueryIntArrayS("CluePool");
			m_TaskEnvironment = QueryString("TaskEnvironment");
		}
	}
}
