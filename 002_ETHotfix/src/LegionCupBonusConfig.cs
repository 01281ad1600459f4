/*
 * Defines the bonus table read from "Legion/LegionCupBonusConfig" as a specialization of the
 * shared rank-group bonus category, with rows built on RankBonusConfig. Each row overrides the
 * base Group, Max and Min properties with its own backing fields and adds five bonus id/count
 * pairs. As in the other tables, every getter triggers Initialize. The first such call fills all
 * thirteen columns at once before handing over to the base initialization.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(1073742080)]
	public class LegionCupBonusConfigCategory : RankGroupBonusConfigCategory
	{
		public static LegionCupBonusConfigCategory Instance;
		public override Type ConfigType
        {
			get { return typeof(LegionCupBonusConfig); }
		}
		public override string ConfigFile
        {
			get { return "Legion/LegionCupBonusConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	public class LegionCupBonusConfig: RankBonusConfig
	{
		protected int m_Group;
		/// <summary>
		/// Overrides the base property, so code holding a RankBonusConfig reference reads this
		/// row's m_Group and still triggers the lazy load.
		/// </summary>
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
		protected int m_BonusId4;
		public int BonusId4
		{
			get  { Initialize(); return m_BonusId4; }
			protected set { m_BonusId4 = value; }
		}
		protected int m_BonusNum4;
		public int BonusNum4
		{
			get  { Initialize(); return m_BonusNum4; }
			protected set { m_BonusNum4 = value; }
		}
		protected int m_BonusId5;
		public int BonusId5
		{
			get  { Initialize(); return m_BonusId5; }
			protected set { m_BonusId5 = value; }
		}
		protected int m_BonusNum5;
		public int BonusNum5
		{
			get  { Initialize(); return m_BonusNum5; }
			protected set { m_BonusNum5 = value; }
		}
		public LegionCupBonusConfig() { m_HasBonus = true; }
		/// <summary>
		/// Example: reading Max on a fresh row calls Initialize, finds m_Initialized unset, reads
		/// Group, Max, Min and the ten bonus columns, then returns the result of base.Initialize.
		/// Once m_Initialized is set, a second read of Max gets false back from here without any
		/// query.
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
			// Group, Max and Min are assigned through their setters, which write the backing
			// fields without calling Initialize, so this does not re-enter the loader.
			Group = QueryInt("Group");
			Max = QueryInt("Max");
			Min = QueryInt("Min");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
			m_BonusId4 = QueryInt("BonusId4");
			m_BonusNum4 = QueryInt("BonusNum4");
			m_BonusId5 = QueryInt("BonusId5");
			m_BonusNum5 = QueryInt("BonusNum5");
		}
	}
}
