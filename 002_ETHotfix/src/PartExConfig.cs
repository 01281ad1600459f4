/*
 * Holds one row of settings whose columns are exposed as read-only properties, and each getter
 * calls Initialize before returning its field. On the first call, Initialize copies all seven
 * columns out of the data through the Query helpers and then hands over to the base Initialize.
 */
using ETModel;
using FP = Fix64;

namespace ETHotfix
{
	public class PartExConfig: IConfig
	{
		protected int m_UnitId;
		protected int m_Sort;
		protected int m_UnlockLevel;
		protected int m_Weight;
		protected bool m_IsDefault;
		protected bool m_InPool;
		protected bool m_Disable;

		public int UnitId
		{
			get
			{
				// Any property can be the first one read, because each getter triggers the load of
				// the whole row.
				Initialize();
				return this.m_UnitId;
			}
			protected set
			{
				this.m_UnitId = value;
			}
		}

		public int Sort
		{
			get
			{
				Initialize();
				return this.m_Sort;
			}
			protected set
			{
				this.m_Sort = value;
			}
		}

		public int UnlockLevel
		{
			get
			{
				Initialize();
				return this.m_UnlockLevel;
			}
			protected set
			{
				this.m_UnlockLevel = value;
			}
		}

		public int Weight
		{
			get
			{
				Initialize();
				return this.m_Weight;
			}
			protected set
			{
				this.m_Weight = value;
			}
		}

		public bool IsDefault
		{
			get
			{
				Initialize();
				return this.m_IsDefault;
			}
			protected set
			{
				this.m_IsDefault = value;
			}
		}

		public bool InPool
		{
			get
			{
				Initialize();
				return this.m_InPool;
			}
			protected set
			{
				this.m_InPool = value;
			}
		}

		public bool Disable
		{
			get
			{
				Initialize();
				return this.m_Disable;
			}
			protected set
			{
				this.m_Disable = value;
			}
		}

		public PartExConfig() 
		{
			// m_HasBonus is inherited from the base class. It is set to false here, before any
			// column is loaded.
			m_HasBonus = false;
		}

		public override bool Initialize()
		{
			// If the fields are already loaded, the call returns false at once and does not query
			// them again. Otherwise it loads them and returns the base result.
			if(m_Initialized)
				return false;

			// Fields are filled before base.Initialize runs.
			InitializeGeneratedFields();

			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoOptimization
			| System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeGeneratedFields()
		{
			m_UnitId = QueryInt("UnitId");
			m_Sort = QueryInt("Sort");
			m_UnlockLevel = QueryInt("UnlockLevel");
			m_Weight = QueryInt("Weight");
			m_IsDefault = QueryBoolean("IsDefault");
			m_InPool = QueryBoolean("InPool");
			m_Disable = QueryBoolean("Disable");
		}
	}
}
