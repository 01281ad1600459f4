/*
 * Lazily loads one trial lineup record made of five integers: StoreyArr, Summoner, Mage, Archer
 * and Guardian. Any getter calls Initialize, which reads all five columns once and then runs the
 * base Initialize.
 */
#pragma warning disable ID0001
namespace ETHotfix
{
    public class TrialLineupConfig: ETModel.IConfig
    {
		public TrialLineupConfig()
		{
		    // Sets the inherited m_HasBonus flag to false.
		    m_HasBonus = false;
		}
		
        protected int m_StoreyArr;
        protected int m_Summoner;
        protected int m_Mage;
        protected int m_Archer;
        protected int m_Guardian;
        /// <summary>
        /// StoreyArr holds a single int, read with QueryInt like the other four fields.
        /// </summary>
        public int StoreyArr { get { Initialize(); return m_StoreyArr; } protected set => m_StoreyArr = value; }
        public int Summoner { get { Initialize(); return m_Summoner; } protected set => m_Summoner = value; }
        public int Mage { get { Initialize(); return m_Mage; } protected set => m_Mage = value; }
        public int Archer { get { Initialize(); return m_Archer; } protected set => m_Archer = value; }
        public int Guardian { get { Initialize(); return m_Guardian; } protected set => m_Guardian = value; }
	
        /// <summary>
        /// After the first load it returns false without querying anything again.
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
    	
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining|System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Fields are written directly, and each key must match its column name.
			m_StoreyArr = QueryInt("StoreyArr");
			m_Summoner = QueryInt("Summoner");
			m_Mage = QueryInt("Mage");
			m_Archer = QueryInt("Archer");
			m_Guardian = QueryInt("Guardian");
        }
    }
}
