/*
 * Binds the ZoneDanDailyTaskConfig row type to the ZoneDanDailyTaskConfig table through the
 * generic ACategory base and describes one daily task: a task type, a NeedValue and two reward id
 * and count pairs. The category stores itself in the static Instance field after the base EndInit.
 * Rows load lazily: each getter calls Initialize, and the first effective call copies all six
 * columns with QueryInt before the base Initialize runs.
 */
using ETModel;
using System;

namespace ETHotfix
{
	[ConfigAttribute(-1073741568)]
	public class ZoneDanDailyTaskConfigCategory : ACategory<ZoneDanDailyTaskConfig>
	{
		/// <summary>
		/// Null until EndInit runs; afterwards refers to the category whose EndInit finished last.
		/// </summary>
		public static ZoneDanDailyTaskConfigCategory Instance;

		public override Type ConfigType => typeof(ZoneDanDailyTaskConfig);

        public override string ConfigFile => "ZoneDanDailyTaskConfig";

        public override void EndInit()
		{
			base.EndInit();
			ZoneDanDailyTaskConfigCategory.Instance = this;
		}
	}

	public class ZoneDanDailyTaskConfig : IConfig
	{
		public ZoneDanDailyTaskConfig()
		{
			m_HasBonus = true;
		} 
		
		/// <summary>
		/// Returns false without reading when m_Initialized is set.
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
		
		
		protected int m_TaskType;
		/// <summary>
		/// 任务类型 
		/// </summary>
		public int TaskType
		{
			get
			{
				Initialize();
				return m_TaskType;
			} 
			protected set
			{
				m_TaskType = value;
			}
		}
		
		
		protected int m_NeedValue;
		/// <summary>
		/// 完成任务需要的数值 
		/// </summary>
		public int NeedValue
		{
			get
			{
				Initialize();
				return m_NeedValue;
			} 
			protected set
			{
				m_NeedValue = value;
			}
		}
		
		
		protected int m_BonusId1;
		/// <summary>
		/// 任务1完成奖励物品的Id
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
		/// 任务1完成奖励物品的数量 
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
		/// 任务2完成奖励物品的Id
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
		/// 任务2完成奖励物品的数量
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
				/// <summary>
				/// NoInlining and NoOptimization keep the JIT from inlining or optimizing this
				/// loader.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// None of these properties overrides a base member, so every column is written
			// straight into its backing field.
			m_TaskType = this.QueryInt("TaskType");
			m_NeedValue = this.QueryInt("NeedValue");
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
		}

	}
}
