/*
 * Loads "Legion/LegionWarLegionAchieveConfig" rows that each pair a Times count with three bonus
 * id/count pairs. The category names the row type and file and sets the static Instance once
 * base.EndInit has run. Each row loads all seven int columns together on the first getter call and
 * skips the queries on later calls.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class LegionWarLegionAchieveConfigCategory : ETModel.ACategory<LegionWarLegionAchieveConfig>
	{
		public static LegionWarLegionAchieveConfigCategory Instance;
		public override Type ConfigType
        {
			get { return typeof(LegionWarLegionAchieveConfig); }
		}
		public override string ConfigFile
        {
			get { return "Legion/LegionWarLegionAchieveConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			// Assigned after the base call, so Instance is never seen set before base.EndInit
			// returns.
			Instance = this;
		}
	}
	public class LegionWarLegionAchieveConfig: ETModel.IConfig
	{
		protected int m_Times;
		public int Times
		{
			get  { Initialize(); return m_Times; }
			protected set { m_Times = value; }
		}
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
		/// Sets m_HasBonus to true before any column has been read.
		/// </summary>
		public LegionWarLegionAchieveConfig() { m_HasBonus = true; }
		public override bool Initialize()
        {
            // Returns false without querying once m_Initialized is set; otherwise the seven
            // QueryInt calls run and the base result is returned.
            if (m_Initialized)
                return false;
            
			InitializeGeneratedFields();
			
			return base.Initialize();
        }
		/// <summary>
		/// Marked so the JIT neither inlines nor optimizes this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Times = QueryInt("Times");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
