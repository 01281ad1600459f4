/*
 * Defines the task table read from Theme/MidAutumnStackTaskConfig. The category, a
 * ThemeTaskConfigCategory, names the row type and file and exposes itself through a static
 * Instance after EndInit. Each row has Group, TaskId, TaskArg, Cond and three bonus id/count
 * pairs, loaded on first property read: the getter calls Initialize, which copies the columns
 * through QueryInt and then calls the base Initialize.
 */
using System;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(CollectType.None)]
	public class MidAutumnStackTaskConfigCategory : ThemeTaskConfigCategory
	{
		/// <summary>
		/// Null until EndInit has run on this category.
		/// </summary>
		public static MidAutumnStackTaskConfigCategory Instance;

		public override Type ConfigType => typeof(MidAutumnStackTaskConfig);

		public override string ConfigFile => @"Theme/MidAutumnStackTaskConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class MidAutumnStackTaskConfig: ETModel.ThemeTaskConfig
	{
		protected int m_Group;
		protected int m_TaskId;
		protected int m_TaskArg;
		protected int m_Cond;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		
		/// <summary>
		/// Group, TaskId, TaskArg and Cond override ThemeTaskConfig members, so code using the base
		/// type sees these loaded values.
		/// </summary>
		public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
		public override int TaskId { get { Initialize(); return m_TaskId; } protected set { m_TaskId = value; } }
		public override int TaskArg { get { Initialize(); return m_TaskArg; } protected set { m_TaskArg = value; } }
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
		public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
		
		/// <summary>
		/// No column is read at construction.
		/// </summary>
		public MidAutumnStackTaskConfig() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// A row already marked initialized returns false and is not reloaded.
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
			// The four overridden values use their setters, which only assign, so Initialize is
			// not re-entered; the bonus pairs go straight to their fields.
			this.Group = this.QueryInt("Group");
			this.TaskId = this.QueryInt("TaskId");
			this.TaskArg = this.QueryInt("TaskArg");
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
