/*
 * Holds one row of an unlock table as typed values that are filled lazily from named columns.
 * Every public getter first calls Initialize. On the first call, Initialize copies each column
 * into its protected backing field through QueryString, QueryStringArrayS, QueryInt or
 * QueryBoolean, then hands off to the base Initialize. Later calls return early, so the columns
 * are read once per instance. Setters are protected and only write the field, so they never
 * trigger a load.
 */
namespace ETHotfix
{
	public class UnlockConfig : ETModel.IConfig
	{
		protected string m_Name;
		/// <summary>
		/// Every getter in this class has the same shape: Initialize runs first, so the first read
		/// of any property loads all columns, not just this one.
		/// </summary>
		public string Name
		{
			get
			{
				Initialize();
				return m_Name;
			}
			protected set
			{
				m_Name = value;
			}
		}
		protected string m_PreName;
		public string PreName
		{
			get
			{
				Initialize();
				return m_PreName;
			}
			protected set
			{
				m_PreName = value;
			}
		}
		protected string m_Desc;
		public string Desc
		{
			get
			{
				Initialize();
				return m_Desc;
			}
			protected set
			{
				m_Desc = value;
			}
		}
		protected string m_Tip;
		public string Tip
		{
			get
			{
				Initialize();
				return m_Tip;
			}
			protected set
			{
				m_Tip = value;
			}
		}
		/// <summary>
		/// The getter returns the stored array itself, so a caller that writes into it changes what
		/// every later reader of this row sees.
		/// </summary>
		protected string[] m_Args;
		public string[] Args
		{
			get
			{
				Initialize();
				return m_Args;
			}
			protected set
			{
				m_Args = value;
			}
		}
		protected string m_Tip2;
		public string Tip2
		{
			get
			{
				Initialize();
				return m_Tip2;
			}
			protected set
			{
				m_Tip2 = value;
			}
		}
		/// <summary>
		/// Tip2 and Args2 are read from their own columns, independently of Tip and Args.
		/// </summary>
		protected string[] m_Args2;
		public string[] Args2
		{
			get
			{
				Initialize();
				return m_Args2;
			}
			protected set
			{
				m_Args2 = value;
			}
		}
		protected int m_Type;
		public int Type
		{
			get
			{
				Initialize();
				return m_Type;
			}
			protected set
			{
				m_Type = value;
			}
		}
		protected int m_UnlockType;
		public int UnlockType
		{
			get
			{
				Initialize();
				return m_UnlockType;
			}
			protected set
			{
				m_UnlockType = value;
			}
		}
		protected int m_UnlockValue;
		public int UnlockValue
		{
			get
			{
				Initialize();
				return m_UnlockValue;
			}
			protected set
			{
				m_UnlockValue = value;
			}
		}
		protected int m_UnlockType2;
		public int UnlockType2
		{
			get
			{
				Initialize();
				return m_UnlockType2;
			}
			protected set
			{
				m_UnlockType2 = value;
			}
		}
		protected int m_UnlockValue2;
		public int UnlockValue2
		{
			get
			{
				Initialize();
				return m_UnlockValue2;
			}
			protected set
			{
				m_UnlockValue2 = value;
			}
		}
		protected bool m_IsOr;
		public bool IsOr
		{
			get
			{
				Initialize();
				return m_IsOr;
			}
			protected set
			{
				m_IsOr = value;
			}
		}
		protected int m_PreUnlockType;
		public int PreUnlockType
		{
			get
			{
				Initialize();
				return m_PreUnlockType;
			}
			protected set
			{
				m_PreUnlockType = value;
			}
		}
		protected int m_PreUnlockValue;
		public int PreUnlockValue
		{
			get
			{
				Initialize();
				return m_PreUnlockValue;
			}
			protected set
			{
				m_PreUnlockValue = value;
			}
		}
		protected bool m_IsBuilding;
		public bool IsBuilding
		{
			get
			{
				Initialize();
				return m_IsBuilding;
			}
			protected set
			{
				m_IsBuilding = value;
			}
		}
		protected bool m_IsShow;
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
		protected bool m_ShowUnlock;
		public bool ShowUnlock
		{
			get
			{
				Initialize();
				return m_ShowUnlock;
			}
			protected set
			{
				m_ShowUnlock = value;
			}
		}
		protected bool m_ShowTip;
		public bool ShowTip
		{
			get
			{
				Initialize();
				return m_ShowTip;
			}
			protected set
			{
				m_ShowTip = value;
			}
		}
		protected bool m_IsTutorial;
		public bool IsTutorial
		{
			get
			{
				Initialize();
				return m_IsTutorial;
			}
			protected set
			{
				m_IsTutorial = value;
			}
		}
		protected bool m_IsNoTip;
		public bool IsNoTip
		{
			get
			{
				Initialize();
				return m_IsNoTip;
			}
			protected set
			{
				m_IsNoTip = value;
			}
		}
		protected bool m_IsFullTip;
		public bool IsFullTip
		{
			get
			{
				Initialize();
				return m_IsFullTip;
			}
			protected set
			{
				m_IsFullTip = value;
			}
		}
		protected bool m_Disable;
		public bool Disable
		{
			get
			{
				Initialize();
				return m_Disable;
			}
			protected set
			{
				m_Disable = value;
			}
		}
		/// <summary>
		/// Marks this row type as having no bonus. The flag is set before any column is loaded.
		/// </summary>
		public UnlockConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// Once m_Initialized is true, this returns false and does nothing. Otherwise it fills
		/// every field and returns whatever the base Initialize returns. The fields are filled
		/// before the base call, so they are already populated when it runs.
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

		/// <summary>
		/// NoInlining and NoOptimization stop the JIT from inlining or optimizing this method, so
		/// it stays a separate, unoptimized call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each column is looked up by its literal name, so renaming a column in the data means
			// changing the matching string here. Only backing fields are written, never getters,
			// because a getter would call Initialize again while this first load is still in
			// progress.
			m_Name = QueryString("Name");
			m_PreName = QueryString("PreName");
			m_Desc = QueryString("Desc");
			m_Tip = QueryString("Tip");
			// Args and Args2 are read through QueryStringArrayS, so they hold arrays rather than
			// single strings.
			m_Args = QueryStringArrayS("Args");
			m_Tip2 = QueryString("Tip2");
			m_Args2 = QueryStringArrayS("Args2");
			// Type and the unlock and pre-unlock values are read as int through QueryInt. The
			// flags that follow are read through QueryBoolean.
			m_Type = QueryInt("Type");
			m_UnlockType = QueryInt("UnlockType");
			m_UnlockValue = QueryInt("UnlockValue");
			m_UnlockType2 = QueryInt("UnlockType2");
			m_UnlockValue2 = QueryInt("UnlockValue2");
			m_IsOr = QueryBoolean("IsOr");
			m_PreUnlockType = QueryInt("PreUnlockType");
			m_PreUnlockValue = QueryInt("PreUnlockValue");
			m_IsBuilding = QueryBoolean("IsBuilding");
			m_IsShow = QueryBoolean("IsShow");
			m_ShowUnlock = QueryBoolean("ShowUnlock");
			m_ShowTip = QueryBoolean("ShowTip");
			m_IsTutorial = QueryBoolean("IsTutorial");
			m_IsNoTip = QueryBoolean("IsNoTip");
			m_IsFullTip = QueryBoolean("IsFullTip");
			m_Disable = QueryBoolean("Disable");
		}
	}
}
