/*
 * Loads "Legion/LegionLevelConfig" rows with four int columns, Exp, MemberNum, ViceLeader and
 * Active, filled in one pass by the first getter that runs; the category is published in Instance
 * after base.EndInit.
 */
using System;

namespace ETHotfix
{
	[ETModel.Config(-1073741568)]
	public class LegionLevelConfigCategory : ETModel.ACategory<LegionLevelConfig>
	{
		/// <summary>
		/// Null until EndInit has run.
		/// </summary>
		public static LegionLevelConfigCategory Instance;
		public override Type ConfigType
        {
			get { return typeof(LegionLevelConfig); }
		}
		public override string ConfigFile
        {
			get { return "Legion/LegionLevelConfig"; }
		}
		public override void EndInit()
		{
			base.EndInit();
			Instance = this;
		}
	}
	public class LegionLevelConfig: ETModel.IConfig
	{
		protected int m_Exp;
		public int Exp
		{
			get  { Initialize(); return m_Exp; }
			protected set { m_Exp = value; }
		}
		protected int m_MemberNum;
		public int MemberNum
		{
			get  { Initialize(); return m_MemberNum; }
			protected set { m_MemberNum = value; }
		}
		protected int m_ViceLeader;
		public int ViceLeader
		{
			get  { Initialize(); return m_ViceLeader; }
			protected set { m_ViceLeader = value; }
		}
		protected int m_Active;
		public int Active
		{
			get  { Initialize(); return m_Active; }
			protected set { m_Active = value; }
		}
		/// <summary>
		/// m_HasBonus is false: the row has no bonus columns.
		/// </summary>
		public LegionLevelConfig() { m_HasBonus = false; }
		public override bool Initialize()
        {
            // Once m_Initialized is set, repeated calls return false here without running the four
            // QueryInt lookups again.
            if (m_Initialized)
                return false;
            
			InitializeGeneratedFields();
			
			return base.Initialize();
        }
		/// <summary>
		/// The JIT is told neither to inline nor to optimize this loader.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Exp = QueryInt("Exp");
			m_MemberNum = QueryInt("MemberNum");
			m_ViceLeader = QueryInt("ViceLeader");
			m_Active = QueryInt("Active");
		}
	}
}
