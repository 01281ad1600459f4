/*
 * Defines the stack table read from Theme/MidAutumnStackConfig, holding a number No and three
 * bonus id/count pairs per row. The category exposes itself as Instance after EndInit, and each
 * row loads its columns on first property read through Initialize.
 */
using System;
using ETModel;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
	[Config(CollectType.None)]
	public class MidAutumnStackConfigCategory : ThemeConfigCategory
	{
		/// <summary>
		/// Null until EndInit completes for this category.
		/// </summary>
		public static MidAutumnStackConfigCategory Instance;

		public override Type ConfigType => typeof(MidAutumnStackConfig);

		public override string ConfigFile => @"Theme/MidAutumnStackConfig";

		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}

	public class MidAutumnStackConfig: ETModel.ThemeConfig
	{
		protected int m_No;
		protected int m_BonusId1;
		protected int m_BonusNum1;
		protected int m_BonusId2;
		protected int m_BonusNum2;
		protected int m_BonusId3;
		protected int m_BonusNum3;
		
		/// <summary>
		/// Only No overrides a base member; the bonus properties exist only on this type.
		/// </summary>
		public override int No { get { Initialize(); return m_No; } protected set { m_No = value; } }
		public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
		public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
		public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set { m_BonusId3 = value; } }
		public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set { m_BonusNum3 = value; } }
		
		/// <summary>
		/// Only the inherited flag is set here; no columns are read yet.
		/// </summary>
		public MidAutumnStackConfig() { m_HasBonus = true; }

		public override bool Initialize()
		{
			// Returns false immediately for a row already initialized.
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
			// No goes through its setter and the bonus columns go straight into fields, and
			// neither path triggers Initialize again.
			this.No = this.QueryInt("No");
			m_BonusId1 = this.QueryInt("BonusId1");
			m_BonusNum1 = this.QueryInt("BonusNum1");
			m_BonusId2 = this.QueryInt("BonusId2");
			m_BonusNum2 = this.QueryInt("BonusNum2");
			m_BonusId3 = this.QueryInt("BonusId3");
			m_BonusNum3 = this.QueryInt("BonusNum3");
		}
			
		
	}
}
