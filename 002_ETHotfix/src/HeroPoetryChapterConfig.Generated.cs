// ReSharper disable UseObjectOrCollectionInitializer
// ReSharper disable InconsistentNaming
// ReSharper disable PossibleNullReferenceException
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable RedundantNameQualifier
// ReSharper disable All
namespace ETHotfix
{
	using ETModel;
	
	/// <summary>
	/// HeroPoetryChapter配置类目。
	/// </summary>
	[ConfigAttribute(-1073741568)]
	public class HeroPoetryChapterConfigCategory : ACategory<HeroPoetryChapterConfig>
	{
		/// <summary>
		/// 静态实例。
		/// </summary>
		public static HeroPoetryChapterConfigCategory Instance;

		/// <inheritdoc />
		public override System.Type ConfigType
		{
			get { return typeof(HeroPoetryChapterConfig); }
		}
		
		/// <inheritdoc />
		public override string ConfigFile
		{
			// Unlike the Theme, Activity and Shop tables, this path has no subfolder.
			get { return "HeroPoetryChapterConfig"; }
		}

		/// <inheritdoc />
		public override void EndInit()
		{
			base.EndInit();
			// Instance is assigned only after base.EndInit returns, so it stays unset while
			// loading runs.
			Instance = this;
		}
	}
	
	/// <summary>
	/// HeroPoetryChapter配置项。
	/// </summary>
	public class HeroPoetryChapterConfig : IConfig
	{
		/// <summary>
		/// 保存的UnitId属性值。
		/// </summary>
		protected int m_UnitId;

		/// <summary>
		/// UnitId属性。
		/// </summary>
		public int UnitId
		{
		    get
		    {
				Initialize();
				return m_UnitId;
			}

		    protected set { m_UnitId = value; }
		}

		/// <summary>
		/// 保存的Level属性值。
		/// </summary>
		protected int m_Level;

		/// <summary>
		/// Level属性。
		/// </summary>
		public int Level
		{
		    get
		    {
				Initialize();
				return m_Level;
			}

		    protected set { m_Level = value; }
		}

		/// <summary>
		/// 保存的Quality属性值。
		/// </summary>
		protected int m_Quality;

		/// <summary>
		/// Quality属性。
		/// </summary>
		public int Quality
		{
		    get
		    {
				Initialize();
				return m_Quality;
			}

		    protected set { m_Quality = value; }
		}

		/// <summary>
		/// 保存的Awaken属性值。
		/// </summary>
		protected int m_Awaken;

		/// <summary>
		/// Awaken属性。
		/// </summary>
		public int Awaken
		{
		    get
		    {
				Initialize();
				return m_Awaken;
			}

		    protected set { m_Awaken = value; }
		}

		/// <summary>
		/// 保存的holyItem属性值。
		/// </summary>
		protected int m_holyItem;

		/// <summary>
		/// holyItem属性。
		/// </summary>
		public int holyItem
		{
		    get
		    {
				Initialize();
				return m_holyItem;
			}

		    protected set { m_holyItem = value; }
		}

		/// <summary>
		/// 保存的Cost属性值。
		/// </summary>
		protected int m_Cost;

		/// <summary>
		/// Cost属性。
		/// </summary>
		public int Cost
		{
		    get
		    {
				Initialize();
				return m_Cost;
			}

		    protected set { m_Cost = value; }
		}

		/// <summary>
		/// 保存的UnlockLevel属性值。
		/// </summary>
		protected int[] m_UnlockLevel;

		/// <summary>
		/// UnlockLevel属性。
		/// </summary>
		public int[] UnlockLevel
		{
		    // The stored array is returned as is. Writes by a caller are seen by every later
		    // reader of this entry.
		    get
		    {
				Initialize();
				return m_UnlockLevel;
			}

		    protected set { m_UnlockLevel = value; }
		}

		/// <summary>
		/// 保存的RewardIds属性值。
		/// </summary>
		protected int[] m_RewardIds;

		/// <summary>
		/// RewardIds属性。
		/// </summary>
		public int[] RewardIds
		{
		    // RewardIds[i] pairs with RewardNums[i]. They load from separate columns and this
		    // class never compares their lengths, so bound any loop by both.
		    get
		    {
				Initialize();
				return m_RewardIds;
			}

		    protected set { m_RewardIds = value; }
		}

		/// <summary>
		/// 保存的RewardNums属性值。
		/// </summary>
		protected int[] m_RewardNums;

		/// <summary>
		/// RewardNums属性。
		/// </summary>
		public int[] RewardNums
		{
		    get
		    {
				Initialize();
				return m_RewardNums;
			}

		    protected set { m_RewardNums = value; }
		}
		
		/// <inheritdoc />
		public HeroPoetryChapterConfig()
		{
			m_HasBonus = false;
		}

		/// <inheritdoc />
		public override bool Initialize()
		{
			// Later calls return false without re-reading. The first call fills every field before
			// base.Initialize runs.
			if (m_Initialized) return false;
			InitializeGeneratedFields();
			return base.Initialize();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		private void InitializeGeneratedFields()
		{
			m_UnitId = QueryInt("UnitId");
			m_Level = QueryInt("Level");
			m_Quality = QueryInt("Quality");
			m_Awaken = QueryInt("Awaken");
			// The key "holyItem" keeps the lower-case spelling of its column and property. Keep
			// all three identical.
			m_holyItem = QueryInt("holyItem");
			m_Cost = QueryInt("Cost");
			m_UnlockLevel = QueryIntArrayS("UnlockLevel");
			m_RewardIds = QueryIntArrayS("RewardIds");
			m_RewardNums = QueryIntArrayS("RewardNums");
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
