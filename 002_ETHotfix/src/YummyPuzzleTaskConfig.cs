/*
 * Describes one row of a task table whose values load lazily. Every getter calls Initialize first,
 * and the first effective Initialize reads each column by name with QueryInt into the backing
 * fields before handing over to the base Initialize. No, TaskId, Cond, TaskArg and Reset override
 * members of ThemeTaskConfig, while the three reward id and count pairs exist only here. Callers
 * never need to initialize a row themselves; reading any property is enough.
 */
namespace ETHotfix
{
	public class YummyPuzzleTaskConfig : ThemeTaskConfig
	{
		/// <summary>
		/// m_HasBonus is set in the constructor, so it already holds true before any property read
		/// triggers Initialize.
		/// </summary>
		public YummyPuzzleTaskConfig()
		{
			m_HasBonus = true;
		} 
		
		/// <summary>
		/// Returns false at once when m_Initialized is already set, without reading columns again;
		/// otherwise the result is whatever the base Initialize returns.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			} 
			
			// Columns are copied before the base call, so the fields already hold table values
			// when the base Initialize starts.
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		
		protected int m_No;
		/// <summary>
		/// 组别 
		/// </summary>
		public override int No
		{
			get
			{
				Initialize();
				return m_No;
			} 
			// The setter skips Initialize, which is what lets InitializeGeneratedFields assign
			// through this property without re-entering Initialize.
			protected set
			{
				m_No = value;
			}
		}
		
		
		protected int m_TaskId;
		/// <summary>
		/// 任务ID 
		/// </summary>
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
		
		
		protected int m_Cond;
		/// <summary>
		/// 完成条件类型，服务器任务枚举值 
		/// </summary>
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
		
		
		protected int m_TaskArg;
		/// <summary>
		/// 完成条件值 
		/// </summary>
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
		
		
		protected int m_Reset;
		/// <summary>
		/// 重置事件，玩法枚举值 
		/// </summary>
		public override int Reset
		{
			get
			{
				Initialize();
				return m_Reset;
			} 
			protected set
			{
				m_Reset = value;
			}
		}
		
		
		protected int m_BonusId1;
		/// <summary>
		/// 奖励1 奖励物品Id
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
		
		
		protected int m_BonusNum1;
		/// <summary>
		/// 奖励1 数量
		/// </summary>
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
		
		
		protected int m_BonusId2;
		/// <summary>
		/// 奖励2 奖励物品Id
		/// </summary>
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
		
		
		protected int m_BonusNum2;
		/// <summary>
		/// 奖励2 数量
		/// </summary>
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
		
		
		protected int m_BonusId3;
		/// <summary>
		/// 奖励3 奖励物品Id
		/// </summary>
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
		
		
		protected int m_BonusNum3;
		/// <summary>
		/// 奖励3 数量
		/// </summary>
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
				/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this
				/// loader.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// No through Reset are assigned through their overriding setters, while the bonus
			// columns are written straight to their fields; both routes end in the same plain
			// field store.
			No = this.QueryInt("No");
			TaskId = this.QueryInt("TaskId");
			Cond = this.QueryInt("Cond");
			TaskArg = this.QueryInt("TaskArg");
			Reset = this.QueryInt("Reset");
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
		}

	}
}
