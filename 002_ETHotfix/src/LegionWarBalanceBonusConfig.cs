/*
 * Loads "Legion/LegionWarBalanceBonusConfig" as another rank-group bonus table: the category
 * extends RankGroupBonusConfigCategory and each row extends RankBonusConfig. Rows override Group,
 * Max and Min with local backing fields and add three bonus id/count pairs. Reading any of these
 * properties, even through a base-class reference, first runs Initialize. Initialize fills all
 * nine columns once and then calls the base initialization.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(1073742080)]
	public class LegionWarBalanceBonusConfigCategory : RankGroupBonusConfigCategory
	{
		/// <summary>
		/// Null until EndInit completes; the last category object to finish EndInit is the one
		/// stored.
		/// </summary>
		public static LegionWarBalanceBonusConfigCategory Instance;
		public override Type ConfigType
        {
			get { return typeof(LegionWarBalanceBonusConfig); }
		}
		public override string ConfigFile
        {
			get { return "Legion/LegionWarBalanceBonusConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	public class LegionWarBalanceBonusConfig: RankBonusConfig
	{
		protected int m_Group;
		public override int Group
		{
			get  { Initialize(); return m_Group; }
			protected set { m_Group = value; }
		}
		protected int m_Max;
		public override int Max
		{
			get  { Initialize(); return m_Max; }
			protected set { m_Max = value; }
		}
		protected int m_Min;
		public override int Min
		{
			get  { Initialize(); return m_Min; }
			protected set { m_Min = value; }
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
		public LegionWarBalanceBonusConfig() { m_HasBonus = true; }
		/// <summary>
		/// Example: reading Min first on a new row loads Group, Max, Min and the six bonus columns,
		/// then returns base.Initialize. With m_Initialized set, a later read of Group gets false
		/// back from here at once.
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
			// These three assignments use the property setters, which do not call Initialize.
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
