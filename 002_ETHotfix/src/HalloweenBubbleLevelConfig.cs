/*
 * Holds one row of a level table: a Group number, a Score and three bonus id and number pairs, all
 * integers read by column name. Any getter triggers Initialize, which on its first run reads all
 * eight columns through InitializeGeneratedFields and then calls the base initializer; later calls
 * leave the cached fields untouched. HalloweenBubbleLevelConfigCategory indexes these rows by
 * Group.
 */
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// <para>HalloweenBubbleLevelConfig</para>
	/// </summary>
	public class HalloweenBubbleLevelConfig: IConfig
	{
		/// <summary>
		/// <para>Group</para>
		/// </summary>
		protected int m_Group;
		/// <summary>
		/// <para>Group</para>
		/// </summary>
		public int Group
		{
			get
			{
				Initialize();
				return m_Group;
			}
			protected set
			{
				m_Group = value;
			}
		}
		/// <summary>
		/// <para>Score</para>
		/// </summary>
		protected int m_Score;
		/// <summary>
		/// <para>Score</para>
		/// </summary>
		public int Score
		{
			get
			{
				Initialize();
				return m_Score;
			}
			protected set
			{
				m_Score = value;
			}
		}
		/// <summary>
		/// <para>BonusId1</para>
		/// </summary>
		protected int m_BonusId1;
		/// <summary>
		/// <para>BonusId1</para>
		/// </summary>
		public int BonusId1
		{
			get
			{
				Initialize();
				return m_BonusId1;
			}
			protected set
			{
				m_BonusId1 = value;
			}
		}
		/// <summary>
		/// <para>BonusNum1</para>
		/// </summary>
		protected int m_BonusNum1;
		/// <summary>
		/// <para>BonusNum1</para>
		/// </summary>
		public int BonusNum1
		{
			get
			{
				Initialize();
				return m_BonusNum1;
			}
			protected set
			{
				m_BonusNum1 = value;
			}
		}
		/// <summary>
		/// <para>BonusId2</para>
		/// </summary>
		protected int m_BonusId2;
		/// <summary>
		/// <para>BonusId2</para>
		/// </summary>
		public int BonusId2
		{
			get
			{
				Initialize();
				return m_BonusId2;
			}
			protected set
			{
				m_BonusId2 = value;
			}
		}
		/// <summary>
		/// <para>BonusNum2</para>
		/// </summary>
		protected int m_BonusNum2;
		/// <summary>
		/// <para>BonusNum2</para>
		/// </summary>
		public int BonusNum2
		{
			get
			{
				Initialize();
				return m_BonusNum2;
			}
			protected set
			{
				m_BonusNum2 = value;
			}
		}
		/// <summary>
		/// <para>BonusId3</para>
		/// </summary>
		protected int m_BonusId3;
		/// <summary>
		/// <para>BonusId3</para>
		/// </summary>
		public int BonusId3
		{
			get
			{
				Initialize();
				return m_BonusId3;
			}
			protected set
			{
				m_BonusId3 = value;
			}
		}
		/// <summary>
		/// <para>BonusNum3</para>
		/// </summary>
		protected int m_BonusNum3;
		/// <summary>
		/// <para>BonusNum3</para>
		/// </summary>
		public int BonusNum3
		{
			get
			{
				Initialize();
				return m_BonusNum3;
			}
			protected set
			{
				m_BonusNum3 = value;
			}
		}
		/// <summary>
		/// This row type sets the inherited m_HasBonus flag to true, where the GodFall tables set
		/// it to false.
		/// </summary>
		public HalloweenBubbleLevelConfig()
		{
			m_HasBonus = true;
		}
		/// <summary>
		/// Returns false without reading when already initialized; otherwise the fields are read
		/// before the base Initialize runs.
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
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			// The bonus slots are three separate id and number fields, not arrays, so a fourth
			// slot would need a new field, property and read here.
			m_Group = QueryInt("Group");
			m_Score = QueryInt("Score");
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
			m_BonusId2 = QueryInt("BonusId2");
			m_BonusNum2 = QueryInt("BonusNum2");
			m_BonusId3 = QueryInt("BonusId3");
			m_BonusNum3 = QueryInt("BonusNum3");
		}
	}
}
