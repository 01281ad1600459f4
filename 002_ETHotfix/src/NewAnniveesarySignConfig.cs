/*
 * Defines the sign table read from Theme/NewAnniveesarySignConfig. A ThemeConfigCategory exposes
 * itself as Instance once EndInit runs, and each row holds Group, No, Cond, Desc and a single
 * bonus id/count pair. Getters call Initialize first, so columns are copied in on first access.
 */
using System;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(CollectType.None)]
	public class NewAnniveesarySignConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Null until this category's EndInit completes.
		/// </summary>
		public static NewAnniveesarySignConfigCategory Instance;

		public override Type ConfigType => typeof(NewAnniveesarySignConfig);

		public override string ConfigFile => @"Theme/NewAnniveesarySignConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class NewAnniveesarySignConfig: ETModel.ThemeConfig
	{
		protected int m_Group;
		protected int m_No;
		protected int m_Cond;
		protected string m_Desc;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		
		/// <summary>
		/// Group, No, Cond and Desc override ThemeConfig members, so base-typed readers get these
		/// values.
		/// </summary>
		public override int Group { get { Initialize(); return m_Group; } protected set { m_Group = value; } }
		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public override string Desc { get { Initialize(); return m_Desc; } protected set { m_Desc = value; } }
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		
		/// <summary>
		/// No columns are read when the row is constructed.
		/// </summary>
		public NewAnniveesarySignConfig() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Already-initialized rows return false without reloading.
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
			this.Group = this.QueryInt("Group");
			this.No = this.QueryInt("No");
			this.Cond = this.QueryInt("Cond");
			this.Desc = this.QueryString("Desc");
			// This table has only one bonus pair.
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
		}
			
		
	}
}
