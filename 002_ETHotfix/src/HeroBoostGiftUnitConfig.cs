/*
 * Holds one row linking a hero to a gift group, with a flag read through QueryBoolean; the first
 * property read loads all three columns, and HeroBoostGiftUnitConfigCategory indexes rows by Group
 * and then Hero.
 */
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// <para>HeroBoostGiftUnitConfig</para>
	/// </summary>
	public class HeroBoostGiftUnitConfig: IConfig
	{
		/// <summary>
		/// <para>对应分组</para>
		/// </summary>
		protected int m_Group;
		/// <summary>
		/// <para>对应分组</para>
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
		/// <para>对应英雄</para>
		/// </summary>
		protected int m_Hero;
		/// <summary>
		/// <para>对应英雄</para>
		/// </summary>
		public int Hero
		{
			get
			{
				Initialize();
				return m_Hero;
			}
			protected set
			{
				m_Hero = value;
			}
		}
		/// <summary>
		/// <para>是否推荐</para>
		/// </summary>
		protected bool m_Recommend;
		/// <summary>
		/// <para>是否推荐</para>
		/// </summary>
		public bool Recommend
		{
			// Like the other getters, Recommend calls Initialize first, so reading it before any
			// other property still loads the column rather than returning the unset field.
			get
			{
				Initialize();
				return m_Recommend;
			}
			protected set
			{
				m_Recommend = value;
			}
		}
		public HeroBoostGiftUnitConfig()
		{
			m_HasBonus = false;
		}
		/// <summary>
		/// Returns false without reading once m_Initialized is set, so the three columns are read
		/// once per row.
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
			m_Group = QueryInt("Group");
			m_Hero = QueryInt("Hero");
			m_Recommend = QueryBoolean("Recommend");
		}
	}
}
