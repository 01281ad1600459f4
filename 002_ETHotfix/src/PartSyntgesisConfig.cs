/*
 * Lazily loaded row of the part synthesis table: each batch turns NeedPart parts of quality
 * NeedQulaty into one part of NewQulaty for UnitId, costing NeedItemValue of item NeedItem. Type
 * groups rows for the synthesis screens.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class PartSyntgesisConfig: IConfig
	{
		protected int m_Type;
		protected int m_UnitId;
		protected int m_NewQulaty;
		protected int m_NeedQulaty;
		protected int m_NeedPart;
		protected int m_NeedItem;
		protected int m_NeedItemValue;
		/// <summary>
		/// Marks the row that GetShowConfigId reports for its Type.
		/// </summary>
		protected bool m_IsShow;

		public int Type
		{
			get
			{
				// Every getter calls Initialize, so the first property read fills all fields from
				// the row.
				Initialize();
				return m_Type;
			}
			protected set
			{
				m_Type = value;
			}
		}

		public int UnitId
		{
			get
			{
				Initialize();
				return m_UnitId;
			}
			protected set
			{
				m_UnitId = value;
			}
		}

		public int NewQulaty
		{
			get
			{
				Initialize();
				return m_NewQulaty;
			}
			protected set
			{
				m_NewQulaty = value;
			}
		}

		public int NeedQulaty
		{
			get
			{
				Initialize();
				return m_NeedQulaty;
			}
			protected set
			{
				m_NeedQulaty = value;
			}
		}

		public int NeedPart
		{
			get
			{
				Initialize();
				return m_NeedPart;
			}
			protected set
			{
				m_NeedPart = value;
			}
		}

		public int NeedItem
		{
			get
			{
				Initialize();
				return m_NeedItem;
			}
			protected set
			{
				m_NeedItem = value;
			}
		}

		public int NeedItemValue
		{
			get
			{
				Initialize();
				return m_NeedItemValue;
			}
			protected set
			{
				m_NeedItemValue = value;
			}
		}

		public bool IsShow
		{
			get
			{
				Initialize();
				return m_IsShow;
			}
			protected set
			{
				m_IsShow = value;
			}
		}

		public PartSyntgesisConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Runs InitializeGeneratedFields only once; later calls return false immediately.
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
			// Columns are queried by exactly these names, including NewQulaty and NeedQulaty, so
			// they must match the table headers.
			m_Type = QueryInt("Type");
			m_UnitId = QueryInt("UnitId");
			m_NewQulaty = QueryInt("NewQulaty");
			m_NeedQulaty = QueryInt("NeedQulaty");
			m_NeedPart = QueryInt("NeedPart");
			m_NeedItem = QueryInt("NeedItem");
			m_NeedItemValue = QueryInt("NeedItemValue");
			m_IsShow = QueryBoolean("IsShow");
		}
	}
}
