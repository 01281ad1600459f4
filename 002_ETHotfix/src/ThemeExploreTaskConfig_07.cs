/*
 * Binds the table file Theme/ThemeExploreTaskConfig_07 to its row type and publishes the loaded
 * category through a static Instance. Each ThemeExploreTaskConfig_07 row loads lazily. The first
 * getter call runs Initialize, which reads No, TaskId, Cond, TaskArg and two bonus id and count
 * pairs, then calls the base Initialize. Later reads return the stored fields.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The AppType flags are OR-ed together, so one attribute marks the category for the server and
    /// both client app types.
    /// </summary>
    [Config(AppType.Server | AppType.ClientM | AppType.ClientH)]
    public class ThemeExploreTaskConfig_07Category: ThemeTaskConfigCategory
    {
        /// <summary>
        /// Stays null until EndInit runs. It is a single static slot, so a later EndInit on another
        /// instance replaces it.
        /// </summary>
        public static ThemeExploreTaskConfig_07Category Instance;

        public override Type ConfigType
        {
            get { return typeof (ThemeExploreTaskConfig_07); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeExploreTaskConfig_07"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Instance is assigned only after base.EndInit returns, so it is not published if that
            // call throws.
            Instance = this;
        }
    }
	/// <summary>
	/// Rows of this table carry two bonus id and count pairs.
	/// </summary>
	public class ThemeExploreTaskConfig_07: ThemeTaskConfig
	{
		protected int m_No;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_TaskArg;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		
		public override int No
		{
			get
			{
                // Every getter runs Initialize first. Once m_Initialized is set, that call returns
                // at the guard.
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

		public ThemeExploreTaskConfig_07() : base()
		{
			// Sets the inherited bonus flag before any column is read.
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// Returns false without touching any field once m_Initialized is set. This class reads
			// that flag but never sets it.
			if (m_Initialized)
			{
				return false;
			}
			// Columns load before base.Initialize is called. Example: reading BonusId2 on a new
			// row makes eight QueryInt calls and then calls base.Initialize; reading TaskId
			// afterwards returns the stored value.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// Compiled without inlining or JIT optimization, as the attribute requests.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
            // Fields are filled through setters or direct writes only. A getter here would call
            // Initialize again before base.Initialize has run.
            No = QueryInt("No");
            
            TaskId = QueryInt("TaskId");
            
            Cond = QueryInt("Cond");
            
            TaskArg = QueryInt("TaskArg");
            m_BonusId1 = QueryInt("BonusId1");
            m_BonusNum1 = QueryInt("BonusNum1");
            m_BonusId2 = QueryInt("BonusId2");
            m_BonusNum2 = QueryInt("BonusNum2");
		}
	}
}
