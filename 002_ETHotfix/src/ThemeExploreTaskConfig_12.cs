/*
 * Ties the table file Theme/ThemeExploreTaskConfig_12 to the ThemeExploreTaskConfig_12 row type
 * and makes the loaded category reachable through a static Instance. Each row defers all reading
 * to its first property access. Initialize then queries No, TaskId, Cond, TaskArg and three bonus
 * id and count pairs as integers, in one pass, before calling the base Initialize. Subsequent
 * reads hand back the stored fields.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The OR-ed AppType flags register this category for the server and both client app types at
    /// once.
    /// </summary>
    [Config(AppType.Server | AppType.ClientM | AppType.ClientH)]
    public class ThemeExploreTaskConfig_12Category: ThemeTaskConfigCategory
    {
        /// <summary>
        /// Remains null until EndInit completes. As a single static slot, it is overwritten by any
        /// later category instance that finishes EndInit.
        /// </summary>
        public static ThemeExploreTaskConfig_12Category Instance;

        public override Type ConfigType
        {
            get { return typeof (ThemeExploreTaskConfig_12); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeExploreTaskConfig_12"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Instance is published only after base.EndInit returns; if that call throws, the
            // previous value stays in place.
            Instance = this;
        }
    }
	/// <summary>
	/// Besides No, TaskId, Cond and TaskArg, a row holds three bonus id and count pairs.
	/// </summary>
	public class ThemeExploreTaskConfig_12: ThemeTaskConfig
	{
		protected int m_No;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_TaskArg;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		
		public override int No
		{
			get
			{
                // Initialize runs on every get, but after m_Initialized is set it returns at the
                // guard without re-reading.
                Initialize();
			    return m_No;
			}
			
			protected set
			{
			    m_No = value;
			}
		}
		
		public override int TaskId
		{
			get
			{
                Initialize();
			    return m_TaskId;
			}
			
			protected set
			{
			    m_TaskId = value;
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
		
		public override int TaskArg
		{
			get
			{
                Initialize();
			    return m_TaskArg;
			}
			
			protected set
			{
			    m_TaskArg = value;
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

		/// <summary>
		/// Flags the row as having bonuses, through the inherited m_HasBonus, before any query
		/// runs.
		/// </summary>
		public ThemeExploreTaskConfig_12() : base()
		{
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// Returns false and changes nothing when m_Initialized is already set. This class
			// relies on that flag without setting it.
			if (m_Initialized)
			{
				return false;
			}
			// Fields are loaded before the base step is called. Example: the first read of
			// BonusId3 makes ten QueryInt calls and then calls base.Initialize; reading BonusNum1
			// afterwards returns the stored value at once.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// The attribute keeps this method from being inlined or optimized.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
            // Assignments go through setters or straight to fields. Calling a getter here would
            // start Initialize again before base.Initialize ran.
            No = QueryInt("No");
            
            TaskId = QueryInt("TaskId");
            
            Cond = QueryInt("Cond");
            
            TaskArg = QueryInt("TaskArg");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
            m_BonusId3 = QueryInt("BonusId3");
            m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
