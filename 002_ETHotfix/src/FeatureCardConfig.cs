/*
 * Holds one row of feature card settings, loaded lazily from the config row. Every public property
 * getter calls Initialize first, so the first read of any property fills all the m_ fields through
 * InitializeGeneratedFields before base.Initialize runs, and later reads return the same values.
 * The constructor turns bonus handling on, and BuildBonus converts the base bonus list into the
 * DData array that GetBonusList returns after forcing initialization. The integer card type
 * constants and the deadline key strings are kept side by side, one deadline key per card type.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using ETModel;

namespace ETHotfix
{
	public class FeatureCardConfig : IConfig
	{
		#region 字段
		    /// <summary>
		    /// Stays null until BuildBonus exports the bonus list into it.
		    /// </summary>
		    protected DData[] m_BonusDatas;
        public const int RaceDrawCard = 1;
        public const int ExploreCard = 2;
        public const int ShapeCard = 3;
        public const int ArtifactCard = 4;
        public const int RewardBoardCard = 5;
        public const int FantasyCard = 6;
        public const int HeroSpiritCard = 7;
        public const int EngramForgeCard = 8;
        public const int AdsPrivilegeCard = 9;
        public const string DeadlineRaceDraw = "fcd1";
        public const string DeadlineExplore = "fcd2";
        public const string DeadlineShape = "fcd3";
        public const string DeadlineArtifact = "fcd4";
        public const string DeadlineRewardBoard = "fcd5";
        public const string DeadlineFantasy = "fcd6";
        public const string DeadlineHeroSpirit = "fcd7";
        public const string DeadlineEngramForge = "fcd8";
        public const string DeadlineAdsPrivilege = "adp_dl";
        
		protected String m_DeadLine;
		protected String m_Name;
		protected String m_Icon;
		protected Int32 m_RightShow;
		protected Int32[] m_Rights;
		protected Int32 m_Period;
		protected String m_MailTitle;
		protected String m_MailContent;
		protected Int32 m_BonusId1;
		protected Int32 m_BonusNum1;
		protected Int32 m_BonusId2;
		protected Int32 m_BonusNum2;
		protected Int32 m_AdventTime;
		#endregion
		
		#region 属性
		/// <summary>
		/// True only when the base bonus list exists and has at least one entry; unlike the
		/// properties below, it does not call Initialize first.
		/// </summary>
		public bool HasDailyBonus { get { return m_BonusList != null && m_BonusList.Count > 0; } }
		
		protected override void BuildBonus()
		{
			base.BuildBonus();
			
			// The constructor sets m_HasBonus to true, so the export is skipped only if the flag
			// is cleared afterwards.
			if (m_HasBonus)
			{
				m_BonusDatas = BonusInfo.Export(m_BonusList);
			}
		}
		
		public DData[] GetBonusList()
		{
			// Forces the lazy load before reading the exported array, so callers need no separate
			// initialization step.
			Initialize();
			return m_BonusDatas;
		}
		public String DeadLine { get { Initialize(); return m_DeadLine; } protected set { m_DeadLine = value; } }
		public String Name { get { Initialize(); return m_Name; } protected set { m_Name = value; } }
		public String Icon { get { Initialize(); return m_Icon; } protected set { m_Icon = value; } }
		public Int32 RightShow { get { Initialize(); return m_RightShow; } protected set { m_RightShow = value; } }
		public Int32[] Rights { get { Initialize(); return m_Rights; } protected set { m_Rights = value; } }
		public Int32 Period { get { Initialize(); return m_Period; } protected set { m_Period = value; } }
		public String MailTitle { get { Initialize(); return m_MailTitle; } protected set { m_MailTitle = value; } }
		public String MailContent { get { Initialize(); return m_MailContent; } protected set { m_MailContent = value; } }
		public Int32 BonusId1 { get { Initialize(); return m_BonusId1; } protected set { m_BonusId1 = value; } }
		public Int32 BonusNum1 { get { Initialize(); return m_BonusNum1; } protected set { m_BonusNum1 = value; } }
		public Int32 BonusId2 { get { Initialize(); return m_BonusId2; } protected set { m_BonusId2 = value; } }
		public Int32 BonusNum2 { get { Initialize(); return m_BonusNum2; } protected set { m_BonusNum2 = value; } }
		public Int32 AdventTime { get { Initialize(); return m_AdventTime; } protected set { m_AdventTime = value; } }
		#endregion
		
		#region 方法

		public FeatureCardConfig()
		{
			m_HasBonus = true;
		}

		#region 构建 / 销毁 / 初始化

		/// <summary>
		/// Returns false on repeat calls once m_Initialized is set. On the first call the row
		/// fields are filled before base.Initialize runs, so anything the base step does already
		/// sees them.
		/// </summary>
		public override Boolean Initialize()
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
			// Columns are read by the same names as the properties they back.
			m_DeadLine = QueryString( "DeadLine");
			m_Name = QueryString( "Name");
			m_Icon = QueryString( "Icon");
			m_RightShow = QueryInt( "RightShow");
			m_Rights = QueryIntArrayS( "Rights");
			m_Period = QueryInt( "Period");
			m_MailTitle = QueryString( "MailTitle");
			m_MailContent = QueryString( "MailContent");
			m_BonusId1 = QueryInt( "BonusId1");
			m_BonusNum1 = QueryInt( "BonusNum1");
			m_BonusId2 = QueryInt( "BonusId2");
			m_BonusNum2 = QueryInt( "BonusNum2");
			m_AdventTime = QueryInt( "AdventTime");
		}

		#endregion
		#endregion
	}
}
