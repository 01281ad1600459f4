/*
 * Exposes one row of a theme explore task table as lazily loaded integers. The first read of any
 * property runs Initialize, which pulls the No, TaskId, Cond and TaskArg columns and three bonus
 * id and count pairs through QueryInt in one pass, then hands over to the base class. Later reads
 * return the stored fields.
 */
using ETModel;

namespace ETHotfix
{
	public class ThemeExploreTaskConfig_05: ThemeTaskConfig
	{
		protected int m_No;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_TaskArg;
		/// <summary>
		/// Bonus slots 1 to 3 each pair an id field with a count field. Unlike No, TaskId, Cond and
		/// TaskArg, their properties are declared here and do not override a base member.
		/// </summary>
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
                // Every getter calls Initialize first, so a value is never returned before the
                // columns are loaded. Once m_Initialized is set, the call only hits the guard.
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
		/// Sets the inherited bonus flag before any column is read. It is the only state the
		/// constructor touches.
		/// </summary>
		public ThemeExploreTaskConfig_05() : base()
		{
			m_HasBonus = true;
		}
		
		public override bool Initialize()
		{
			// Once m_Initialized is set, this returns false and leaves every field as loaded. This
			// class reads the flag but never sets it.
			if (m_Initialized)
			{
				return false;
			}
			// Columns are read before base.Initialize runs. Example: the first read of BonusNum2
			// makes ten QueryInt calls and then calls base.Initialize; a later read of No goes
			// straight to the guard.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		/// <summary>
		/// The attribute makes the runtime compile this method without inlining or optimization.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
            // Only setters and direct field writes are used here. A getter would call Initialize
            // again before base.Initialize has run.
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
