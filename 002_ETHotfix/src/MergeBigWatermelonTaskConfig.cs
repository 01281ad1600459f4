/*
 * Holds the task table loaded from Theme/MergeBigWatermelonTaskConfig. The category names the row
 * type and file, and publishes itself through a static Instance once EndInit has run. Each row
 * reads its columns lazily: the first property getter calls Initialize, which fills every backing
 * field through QueryInt and then calls the base Initialize.
 */
using System;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(CollectType.None)]
	public class MergeBigWatermelonTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Stays null until EndInit runs on a loaded category, so readers must not touch it
		/// earlier.
		/// </summary>
		public static MergeBigWatermelonTaskConfigCategory Instance;

		public override Type ConfigType => typeof(MergeBigWatermelonTaskConfig);

		public override string ConfigFile => @"Theme/MergeBigWatermelonTaskConfig";

		public override void EndInit()
		{
			base.EndInit();
			// Assigned after base.EndInit returns, so if the base step throws, the previous
			// Instance is kept.
			Instance = this;
		}
	}

	public class MergeBigWatermelonTaskConfig: ETModel.ThemeTaskConfig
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
		
		public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
		public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
		public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
		
		public MergeBigWatermelonTaskConfig() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Returns false without re-reading columns when the row is already marked initialized.
			if (m_Initialized)
			{
				return false;
			}
			
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Group, TaskId and Cond go through their override setters, and the bonus pairs go
			// straight into fields. The setters don't call Initialize, so neither path re-enters
			// it.
			this.Group = this.QueryInt("Group");
			this.TaskId = this.QueryInt("TaskId");
			this.Cond = this.QueryInt("Cond");
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
		}
			
		
	}
}
