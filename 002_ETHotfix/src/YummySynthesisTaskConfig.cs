/*
 * Binds the YummySynthesisTaskConfig row type to the Theme/YummySynthesisTaskConfig table and
 * describes one task: Group, TaskId, Cond and three reward id and count pairs. The category sets
 * the static Instance field right after the base EndInit returns. Each row loads lazily: any
 * getter calls Initialize, and the first effective call copies all nine columns with QueryInt
 * before the base Initialize runs.
 */
using ETModel;
using System;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class YummySynthesisTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Null until EndInit runs; afterwards refers to the category whose EndInit finished last.
		/// </summary>
		public static YummySynthesisTaskConfigCategory Instance;

		public override Type ConfigType => typeof(YummySynthesisTaskConfig);

        public override string ConfigFile => "Theme/YummySynthesisTaskConfig";

        public override void EndInit()
		{
			base.EndInit();
			YummySynthesisTaskConfigCategory.Instance = this;
		}
	}

	public class YummySynthesisTaskConfig : ThemeTaskConfig
	{
		/// <summary>
		/// m_HasBonus is true from construction, before any column has been read.
		/// </summary>
		public YummySynthesisTaskConfig()
		{
			m_HasBonus = true;
		} 
		
		/// <summary>
		/// A second call returns false and reads nothing, so once m_Initialized is set the getters'
		/// repeated calls only check the flag.
		/// </summary>
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			} 
			
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		
		protected int m_Group;
		/// <summary>
		/// 组别 
		/// </summary>
		public override int Group
		{
			get
			{
				Initialize();
				return m_Group;
			} 
			// The setter bypasses Initialize, which lets the loader assign through Group without
			// re-entering it.
			protected set
			{
				m_Group = value;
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
		/// 任务完成条件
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
			// Group, TaskId and Cond pass through their overriding setters; the reward columns are
			// stored straight into their fields.
			Group = this.QueryInt("Group");
			TaskId = this.QueryInt("TaskId");
			Cond = this.QueryInt("Cond");
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
		}

	}
}
