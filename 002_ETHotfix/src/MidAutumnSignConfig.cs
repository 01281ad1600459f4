/*
 * Defines the sign table read from Theme/MidAutumnSignConfig. The category publishes itself as
 * Instance once EndInit finishes, and each row holds No, Cond, Desc and three bonus id/count
 * pairs. Every getter calls Initialize first, so a row's columns are pulled from the Query helpers
 * on first access rather than at construction.
 */
using System;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(CollectType.None)]
	public class MidAutumnSignConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Only set after base.EndInit; null before that.
		/// </summary>
		public static MidAutumnSignConfigCategory Instance;

		public override Type ConfigType => typeof(MidAutumnSignConfig);

		public override string ConfigFile => @"Theme/MidAutumnSignConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class MidAutumnSignConfig: ETModel.ThemeConfig
	{
		protected int m_No;
		protected int m_Cond;
		protected string m_Desc;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		
		/// <summary>
		/// No, Cond and Desc override base members, so code holding a ThemeConfig reference reads
		/// these lazily loaded values.
		/// </summary>
		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		public override int Cond { get { Initialize(); return m_Cond; } protected set { m_Cond = value; } }
		public override string Desc { get { Initialize(); return m_Desc; } protected set { m_Desc = value; } }
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
		public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
		
		public MidAutumnSignConfig() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Already-initialized rows skip the loader and return false.
			if (m_Initialized)
			{
				return false;
			}
			
			// The column copy runs first, then the result of base.Initialize is returned.
			InitializeGeneratedFields();
			return base.Initialize();
		}

		/// <summary>
		/// The JIT is told neither to inline nor to optimize this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			this.No = this.QueryInt("No");
			this.Cond = this.QueryInt("Cond");
			this.Desc = this.QueryString("Desc");
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
		}
			
		
	}
}
