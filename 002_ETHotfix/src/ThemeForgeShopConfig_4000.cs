/*
 * Binds the table file Theme/ThemeForgeShopConfig_4000 to its row type and exposes the loaded
 * category through a static Instance. Each ThemeForgeShopConfig_4000 row holds Loops, No, Group,
 * Cond, an unlock type and value, two integer arrays CostItems and CostNums, one bonus id and
 * count pair, and Worth. The first property read runs Initialize, which fills all of these in one
 * pass and then calls the base Initialize. Later reads return the stored fields.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The OR-ed AppType flags mark this category for the server and both client app types.
    /// </summary>
    [Config(AppType.Server | AppType.ClientM | AppType.ClientH)]
    public class ThemeForgeShopConfig_4000Category: ThemeConfigCategory
    {
        /// <summary>
        /// Null until EndInit runs. Being static, it is replaced by any later instance that
        /// finishes EndInit.
        /// </summary>
        public static ThemeForgeShopConfig_4000Category Instance;

        public override Type ConfigType
        {
            get { return typeof (ThemeForgeShopConfig_4000); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeForgeShopConfig_4000"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Set only after base.EndInit returns, so a failure there does not publish this
            // instance.
            Instance = this;
        }
    }
	/// <summary>
	/// Every column except BonusId1 and BonusNum1 overrides a ThemeConfig member.
	/// </summary>
	public class ThemeForgeShopConfig_4000: ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected int m_Group;
		protected int m_Cond;
		protected int m_UnlockType;
		protected int m_UnlockValue;
		/// <summary>
		/// Both cost columns are arrays filled by QueryIntArrayS, not single integers.
		/// </summary>
		protected int[] m_CostItems;
		protected int[] m_CostNums;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_Worth;
		
		public override int Loops
		{
			get
			{
                // Each getter runs Initialize first. Once m_Initialized is set, that call returns
                // at the guard.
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
		
		public override int UnlockValue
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
		
		public override int[] CostItems
		{
			get
			{
                Initialize();
			    // Returns the stored array reference itself, not a copy, so changes a caller makes
			    // to its elements show up in later reads.
			    return m_CostItems;
			}
			
			protected set
			{
			    m_CostItems = value;
			}
		}
		
		public override int[] CostNums
		{
			get
			{
                Initialize();
			    return m_CostNums;
			}
			
			protected set
			{
			    m_CostNums = value;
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
		
		public override int Worth
		{
			get
			{
                Initialize();
			    return m_Worth;
			}
			
			protected set
			{
			    m_Worth = value;
			}
		}

		/// <summary>
		/// Sets the inherited bonus flag before anything is queried.
		/// </summary>
		public ThemeForgeShopConfig_4000() : base()
		{
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// Once m_Initialized is set, returns false and leaves every field, including both
			// arrays, as loaded. This class does not set the flag.
			if (m_Initialized)
			{
				return false;
			}
			// Fields are filled before base.Initialize runs. Example: the first read of Worth
			// makes nine QueryInt calls and two QueryIntArrayS calls, then calls base.Initialize;
			// a later read of CostNums returns the same array reference with no query.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// The attribute disables inlining and optimization for this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
            // Values go through setters or directly into fields. A getter here would call
            // Initialize again before base.Initialize ran.
            Loops = QueryInt("Loops");
            
            No = QueryInt("No");
            
            Group = QueryInt("Group");
            
            Cond = QueryInt("Cond");
            
            UnlockType = QueryInt("UnlockType");
            
            UnlockValue = QueryInt("UnlockValue");
            
            CostItems = QueryIntArrayS("CostItems");
            
            CostNums = QueryIntArrayS("CostNums");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            Worth = QueryInt("Worth");
		}
	}
}
