/*
 * Loads "Legion/LegionBossRankConfig" rows that each carry an Upper and a Lower int, filled
 * together by the first call to either getter; the category exposes itself through Instance after
 * EndInit.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class LegionBossRankConfigCategory : ETModel.ACategory<LegionBossRankConfig>
	{
		public static LegionBossRankConfigCategory Instance;
		public override Type ConfigType
        {
			get { return typeof(LegionBossRankConfig); }
		}
		public override string ConfigFile
        {
			get { return "Legion/LegionBossRankConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	public class LegionBossRankConfig: ETModel.IConfig
	{
		protected int m_Upper;
		public int Upper
		{
			get  { Initialize(); return m_Upper; }
			protected set { m_Upper = value; }
		}
		protected int m_Lower;
		public int Lower
		{
			get  { Initialize(); return m_Lower; }
			protected set { m_Lower = value; }
		}
		/// <summary>
		/// m_HasBonus is false here; the row has no bonus columns.
		/// </summary>
		public LegionBossRankConfig() { m_HasBonus = false; }
		public override bool Initialize()
        {
            // Once m_Initialized is set, the method returns false and leaves Upper and Lower
            // untouched.
            if (m_Initialized)
                return false;
            
			InitializeGeneratedFields();
			
			return base.Initialize();
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Upper = QueryInt("Upper");
			m_Lower = QueryInt("Lower");
		}
	}
}
