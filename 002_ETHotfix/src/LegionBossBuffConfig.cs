/*
 * Holds one row of a boss buff table: a Fix64 buff value and an array of race values. Both are
 * read on the first getter call through Initialize, which then defers to base.Initialize.
 */
using ETModel;

namespace ETHotfix
{
    public class LegionBossBuffConfig : IConfig
    {
        protected Fix64 m_BuffValue;

        protected int[] m_RaceArray;

		public Fix64 BuffValue {
			get {
				Initialize();
				return m_BuffValue;
			}
			protected set {
				m_BuffValue = value;
			}
		}

		public int[] RaceArray {
			get {
				Initialize();
				return m_RaceArray;
			}
			protected set {
				m_RaceArray = value;
			}
		}

	    public LegionBossBuffConfig()
	    {
			// m_HasBonus is set to false for this record type.
			this.m_HasBonus = false;
	    }
		public override bool Initialize()
		{
			if (m_Initialized)
			{
				return false;
			}
			this.InitializeGeneratedFields();
			return base.Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// BuffValue is read as a Fix64 and RaceArray as an int array through QueryIntArrayS.
			this.m_BuffValue = QueryFix64("BuffValue");
			this.m_RaceArray = QueryIntArrayS("RaceArray");
        }
	}
}
