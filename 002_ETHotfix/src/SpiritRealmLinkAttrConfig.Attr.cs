/*
 * Holds one row of link attributes, identified by UnitForce and Quality. StarBuff1 is read as a
 * string array and StarValue1 as a Fix64 array. Each getter loads all columns on first use.
 */
using ETModel;

namespace ETHotfix
{
	public class SpiritRealmLinkAttrConfig: IConfig
	{
		//转职
		protected UnitForce m_UnitForce;

		public UnitForce UnitForce
		{
			get
			{
				Initialize();
				return m_UnitForce;
			}
			protected set
			{
				m_UnitForce = value;
			}
		}

		//品质
		protected int m_Quality;

		public int Quality
		{
			get
			{
				Initialize();
				return m_Quality;
			}
			protected set
			{
				m_Quality = value;
			}
		}

		protected global::System.String[] m_StarBuff1;

		public global::System.String[] StarBuff1
		{
			get
			{
				Initialize();
				return m_StarBuff1;
			}
			protected set
			{
				m_StarBuff1 = value;
			}
		}

		/// <summary>
		/// Read with QueryFix64ArrayS, so the values are Fix64 rather than float.
		/// </summary>
		protected global::Fix64[] m_StarValue1;

		public global::Fix64[] StarValue1
		{
			get
			{
				Initialize();
				return m_StarValue1;
			}
			protected set
			{
				m_StarValue1 = value;
			}
		}

		/// <summary>
		/// Setting m_HasBonus to false marks these rows as having no bonus columns.
		/// </summary>
		public SpiritRealmLinkAttrConfig ()
		{
			 m_HasBonus = false;
		}

		/// <summary>
		/// Loads the four columns on the first call and returns false on later calls.
		/// </summary>
		public override bool Initialize ()
		{
			if (m_Initialized) return false;
			InitializeGeneratedFields ();
			return base.Initialize ();
		}

		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields ()
		{
			m_UnitForce = QueryEnum<UnitForce> ("UnitForce");
			m_Quality = QueryInt ("Quality");
			m_StarBuff1 = QueryStringArrayS ("StarBuff1");
			m_StarValue1 = QueryFix64ArrayS ("StarValue1");
		}
	}
}
