/*
 * Ties the table file Theme/ThemeForgeShopConfig_4040 to the ThemeForgeShopConfig_4040 row type
 * and makes the loaded category available as a static Instance. A row holds Loops, No, Group,
 * Cond, UnlockType, UnlockValue, two integer arrays CostItems and CostNums, one bonus id and count
 * pair, and Worth. The first property access runs Initialize, which reads them all in one pass
 * before calling the base Initialize. Subsequent reads return the stored fields.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The AppType flags are combined with OR, so this category is marked for the server and both
    /// client app types.
    /// </summary>
    [Config(AppType.Server | AppType.ClientM | AppType.ClientH)]
    public class ThemeForgeShopConfig_4040Category: ThemeConfigCategory
    {
        /// <summary>
        /// Null before EndInit. As a static field, it is overwritten by whichever category instance
        /// finishes EndInit last.
        /// </summary>
        public static ThemeForgeShopConfig_4040Category Instance;

        public override Type ConfigType
        {
            get { return typeof (ThemeForgeShopConfig_4040); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeForgeShopConfig_4040"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Assigned only once base.EndInit has returned, so a throwing base step does not
            // publish this instance.
            Instance = this;
        }
    }
	/// <summary>
	/// Apart from BonusId1 and BonusNum1, every property here overrides a ThemeConfig member.
	/// </summary>
	public class ThemeForgeShopConfig_4040: ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected int m_Group;
		protected int m_Cond;
		protected int m_UnlockType;
		protected int m_UnlockValue;
		/// <summary>
		/// CostItems and CostNums are integer arrays loaded through QueryIntArrayS.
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
                // Every getter calls Initialize before returning. Once m_Initialized is set, that
                // call does nothing beyond the guard.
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
			    // Returns the stored array reference itself, so a caller that edits its elements
			    // changes what later readers see.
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
		/// Sets the inherited bonus flag before anything is read.
		/// </summary>
		public ThemeForgeShopConfig_4040() : base()
		{
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// Returns false without reloading anything once m_Initialized is set. This class
			// checks the flag but never sets it.
			if (m_Initialized)
			{
				return false;
			}
			// Fields load first, then base.Initialize runs. Example: the first read of Group makes
			// nine QueryInt calls and two QueryIntArrayS calls before base.Initialize; reading
			// BonusNum1 next returns the stored value at once.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// Compiled without inlining or optimization, per the attribute.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
            // Only setters and direct field writes are used. A getter here would call Initialize
            // again before base.Initialize ran.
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
