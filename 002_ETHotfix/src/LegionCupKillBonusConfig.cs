/*
 * Loads "Legion/LegionCupKillBonusConfig" rows that each hold three bonus id/count pairs, read on
 * the first getter call; the category publishes itself in the static Instance at the end of
 * EndInit.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class LegionCupKillBonusConfigCategory : ETModel.ACategory<LegionCupKillBonusConfig>
	{
		public static LegionCupKillBonusConfigCategory Instance;
		public override Type ConfigType
        {
			get { return typeof(LegionCupKillBonusConfig); }
		}
		public override string ConfigFile
        {
			get { return "Legion/LegionCupKillBonusConfig"; }
		}
		public override void EndInit()
		{
			// base.EndInit runs first; Instance is set only after it returns, so code reading
			// Instance during that base call still sees the earlier value.
			base.EndInit();
			Instance = this;
		}
	}
	public class LegionCupKillBonusConfig: ETModel.IConfig
	{
		public const int First = 3;
		protected int m_BonusId1;
		public int BonusId1
		{
			get  { Initialize(); return m_BonusId1; }
			protected set { m_BonusId1 = value; }
		}
		protected int m_BonusNum1;
		public int BonusNum1
		{
			get  { Initialize(); return m_BonusNum1; }
			protected set { m_BonusNum1 = value; }
		}
		protected int m_BonusId2;
		public int BonusId2
		{
			get  { Initialize(); return m_BonusId2; }
			protected set { m_BonusId2 = value; }
		}
		protected int m_BonusNum2;
		public int BonusNum2
		{
			get  { Initialize(); return m_BonusNum2; }
			protected set { m_BonusNum2 = value; }
		}
		protected int m_BonusId3;
		public int BonusId3
		{
			get  { Initialize(); return m_BonusId3; }
			protected set { m_BonusId3 = value; }
		}
		protected int m_BonusNum3;
		public int BonusNum3
		{
			get  { Initialize(); return m_BonusNum3; }
			protected set { m_BonusNum3 = value; }
		}
		/// <summary>
		/// Sets m_HasBonus to true in the constructor, before any column is read.
		/// </summary>
		public LegionCupKillBonusConfig() { m_HasBonus = true; }
		/// <summary>
		/// Returns false on each call made while m_Initialized is set; otherwise it loads BonusId1
		/// through BonusNum3 and returns the base result.
		/// </summary>
		public override bool Initialize()
        {
            if (m_Initialized)
                return false;
            
			InitializeGeneratedFields();
			
			return base.Initialize();
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
