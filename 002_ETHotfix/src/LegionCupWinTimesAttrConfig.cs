/*
 * Loads "Legion/LegionCupWinTimesAttrConfig" rows with a single Attr column of type Fix64, parsed
 * lazily on the first read of Attr; the category is reachable through Instance after EndInit.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class LegionCupWinTimesAttrConfigCategory : ETModel.ACategory<LegionCupWinTimesAttrConfig>
	{
		public static LegionCupWinTimesAttrConfigCategory Instance;
		public override Type ConfigType
        {
			get { return typeof(LegionCupWinTimesAttrConfig); }
		}
		public override string ConfigFile
        {
			get { return "Legion/LegionCupWinTimesAttrConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	public class LegionCupWinTimesAttrConfig: ETModel.IConfig
	{
		protected Fix64 m_Attr;
		public Fix64 Attr
		{
			get  { Initialize(); return m_Attr; }
			protected set { m_Attr = value; }
		}
		/// <summary>
		/// No bonus columns, so m_HasBonus is false.
		/// </summary>
		public LegionCupWinTimesAttrConfig() { m_HasBonus = false; }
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
			// Attr is read with QueryFix64 rather than an int query, so the column keeps its Fix64
			// form.
			m_Attr = QueryFix64("Attr");
		}
	}
}
