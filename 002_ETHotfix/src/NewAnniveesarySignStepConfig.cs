/*
 * Defines the step table read from Theme/NewAnniveesarySignStepConfig, with the same columns as
 * the NewAnniveesarySign table: Group, No, Cond, Desc and one bonus id/count pair. The category
 * exposes itself through Instance after EndInit, and rows load their columns on first property
 * access through Initialize.
 */
using System;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(CollectType.None)]
	public class NewAnniveesarySignStepConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Null until EndInit has finished here.
		/// </summary>
		public static NewAnniveesarySignStepConfigCategory Instance;

		public override Type ConfigType => typeof(NewAnniveesarySignStepConfig);

		public override string ConfigFile => @"Theme/NewAnniveesarySignStepConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class NewAnniveesarySignStepConfig: ETModel.ThemeConfig
	{
		protected int m_Group;
		protected int m_No;
		protected int m_Cond;
		protected string m_Desc;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		
		/// <summary>
		/// These four override ThemeConfig members, so base-typed code reads the loaded values.
		/// </summary>
		public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public override string Desc { get { Initialize(); return m_Desc; } protected set { m_Desc = value; } }
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		
		public NewAnniveesarySignStepConfig() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Returns false and skips reloading once the row is initialized.
			if (m_Initialized)
			{
				return false;
			}
			
			// Columns are copied first, and the result of base.Initialize is then returned.
			InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The setters only assign, so filling fields through them does not re-enter
			// Initialize.
			this.Group = this.QueryInt("Group");
			this.No = this.QueryInt("No");
			this.Cond = this.QueryInt("Cond");
			this.Desc = this.QueryString("Desc");
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
		}
			
		
	}
}
