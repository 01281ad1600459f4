/*
 * Maps the table file Theme/ThemeExploreTaskConfig_1003 to the ThemeExploreTaskConfig_1003 row
 * type and, once loading ends, exposes the category through a static Instance. A row reads nothing
 * in its constructor. The first property read triggers Initialize, which fills No, TaskId, Cond,
 * TaskArg and three bonus id and count pairs via QueryInt, then defers to the base class. Every
 * later read returns the stored value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Combining the three AppType flags with OR registers this category for the server and both
    /// client app types.
    /// </summary>
    [Config(AppType.Server | AppType.ClientM | AppType.ClientH)]
    public class ThemeExploreTaskConfig_1003Category: ThemeTaskConfigCategory
    {
        /// <summary>
        /// Null until EndInit has run. Because it is static, the last category instance to finish
        /// EndInit is the one returned.
        /// </summary>
        public static ThemeExploreTaskConfig_1003Category Instance;

        public override Type ConfigType
        {
            get { return typeof (ThemeExploreTaskConfig_1003); }
        }

        public override string ConfigFile
        {
            get { return "Theme/ThemeExploreTaskConfig_1003"; }
        }

        public override void EndInit()
        {
            base.EndInit();
            // Set only after base.EndInit returns, so code reading Instance never sees a category
            // whose base step was cut short by an exception.
            Instance = this;
        }
    }
	/// <summary>
	/// Rows in this table carry three bonus id and count pairs alongside No, TaskId, Cond and
	/// TaskArg.
	/// </summary>
	public class ThemeExploreTaskConfig_1003: ThemeTaskConfig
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
                // Getters load on demand: Initialize runs before the field is returned, and once
                // m_Initialized is set it returns at the guard.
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
		/// The inherited m_HasBonus flag is set here, before any column is queried.
		/// </summary>
		public ThemeExploreTaskConfig_1003() : base()
		{
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// A row with m_Initialized already set returns false and keeps the values it already
			// holds. This class checks the flag but does not set it.
			if (m_Initialized)
			{
				return false;
			}
			// The generated fields are filled first and base.Initialize second. Example: on a
			// fresh row, reading Cond makes ten QueryInt calls and then calls base.Initialize; a
			// second read of Cond stops at the guard and returns the stored number.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// The attribute keeps the runtime from inlining or optimizing this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
            // Only setters and direct field assignments appear here. Reading a getter instead
            // would re-enter Initialize before base.Initialize has been reached.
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
