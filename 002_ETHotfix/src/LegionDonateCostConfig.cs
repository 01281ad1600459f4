/*
 * Loads "Legion/LegionDonateCostConfig" rows that each give a MaxTimes limit, a CostItem, an int
 * array CostCount, an Exp value and two bonus id/count pairs. The row class also carries the
 * constants GoldDonate, DiamondDonate and VipDonate. All columns are read together by Initialize
 * the first time any getter runs, and the category publishes itself in Instance when EndInit
 * completes.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class LegionDonateCostConfigCategory : ETModel.ACategory<LegionDonateCostConfig>
	{
		public static LegionDonateCostConfigCategory Instance;
		public override Type ConfigType
        {
			get { return typeof(LegionDonateCostConfig); }
		}
		public override string ConfigFile
        {
			get { return "Legion/LegionDonateCostConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	public class LegionDonateCostConfig: ETModel.IConfig
	{
		/// <summary>
		/// Constants 1, 2 and 3 on the row type, separate from the loaded columns.
		/// </summary>
		public const int GoldDonate = 1;
		public const int DiamondDonate = 2;
		public const int VipDonate = 3;
		protected int m_MaxTimes;
		public int MaxTimes
		{
			get  { Initialize(); return m_MaxTimes; }
			protected set { m_MaxTimes = value; }
		}
		protected int m_CostItem;
		public int CostItem
		{
			get  { Initialize(); return m_CostItem; }
			protected set { m_CostItem = value; }
		}
		/// <summary>
		/// Array field: the CostCount getter returns this same array object, so changes a caller
		/// makes to its elements are seen by every later reader of the row.
		/// </summary>
		protected int[] m_CostCount;
		public int[] CostCount
		{
			get  { Initialize(); return m_CostCount; }
			protected set { m_CostCount = value; }
		}
		protected int m_Exp;
		public int Exp
		{
			get  { Initialize(); return m_Exp; }
			protected set { m_Exp = value; }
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
		public LegionDonateCostConfig() { m_HasBonus = true; }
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
			m_MaxTimes = QueryInt("MaxTimes");
			m_CostItem = QueryInt("CostItem");
			// CostCount is the only array column and is read with QueryIntArrayS instead of
			// QueryInt.
			m_CostCount = QueryIntArrayS("CostCount");
			m_Exp = QueryInt("Exp");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
		}
	}
}
