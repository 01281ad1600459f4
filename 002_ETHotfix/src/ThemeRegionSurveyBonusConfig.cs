/*
 * Holds one bonus rule row: a target type and quality, star and tier bounds given as separate min
 * and max values, and a bonus percentage. Fields are empty until a getter first calls Initialize,
 * which loads all seven integers in one pass through QueryInt.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class ThemeRegionSurveyBonusConfig: IConfig
	{
		protected int m_TargetType;
		public int TargetType
		{
			get
			{
				Initialize();
				return m_TargetType;
			}
			protected set
			{
				m_TargetType = value;
			}			
		}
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
		protected int m_StarMin;
		public int StarMin
		{
			get
			{
				Initialize();
				return m_StarMin;
			}
			protected set
			{
				m_StarMin = value;
			}			
		}
		protected int m_StarMax;
		public int StarMax
		{
			get
			{
				Initialize();
				return m_StarMax;
			}
			protected set
			{
				m_StarMax = value;
			}			
		}
		protected int m_TierMin;
		public int TierMin
		{
			get
			{
				Initialize();
				return m_TierMin;
			}
			protected set
			{
				m_TierMin = value;
			}			
		}
		protected int m_TierMax;
		public int TierMax
		{
			get
			{
				Initialize();
				return m_TierMax;
			}
			protected set
			{
				m_TierMax = value;
			}			
		}
		protected int m_BonusPercent;
		public int BonusPercent
		{
			get
			{
				Initialize();
				return m_BonusPercent;
			}
			protected set
			{
				m_BonusPercent = value;
			}			
		}

		/// <summary>
		/// Sets m_HasBonus to false before any field is loaded; the flag comes from outside this
		/// class.
		/// </summary>
		public ThemeRegionSurveyBonusConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// A second call returns false without querying again; the first call loads every field and
		/// then returns the base result.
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

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// Each bound comes from its own column, and nothing here checks that StarMin is at
			// most StarMax or that TierMin is at most TierMax.
			m_TargetType = QueryInt("TargetType");
			m_Quality = QueryInt("Quality");
			m_StarMin = QueryInt("StarMin");
			m_StarMax = QueryInt("StarMax");
			m_TierMin = QueryInt("TierMin");
			m_TierMax = QueryInt("TierMax");
			m_BonusPercent = QueryInt("BonusPercent");
		}
	}
}
