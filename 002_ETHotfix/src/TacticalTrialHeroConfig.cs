/*
 * Holds one tactical trial hero row: UnitID, Level, HolyLevel, an Other value of type DData and a
 * SelfRules array of DData. Getters call Initialize. Its first effective call reads the ints with
 * QueryInt and the DData values with QueryDataS and QueryDataArrayS, then returns the base
 * Initialize result.
 */
using ETModel;

namespace ETHotfix
{
	public class TacticalTrialHeroConfig : ETModel.IConfig
	{
		protected int m_UnitID;
		protected int m_Level;
		protected int m_HolyLevel;
		protected ETModel.DData m_Other;
		protected ETModel.DData[] m_SelfRules;
		public int UnitID
		{
			get { Initialize(); return m_UnitID; }
			protected set { m_UnitID = value; }
		}
		public int Level
		{
			get { Initialize(); return m_Level; }
			protected set { m_Level = value; }
		}
		public int HolyLevel
		{
			get { Initialize(); return m_HolyLevel; }
			protected set { m_HolyLevel = value; }
		}
		public ETModel.DData Other
		{
			get { Initialize(); return m_Other; }
			protected set { m_Other = value; }
		}
		public ETModel.DData[] SelfRules
		{
			get { Initialize(); return m_SelfRules; }
			protected set { m_SelfRules = value; }
		}

		/// <summary>
		/// This row type has no bonus data.
		/// </summary>
		public TacticalTrialHeroConfig() { m_HasBonus = false; }

		public override bool Initialize()
		{
			if (m_Initialized)
				return false;

			InitializeGeneratedFields();
			return base.Initialize();
		}

		#region Initialize

		/// <summary>
		/// The JIT may neither inline nor optimize this method. It writes fields only, since a
		/// getter would call Initialize again.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_UnitID = this.QueryInt("UnitID");
			m_Level = this.QueryInt("Level");
			m_HolyLevel = this.QueryInt("HolyLevel");
			m_Other = this.QueryDataS("Other");
			m_SelfRules = this.QueryDataArrayS("SelfRules");
		}

		#endregion
	}
}
