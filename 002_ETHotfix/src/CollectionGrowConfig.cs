/*
 * Holds one config row of fourteen int columns: ComposeChip, MaxStar, Condition_1 to Condition_10,
 * AddCollect and StarCollect, each read from the column of the same name. Every public getter
 * first calls Initialize. On its first run Initialize copies all fourteen columns into the
 * protected fields; later calls return at the guard. Setters are protected, so values change only
 * through the query step or a subclass.
 */
namespace ETHotfix
{
	public class CollectionGrowConfig: ETModel.IConfig
	{
		protected int m_ComposeChip;
		public int ComposeChip
		{
			get
			{
				Initialize();
				return m_ComposeChip;
			}
			protected set
			{
				m_ComposeChip = value;
			}
		}
		/// <summary>
		/// The = 0 initializers match the int default and are overwritten by QueryInt in
		/// InitializeGeneratedFields. They only matter for code that reads the fields directly
		/// before Initialize has run.
		/// </summary>
		protected int m_MaxStar = 0;
		public int MaxStar
		{
			get
			{
				Initialize();
				return m_MaxStar;
			}
			protected set
			{
				m_MaxStar = value;
			}
		}
		protected int m_Condition_1 = 0;
		public int Condition_1
		{
			get
			{
				Initialize();
				return m_Condition_1;
			}
			protected set
			{
				m_Condition_1 = value;
			}
		}
		protected int m_Condition_2 = 0;
		public int Condition_2
		{
			get
			{
				Initialize();
				return m_Condition_2;
			}
			protected set
			{
				m_Condition_2 = value;
			}
		}
		protected int m_Condition_3 = 0;
		public int Condition_3
		{
			get
			{
				Initialize();
				return m_Condition_3;
			}
			protected set
			{
				m_Condition_3 = value;
			}
		}
		protected int m_Condition_4 = 0;
		public int Condition_4
		{
			get
			{
				Initialize();
				return m_Condition_4;
			}
			protected set
			{
				m_Condition_4 = value;
			}
		}
		protected int m_Condition_5 = 0;
		public int Condition_5
		{
			get
			{
				Initialize();
				return m_Condition_5;
			}
			protected set
			{
				m_Condition_5 = value;
			}
		}
		protected int m_Condition_6 = 0;
		public int Condition_6
		{
			get
			{
				Initialize();
				return m_Condition_6;
			}
			protected set
			{
				m_Condition_6 = value;
			}
		}
		protected int m_Condition_7 = 0;
		public int Condition_7
		{
			get
			{
				Initialize();
				return m_Condition_7;
			}
			protected set
			{
				m_Condition_7 = value;
			}
		}
		protected int m_Condition_8 = 0;
		public int Condition_8
		{
			get
			{
				Initialize();
				return m_Condition_8;
			}
			protected set
			{
				m_Condition_8 = value;
			}
		}
		protected int m_Condition_9 = 0;
		public int Condition_9
		{
			get
			{
				Initialize();
				return m_Condition_9;
			}
			protected set
			{
				m_Condition_9 = value;
			}
		}
		protected int m_Condition_10 = 0;
		public int Condition_10
		{
			get
			{
				Initialize();
				return m_Condition_10;
			}
			protected set
			{
				m_Condition_10 = value;
			}
		}
		protected int m_AddCollect = 0;
		public int AddCollect
		{
			get
			{
				Initialize();
				return m_AddCollect;
			}
			protected set
			{
				m_AddCollect = value;
			}
		}
		protected int m_StarCollect = 0;
		public int StarCollect
		{
			get
			{
				Initialize();
				return m_StarCollect;
			}
			protected set
			{
				m_StarCollect = value;
			}
		}
		public override bool Initialize()
		{
			// Once m_Initialized is set the method returns false at once, so repeated getter calls
			// cost only this check.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			// The fields are filled before base.Initialize runs, and its result becomes this
			// method's result on the first call.
			return base.Initialize();
		}
		/// <summary>
		/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this method; the
		/// body only copies column values into fields.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Column names are string literals matching the property names, so renaming a column
			// in the table needs the matching literal changed here.
			m_ComposeChip = base.QueryInt("ComposeChip");
			m_MaxStar = base.QueryInt("MaxStar");
			m_Condition_1 = base.QueryInt("Condition_1");
			m_Condition_2 = base.QueryInt("Condition_2");
			m_Condition_3 = base.QueryInt("Condition_3");
			m_Condition_4 = base.QueryInt("Condition_4");
			m_Condition_5 = base.QueryInt("Condition_5");
			m_Condition_6 = base.QueryInt("Condition_6");
			m_Condition_7 = base.QueryInt("Condition_7");
			m_Condition_8 = base.QueryInt("Condition_8");
			m_Condition_9 = base.QueryInt("Condition_9");
			m_Condition_10 = base.QueryInt("Condition_10");
			m_AddCollect = base.QueryInt("AddCollect");
			m_StarCollect = base.QueryInt("StarCollect");
		}
		public CollectionGrowConfig()
		{
			m_HasBonus = false;
		}
	}
}
