/*
 * Declares a category and a row type for heroes in drill groups, each row holding a group, a hero
 * id, a sort value and one bonus id/count pair. The category returns its item type and data name
 * and sets Instance after base.EndInit. Every getter calls Initialize. On the first call this
 * reads the five integers by key and then calls base.Initialize; afterwards it returns false and
 * leaves the fields as they are.
 */
namespace ETHotfix
{
	using ETModel;
	
	[ConfigAttribute(-1073741568)]
	public class HeroDrillHeroConfigCategory : ACategory<HeroDrillHeroConfig>
	{
		/// <summary>
		/// 静态实例。
		/// </summary>
		public static HeroDrillHeroConfigCategory Instance;

		/// <inheritdoc />
		public override System.Type ConfigType
		{
			get { return typeof(HeroDrillHeroConfig); }
		}
		
		/// <inheritdoc />
		public override string ConfigFile
		{
			get { return "Theme/HeroDrillHeroConfig"; }
		}

		/// <inheritdoc />
		public override void EndInit()
		{
			base.EndInit();
			// The static field is written only after the base initialization finishes.
			Instance = this;
		}
	}
	
	public class HeroDrillHeroConfig : IConfig
	{
		// 英雄训练组
		protected int m_Group;

		public int Group
		{
		    get
		    {
				Initialize();
				return m_Group;
			}

		    protected set { m_Group = value; }
		}

		// 英雄
		protected int m_HeroId;

		public int HeroId
		{
		    get
		    {
				Initialize();
				return m_HeroId;
			}

		    protected set { m_HeroId = value; }
		}

		// 顺序
		protected int m_Sort;

		public int Sort
		{
		    get
		    {
				Initialize();
				return m_Sort;
			}

		    protected set { m_Sort = value; }
		}

		// 结算奖励智魂
		protected int m_BonusId1;

		public int BonusId1
		{
		    get
		    {
				Initialize();
				return m_BonusId1;
			}

		    protected set { m_BonusId1 = value; }
		}

		protected int m_BonusNum1;

		public int BonusNum1
		{
		    get
		    {
				Initialize();
				return m_BonusNum1;
			}

		    protected set { m_BonusNum1 = value; }
		}
		
		/// <inheritdoc />
		public HeroDrillHeroConfig()
		{
			// True because this row has a BonusId1/BonusNum1 pair, unlike the activity rows above,
			// which set false.
			m_HasBonus = true;
		}

		/// <inheritdoc />
		public override bool Initialize()
		{
			// A repeated call returns false before querying, so the five fields are read once per
			// row.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_Group = QueryInt("Group");
			m_HeroId = QueryInt("HeroId");
			m_Sort = QueryInt("Sort");
			// The single bonus pair is read id first, then count, from keys that share the number
			// 1.
			m_BonusId1 = QueryInt("BonusId1");
			m_BonusNum1 = QueryInt("BonusNum1");
		}

		#region Core
		#pragma warning restore 1591
		#pragma warning restore 109
		#pragma warning disable 1591
		#pragma warning disable 672
		#pragma warning disable 114

		#endregion
	}
}
