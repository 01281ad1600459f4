/*
 * Holds one configuration row of nineteen values, each read by column name through the base
 * QueryInt and QueryString helpers. Loading is lazy: every public getter calls Initialize first,
 * so the first read of any property fills all fields at once. Initialize then returns the result
 * of ChainGiftConfig.Initialize, and returns false without reloading once m_Initialized is set.
 */
namespace ETHotfix
{
	public class ChainGiftConfig_3080: ChainGiftConfig
	{
		/// <summary>
		/// Backing fields stay 0 or null until Initialize loads them, and subclasses that read them
		/// directly skip the lazy load that the getters do.
		/// </summary>
		protected int m_Group;
		protected int m_Loops;
		protected int m_No;
		protected string m_Name;
		protected int m_Cond;
		protected int m_UnlockType;
		protected string m_Product;
		protected int m_Price;
		protected string m_Icon;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		protected int m_BonusId4;
		protected int m_BonusNum4;
		protected int m_BonusId5;
		protected int m_BonusNum5;

		/// <summary>
		/// The first nine properties override ChainGiftConfig members. Each getter triggers
		/// Initialize, while the protected setter only stores the value and never triggers loading.
		/// </summary>
		public override int Group
		{ 
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
		}
		public override int Loops
		{ 
			get
			{
				Initialize();
				return m_Loops;
			}
			protected set
			{
				m_Loops = value;
			}
		}
		public override int No
		{ 
			get
			{
				Initialize();
				return m_No;
			}
			protected set
			{
				m_No = value;
			}
		}
		public override string Name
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
		public override int Cond
		{ 
			get
			{
				Initialize();
				return m_Cond;
			}
			protected set
			{
				m_Cond = value;
			}
		}
		public override int UnlockType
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
		public override string Product
		{ 
			get
			{
				Initialize();
				return m_Product;
			}
			protected set
			{
				m_Product = value;
			}
		}
		public override int Price
		{ 
			get
			{
				Initialize();
				return m_Price;
			}
			protected set
			{
				m_Price = value;
			}
		}
		public override string Icon
		{ 
			get
			{
				Initialize();
				return m_Icon;
			}
			protected set
			{
				m_Icon = value;
			}
		}
		/// <summary>
		/// The five BonusId/BonusNum pairs are declared only on this type, so code holding a
		/// ChainGiftConfig reference must cast to reach them.
		/// </summary>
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
		public int BonusId5
		{ 
			get
			{
				Initialize();
				return m_BonusId5;
			}
			protected set
			{
				m_BonusId5 = value;
			}
		}
		public int BonusNum5
		{ 
			get
			{
				Initialize();
				return m_BonusNum5;
			}
			protected set
			{
				m_BonusNum5 = value;
			}
		}

		/// <summary>
		/// Sets the base flag m_HasBonus at construction, before any Initialize call. No row data
		/// is read here.
		/// </summary>
		public ChainGiftConfig_3080()
		{
			m_HasBonus = true;
		}
		public override bool Initialize()
		{
			// Once m_Initialized is set, this returns false without touching the fields, so
			// repeated getter calls cost only this check.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
			return base.Initialize();
		}
	    
		/// <summary>
		/// NoInlining and NoOptimization tell the JIT neither to inline nor to optimize this
		/// method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Assigns through setters, never getters. This class does not set m_Initialized before
			// this point, so reading a getter here would call Initialize and this method again
			// without end.
			Group=QueryInt("Group");
			Loops=QueryInt("Loops");
			No=QueryInt("No");
			Name=QueryString("Name");
			Cond=QueryInt("Cond");
			UnlockType=QueryInt("UnlockType");
			Product=QueryString("Product");
			Price=QueryInt("Price");
			Icon=QueryString("Icon");
			// Bonus columns go straight into the backing fields, which has the same effect as the
			// setters because they only store the value.
			m_BonusId1=QueryInt("BonusId1");
			m_BonusNum1=QueryInt("BonusNum1");
			m_BonusId2=QueryInt("BonusId2");
			m_BonusNum2=QueryInt("BonusNum2");
			m_BonusId3=QueryInt("BonusId3");
			m_BonusNum3=QueryInt("BonusNum3");
			m_BonusId4=QueryInt("BonusId4");
			m_BonusNum4=QueryInt("BonusNum4");
			m_BonusId5=QueryInt("BonusId5");
			m_BonusNum5=QueryInt("BonusNum5");
		}
	}
}
