/*
 * Pairs a category that loads the ThemeTrainTaskConfig_16 table with the row type it builds. The
 * category names the row type and the resource path "Theme/ThemeTrainTaskConfig_16", and when its
 * EndInit runs it publishes itself through the static Instance. Each row fills its Group, TaskId,
 * Cond, TaskArg and three bonus id/count pairs from its columns on the first getter call, not at
 * construction.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(ETModel.ConfigType.Bundle)]
	public class ThemeTrainTaskConfig_16Category : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Null until EndInit has run. If more than one category object finishes EndInit, the last
		/// one is the one left here.
		/// </summary>
		public static ThemeTrainTaskConfig_16Category Instance;
		
		public override Type ConfigType { get { return typeof(ThemeTrainTaskConfig_16); } }
		public override string ConfigFile { get {return "Theme/ThemeTrainTaskConfig_16" ;} }
		
		public override void EndInit()
		{
			// The base EndInit runs first, so Instance is set only after it returns. If it throws,
			// Instance keeps its previous value.
			base.EndInit();
			Instance = this;
		}
	}
	
	// Auto generated.
	public class ThemeTrainTaskConfig_16: ThemeTaskConfig 
	{
		public ThemeTrainTaskConfig_16()
		{
			this.m_HasBonus = true;
		}
		/// <summary>
		/// Every getter calls this, so it has to stay cheap after the first load. It returns false
		/// and does nothing once m_Initialized is set, a flag that is only read in this class.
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
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			Group = this.QueryInt("Group");
			TaskId = this.QueryInt("TaskId");
			Cond = this.QueryInt("Cond");
			TaskArg = this.QueryInt("TaskArg");
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
		}

		protected int  m_Group;
		public override int  Group { get { Initialize(); return this.m_Group; } protected set { this.m_Group = value;} }
		protected int  m_TaskId;
		public override int  TaskId { get { Initialize(); return this.m_TaskId; } protected set { this.m_TaskId = value;} }
		protected int  m_Cond;
		public override int  Cond { get { Initialize(); return this.m_Cond; } protected set { this.m_Cond = value;} }
		protected int  m_TaskArg;
		public override int  TaskArg { get { Initialize(); return this.m_TaskArg; } protected set { this.m_TaskArg = value;} }
		protected int  m_BonusId1;
		public  int  BonusId1 { get { Initialize(); return this.m_BonusId1; } protected set { this.m_BonusId1 = value;} }
		protected int  m_BonusNum1;
		public  int  BonusNum1 { get { Initialize(); return this.m_BonusNum1; } protected set { this.m_BonusNum1 = value;} }
		protected int  m_BonusId2;
		public  int  BonusId2 { get { Initialize(); return this.m_BonusId2; } protected set { this.m_BonusId2 = value;} }
		protected int  m_BonusNum2;
		public  int  BonusNum2 { get { Initialize(); return this.m_BonusNum2; } protected set { this.m_BonusNum2 = value;} }
		protected int  m_BonusId3;
		public  int  BonusId3 { get { Initialize(); return this.m_BonusId3; } protected set { this.m_BonusId3 = value;} }
		protected int  m_BonusNum3;
		public  int  BonusNum3 { get { Initialize(); return this.m_BonusNum3; } protected set { this.m_BonusNum3 = value;} }
		
	}
	
}
