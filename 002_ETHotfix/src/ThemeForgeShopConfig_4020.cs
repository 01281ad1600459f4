/*
 * Connects the table file Theme/ThemeForgeShopConfig_4020 to the ThemeForgeShopConfig_4020 row
 * type and publishes the finished category through a static Instance. A row carries Loops, No,
 * Group, Cond, UnlockType, UnlockValue, the integer arrays CostItems and CostNums, one bonus id
 * and count pair, and Worth. All of these load together on the first property read: Initialize
 * queries them, then calls the base Initialize. Later reads return what was stored.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Three AppType flags OR-ed together register this category for the server and both client app
    /// types.
    /// </summary>
    [Config(AppType.Server | AppType.ClientM | AppType.ClientH)]
    public class ThemeForgeShopConfig_4020Category: ThemeConfigCategory
    {
        /// <summary>
        /// Null until EndInit completes. A single static slot, so the last instance to finish
        /// EndInit wins.
        /// </summary>
        public static ThemeForgeShopConfig_4020Category Instance;

        public override Type ConfigType
        {
            get { return typeof (ThemeForgeShopConfig_4020); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeForgeShopConfig_4020"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Instance changes only after base.EndInit returns; if that throws, the old value
            // remains.
            Instance = this;
        }
    }
	/// <summary>
	/// Only BonusId1 and BonusNum1 are new members; every other column overrides one declared by
	/// ThemeConfig.
	/// </summary>
	public class ThemeForgeShopConfig_4020: ThemeConfig
	{
		protected int m_Loops;
		protected int m_No;
		protected int m_Group;
		protected int m_Cond;
		protected int m_UnlockType;
		protected int m_UnlockValue;
		/// <summary>
		/// The cost columns hold integer arrays read with QueryIntArrayS.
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
                // Initialize runs before each value is returned. After m_Initialized is set, that
                // call stops at the guard.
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
			    // Hands back the field's own array, not a copy, so element changes by a caller
			    // persist for every later reader.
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
		/// Marks the row as having a bonus through the inherited m_HasBonus flag, before any column
		/// is read.
		/// </summary>
		public ThemeForgeShopConfig_4020() : base()
		{
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// Returns false and keeps every loaded value, arrays included, when m_Initialized is
			// already set. This class only reads that flag.
			if (m_Initialized)
			{
				return false;
			}
			// Loading happens before the base step. Example: on a new row, reading UnlockValue
			// makes nine QueryInt calls and two QueryIntArrayS calls, then calls base.Initialize;
			// reading CostItems next returns the stored array.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// The attribute stops the runtime from inlining or optimizing this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
            // Only setters and field writes are used here. A getter would re-enter Initialize
            // before base.Initialize had been reached.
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
