/*
 * Holds one clue row: a condition type and value, a needed count, a text key, a bonus percentage
 * and a weight. The first read of any property calls Initialize, which fills all six fields
 * through QueryInt and QueryString before the base step runs.
 */
using System.Runtime.CompilerServices;
using ETModel;

namespace ETHotfix
{
	public class ThemeRegionSurveyClueConfig: IConfig
	{
		protected int m_CondType;
		public int CondType
		{
			get
			{
				Initialize();
				return m_CondType;
			}
			protected set
			{
				m_CondType = value;
			}			
		}
		protected int m_CondValue;
		public int CondValue
		{
			get
			{
				Initialize();
				return m_CondValue;
			}
			protected set
			{
				m_CondValue = value;
			}			
		}
		protected int m_NeedCount;
		public int NeedCount
		{
			get
			{
				Initialize();
				return m_NeedCount;
			}
			protected set
			{
				m_NeedCount = value;
			}			
		}
		protected string m_TextKey;
		public string TextKey
		{
			get
			{
				Initialize();
				return m_TextKey;
			}
			protected set
			{
				m_TextKey = value;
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
		protected int m_Weight;
		public int Weight
		{
			get
			{
				Initialize();
				return m_Weight;
			}
			protected set
			{
				m_Weight = value;
			}			
		}

		public ThemeRegionSurveyClueConfig()
		{
			m_HasBonus = false;
		}

		/// <summary>
		/// The early return keeps the queries to a single pass; callers get false whenever the row
		/// was already initialised.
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
			// Fields are assigned directly, so no getter, and therefore no nested Initialize call,
			// runs while the row is being filled.
			m_CondType = QueryInt("CondType");
			m_CondValue = QueryInt("CondValue");
			m_NeedCount = QueryInt("NeedCount");
			m_TextKey = QueryString("TextKey");
			m_BonusPercent = QueryInt("BonusPercent");
			m_Weight = QueryInt("Weight");
		}
	}
}
