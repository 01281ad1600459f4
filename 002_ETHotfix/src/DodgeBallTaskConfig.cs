/*
 * Defines the dodge-ball task table as a specialization of the theme task config. The category
 * loads Theme/DodgeBallTaskConfig and publishes itself as Instance after base.EndInit. Each row
 * overrides Group, TaskId and Cond and adds three bonus id/count column pairs. The first getter
 * call loads all nine columns at once.
 */
using System;
using System.Runtime.CompilerServices;
using ETModel;
namespace ETHotfix
{
	[ConfigAttribute((int)ConfigAttributeEnum.NoBonus)]
	public class DodgeBallTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <inheritdoc cref="Instance"/>
		public static DodgeBallTaskConfigCategory Instance;
		/// <inheritdoc cref="ETModel.ACategory.ConfigType"/>
		public override Type ConfigType => typeof(DodgeBallTaskConfig);
		/// <inheritdoc cref="ETModel.ACategory.ConfigFile"/>
		public override string ConfigFile => "Theme/DodgeBallTaskConfig";
		/// <inheritdoc cref="ETModel.ACategory.EndInit"/>
		public override void EndInit()
		{
			base.EndInit();
			// Assigned after the base setup completes, so Instance is null before then.
			Instance = this;
		}
	}
    public  class DodgeBallTaskConfig: ThemeTaskConfig
	{
		protected int m_Group;
		protected int m_TaskId;
		protected int m_Cond;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		public override  int Group
		{
			// Because this is an override, a read through a ThemeTaskConfig reference also
			// triggers the lazy load here.
			get{Initialize();return m_Group;}
			protected set{m_Group = value;}
		}
		public override  int TaskId
		{
			get{Initialize();return m_TaskId;}
			protected set{m_TaskId = value;}
		}
		public override  int Cond
		{
			get{Initialize();return m_Cond;}
			protected set{m_Cond = value;}
		}
		public  int BonusId1
		{
			get{Initialize();return m_BonusId1;}
			protected set{m_BonusId1 = value;}
		}
		public  int BonusNum1
		{
			get{Initialize();return m_BonusNum1;}
			protected set{m_BonusNum1 = value;}
		}
		public  int BonusId2
		{
			get{Initialize();return m_BonusId2;}
			protected set{m_BonusId2 = value;}
		}
		public  int BonusNum2
		{
			get{Initialize();return m_BonusNum2;}
			protected set{m_BonusNum2 = value;}
		}
		public  int BonusId3
		{
			get{Initialize();return m_BonusId3;}
			protected set{m_BonusId3 = value;}
		}
		public  int BonusNum3
		{
			get{Initialize();return m_BonusNum3;}
			protected set{m_BonusNum3 = value;}
		}
		public DodgeBallTaskConfig() : base()
		{
            // Rows of this table declare bonus data.
            m_HasBonus = true;
		}
		/// <summary>
		/// 初始化数据
		/// <see cref="IConfig.Initialize"/>
		/// </summary>
		public  override  bool Initialize()
		{
			// A repeat call returns false and nothing is reread.
			if (m_Initialized)
			{
				return false;
			}
			InitializeGeneratedFields();
            return base.Initialize();
		}
		[MethodImplAttribute(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
		private void InitializeGeneratedFields()
		{
			// The overridden properties are assigned through protected setters, which avoid
			// calling Initialize from inside the load.
			Group = QueryInt("Group");
			TaskId = QueryInt("TaskId");
			Cond = QueryInt("Cond");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
