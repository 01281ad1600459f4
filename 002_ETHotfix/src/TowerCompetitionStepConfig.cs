/*
 * Lazily loads one tower-competition step record. It overrides the Group, Max and Min members of
 * RankBonusConfig and adds three bonus id/count pairs. Any getter calls Initialize, which fills
 * all fields once by column name and then runs the base Initialize.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
    public class TowerCompetitionStepConfig: RankBonusConfig
    {
		public TowerCompetitionStepConfig()
		{
		    // Sets the inherited m_HasBonus flag to true for this type.
		    m_HasBonus = true;
		}
		
        protected int m_Group;
        protected int m_Max;
        protected int m_Min;
        protected int m_BonusId1;
        protected int m_BonusNum1;
        protected int m_BonusId2;
        protected int m_BonusNum2;
        protected int m_BonusId3;
        protected int m_BonusNum3;
        /// <summary>
        /// Group, Max and Min each call Initialize before they return their field.
        /// </summary>
        public override int Group { get { Initialize(); return m_Group; } protected set => m_Group = value; }
        public override int Max { get { Initialize(); return m_Max; } protected set => m_Max = value; }
        public override int Min { get { Initialize(); return m_Min; } protected set => m_Min = value; }
        /// <summary>
        /// Three bonus slots, each an id with a count.
        /// </summary>
        public int BonusId1 { get { Initialize(); return m_BonusId1; } protected set => m_BonusId1 = value; }
        public int BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set => m_BonusNum1 = value; }
        public int BonusId2 { get { Initialize(); return m_BonusId2; } protected set => m_BonusId2 = value; }
        public int BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set => m_BonusNum2 = value; }
        public int BonusId3 { get { Initialize(); return m_BonusId3; } protected set => m_BonusId3 = value; }
        public int BonusNum3 { get { Initialize(); return m_BonusNum3; } protected set => m_BonusNum3 = value; }
	
        /// <summary>
        /// Returns false at once after the first load; otherwise it queries the columns and returns
        /// the base result.
        /// </summary>
        public override bool Initialize()
        {
            if (m_Initialized)
            {
                return false;
            }
			InitializeGeneratedFields();
            return base.Initialize();
        }
    	
        /// <summary>
        /// This loader is kept from being inlined or optimized by the JIT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Setters are safe to call here because they never call Initialize. Getters are not,
			// because they would re-enter it.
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
