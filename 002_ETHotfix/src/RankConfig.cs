/*
 * Defines rank board type ids and one lazily loaded row of rank board settings. The ids fall into
 * three bands. Ids below ZoneStart (1000) are per-server (dist) boards, ids from 1000 to 1999 are
 * zone boards, and ids from AreaStart (2000) upward are area boards. IsDist, IsZone and IsArea
 * classify a row's Id by band through the static helpers. Every setting property calls Initialize
 * before returning its field, so the first read of any one fills all fields from the row at once.
 * The category helpers turn named files into config categories through the shared ConfigComponent.
 */
using ETModel;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// Integer codes for how a rank is balanced: Default is 0 and Daily is 1.
    /// </summary>
    public class RankBalanceType
    {
        public const int Default = 0;


        /// <summary>
        /// 每日平衡
        /// </summary>
        public const int Daily = 1;
    }

    /// <summary>
    /// One row of the rank table. The row's Id is one of the constants below, and that Id alone
    /// decides its band and the IsTheme result.
    /// </summary>
    public class RankConfig : IConfig
    {
        /// <summary>
        /// OwnerType values compared by IsLegion and IsFaction. Any other value, including 0, makes
        /// both of them false.
        /// </summary>
        private const int LegionOwnerType = 1;
        private const int FactionOwnerType = 2;

        public const int None = 0;

        /// <summary>
        /// First zone id. It is also the default maxNo of ToRankGuid and FromRankGuid.
        /// </summary>
        public const int ZoneStart = 1000;

        /// <summary>
        /// First area id. Every id at or above it counts as an area rank, with no upper bound.
        /// </summary>
        public const int AreaStart = 2000;

        /// <summary>
        /// Hero board ids are not contiguous: Hero1 to Hero6 are 1 to 6, but Hero7 is 42, above the
        /// job trial ids.
        /// </summary>
        public const int Hero1 = 1;
        public const int Hero5 = 5;
        public const int Hero3 = 3;
        public const int Hero2 = 2;
        public const int Hero6 = 6;
        public const int Hero4 = 4;
        public const int Power = 7;
        public const int Tower = 8;
        public const int Atlas = 11;
        public const int Ladder = 9;
        public const int Collect = 10;

        /// <summary>
        /// RaceTower1 to RaceTower6 take ids 12 to 17, in order.
        /// </summary>
        public const int RaceTower1 = 12;
        public const int RaceTower5 = 16;
        public const int RaceTower2 = 13;
        public const int RaceTower3 = 14;
        public const int RaceTower4 = 15;
        public const int RaceTower6 = 17;
        public const int DailyBoss = 18;

        public const int LegionWar = 20;

        public const int Tohno = 21;

        public const int CastlePeak = 22;

        public const int DistDan = 23;

        public const int HomeGuard = 24;

        public const int TrialTowerSingle = 25;
        public const int TrialTowerAll = 26;

        public const int Remnant = 27;

        public const int WorldTree = 30;
        public const int Abyss = 31;

        //荒野乱斗天梯榜
        public const int DistWildRoarLegionD = 32;
        public const int DistWildRoarPlayerD = 33;
        public const int DistWildRoarLegionW = 34;


        public const int JobTrialAll = 37;
        public const int JobTrial1 = 38;
        public const int JobTrial2 = 39;
        public const int JobTrial3 = 40;
        public const int JobTrial4 = 41;

        public const int Hero7 = 42;

        /// <summary>
        /// Theme sits just below ZoneStart, so it is a dist rank, while ZoneTheme (1999) is zone
        /// and AreaTheme (2999) is area.
        /// </summary>
        public const int Theme = 999;
        public const int ZonePower = 1001;
        public const int ZoneHero = 1002;
        public const int ZoneDan = 1003;
        public const int ZoneLegionWar = 1006;
        public const int ZoneCup = 1009;
        public const int LegionCup = 1011;
        public const int ZoneAbyss = 1012;
        //荒野乱斗天梯榜
        public const int ZoneWildRoarLegionD = 1013;
        public const int ZoneWildRoarPlayerD = 1014;
        public const int ZoneWildRoarLegionW = 1015;
        public const int ZoneDailyBoss = 1017;
        public const int ZoneChallengeDungeon = 1018;

        public const int ZoneHeroSpirit = 1019;

        public const int ZoneDestinyArena = 1020;
        public const int ZoneDestinyArenaCup = 1021;

        /// <summary>
        /// TacticalTrial through ZoneTheme fill the top of the zone band, 1995 to 1999, just below
        /// AreaStart.
        /// </summary>
        public const int TacticalTrial = 1995;

        public const int AnniversaryGame = 1996;
        public const int VoidClashMain = 1997;
        public const int RallyHeat = 1998;
        public const int ZoneTheme = 1999;

        /// <summary>
        /// Area ids are offsets from AreaStart. AreaTrain is 2001 and its children are 2002 to
        /// 2011; AreaGodFall is 2031 and its children are 2032 to 2041.
        /// </summary>
        public const int AreaTrain = AreaStart + 1;
        public const int AreaTrainChild1 = AreaStart + 2;
        public const int AreaTrainChild2 = AreaStart + 3;
        public const int AreaTrainChild3 = AreaStart + 4;
        public const int AreaTrainChild4 = AreaStart + 5;
        public const int AreaTrainChild5 = AreaStart + 6;
        public const int AreaTrainChild6 = AreaStart + 7;
        public const int AreaTrainChild7 = AreaStart + 8;
        public const int AreaTrainChild8 = AreaStart + 9;
        public const int AreaTrainChild9 = AreaStart + 10;
        public const int AreaTrainChild10 = AreaStart + 11;

        public const int AreaGodFall = AreaStart + 31;
        public const int AreaGodFallChild1 = AreaStart + 32;
        public const int AreaGodFallChild2 = AreaStart + 33;
        public const int AreaGodFallChild3 = AreaStart + 34;
        public const int AreaGodFallChild4 = AreaStart + 35;
        public const int AreaGodFallChild5 = AreaStart + 36;
        public const int AreaGodFallChild6 = AreaStart + 37;
        public const int AreaGodFallChild7 = AreaStart + 38;
        public const int AreaGodFallChild8 = AreaStart + 39;
        public const int AreaGodFallChild9 = AreaStart + 40;
        public const int AreaGodFallChild10 = AreaStart + 41;

        /// <summary>
        /// Camp war ids run from 2061 to 2064.
        /// </summary>
        public const int AreaCampWarFaction = AreaStart + 61;
        public const int AreaCampWarAttack = AreaStart + 62;
        public const int AreaCampWarKill = AreaStart + 63;
        public const int AreaCampWarDamage = AreaStart + 64;

        public const int AreaTheme = AreaStart + 999;

        /// <summary>
        /// Backing fields are filled by InitializeGeneratedFields. Read them through the
        /// properties, which load the row first.
        /// </summary>
        protected string m_Name;

        protected string m_Title;

        protected int m_ShowNum;

        protected bool m_IsThemeLike;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { Initialize(); return m_Name; }
            protected set => m_Name = value;
        }

        public string Title
        {
            get { Initialize(); return m_Title; }
            protected set => m_Title = value;
        }

        public int ShowNum
        {
            get { Initialize(); return m_ShowNum; }
            protected set => m_ShowNum = value;
        }

        public bool IsThemeLike
        {
            get { Initialize(); return m_IsThemeLike; }
            protected set => m_IsThemeLike = value;
        }

        /// <summary>
        /// Reads OwnerType, so checking it also triggers Initialize.
        /// </summary>
        public bool IsLegion
        {
            get { return OwnerType == LegionOwnerType; }
        }

        public bool IsFaction
        {
            get { return OwnerType == FactionOwnerType; }
        }

        /// <summary>
        /// Uses the Id from the base config rather than a column loaded by
        /// InitializeGeneratedFields.
        /// </summary>
        public bool IsDist
        {
            get { return IsDistRank(Id); }
        }

        public bool IsZone
        {
            get { return IsZoneRank(Id); }
        }

        public bool IsArea
        {
            get { return IsAreaRank(Id); }
        }

        /// <summary>
        /// True for exactly five ids: 999, 1999, 2999, 1996 and 1995. It does not look at the
        /// IsThemeLike column.
        /// </summary>
        public bool IsTheme
        {
            get { return Id == Theme || Id == ZoneTheme || Id == AreaTheme || Id == AnniversaryGame || Id == TacticalTrial; }
        }

        /// <summary>
        /// Any positive Worship base value enables worship; zero or a negative value disables it.
        /// </summary>
        public bool CanWorship
        {
            get { return Worship > 0; }
        }

        public bool HasAchieve
        {
            get { return !string.IsNullOrEmpty(AchieveFile); }
        }

        /// <summary>
        /// True when either the ranking reward file or the daily reward file is named.
        /// GetBonusCategory and GetDailyBonusCategory each check only their own file.
        /// </summary>
        public bool HasReward
        {
            get { return !string.IsNullOrEmpty(RewardFile) || !string.IsNullOrEmpty(DailyRewardFile); }
        }

        protected int m_TopLimit;

        /// <summary>
        /// 上榜限制
        /// </summary>
        public int TopLimit
        {
            get { Initialize(); return m_TopLimit; }
            protected set => m_TopLimit = value;
        }

        protected int m_Worship;

        /// <summary>
        /// 膜拜基值
        /// </summary>
        public int Worship
        {
            get { Initialize(); return m_Worship; }
            protected set => m_Worship = value;
        }

        protected string m_AchieveFile;

        /// <summary>
        /// 成就配表
        /// </summary>
        public string AchieveFile
        {
            get { Initialize(); return m_AchieveFile; }
            protected set => m_AchieveFile = value;
        }

        protected string m_RewardFile;

        /// <summary>
        /// 排名奖励
        /// </summary>
        public string RewardFile
        {
            get { Initialize(); return m_RewardFile; }
            protected set => m_RewardFile = value;
        }

        protected string m_DailyRewardFile;

        /// <summary>
        /// 每日奖励
        /// </summary>
        public string DailyRewardFile
        {
            get { Initialize(); return m_DailyRewardFile; }
            protected set => m_DailyRewardFile = value;
        }

        protected HornType m_AchieveHorn;

        /// <summary>
        /// 跑马灯类型
        /// </summary>
        public HornType AchieveHorn
        {
            get { Initialize(); return m_AchieveHorn; }
            protected set { m_AchieveHorn = value; }
        }

        protected int m_OwnerType;

        /// <summary>
        /// 所属类型，目前只有排行榜有需求
        /// </summary>
        public int OwnerType
        {
            get { Initialize(); return m_OwnerType; }
            protected set => m_OwnerType = value;
        }

        protected int m_Label;

        /// <summary>
        /// 排行榜显示标签
        /// </summary>
        public int Label
        {
            get { Initialize(); return m_Label; }
            protected set => m_Label = value;
        }

        /// <summary>
        /// Ids below 1000, including zero and negative values, count as dist ranks.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsDistRank( int type )
        {
            return type < ZoneStart;
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining)]
        public static bool IsZoneRank( int type )
        {
            // Half-open range: 1000 counts as zone, 2000 does not.
            return type >= ZoneStart && type < AreaStart;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsAreaRank( int type )
        {
            return type >= AreaStart;
        }

        /// <summary>
        /// Encodes a rank number as the string of maxNo minus it. With the default 1000, rank 1
        /// becomes "999" and rank 10 becomes "990", so better ranks give larger numbers.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining ) ]
        public static string ToRankGuid( int no, int maxNo = ZoneStart )
        {
            return (maxNo - no).ToString();
        }

        [ MethodImpl( MethodImplOptions.AggressiveInlining ) ]
        public static int FromRankGuid( string guid, int maxNo = ZoneStart )
        {
            // Inverse of ToRankGuid when given the same maxNo: "999" gives 1000 - 999 = 1.
            // int.Parse throws on null or non-numeric input.
            return maxNo - int.Parse(guid);
        }

        [ MethodImpl( MethodImplOptions.AggressiveInlining ) ]
        public ServerAchieveConfigCategory GetAchieveCatetory()
        {
            // Returns null when no achievement file is named, so callers must handle a missing
            // category.
            if ( !HasAchieve )
            {
                return null;
            }
            // Looks the category up by file name in the shared ConfigComponent, so a category
            // under that name must be registered there.
            return ConfigComponentHelper.GetCategory<ServerAchieveConfigCategory>( SingleComponent<ConfigComponent>.Instance, AchieveFile );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public RankBonusConfigCategory GetBonusCategory()
        {
            // Only RewardFile is checked here. A row with just a daily reward file still gets null
            // from this method.
            if ( string.IsNullOrEmpty( RewardFile ) )
            {
                return null;
            }
            return ConfigComponentHelper.GetCategory<RankBonusConfigCategory>( SingleComponent<ConfigComponent>.Instance, RewardFile );
        }

        public RankBonusConfigCategory GetDailyBonusCategory()
        {
            if ( string.IsNullOrEmpty( DailyRewardFile ) )
            {
                return null;
            }
            return ConfigComponentHelper.GetCategory<RankBonusConfigCategory>( SingleComponent<ConfigComponent>.Instance, DailyRewardFile );
        }

        /// <summary>
        /// Rank rows set the inherited m_HasBonus flag to false.
        /// </summary>
        public RankConfig()
        {
            m_HasBonus = false;
        }

        public override bool Initialize()
        {
            // Returns false without work once m_Initialized is set. Otherwise the columns are
            // loaded before base initialization runs. This class reads m_Initialized but never
            // sets it itself.
            if ( m_Initialized ) return false;
            InitializeGeneratedFields();
            return base.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        private void InitializeGeneratedFields()
        {
            // Each key must match a column name in the rank table exactly; these strings are the
            // only link between a column and its field.
            m_Name = QueryString( @"Name" );
            m_Title = QueryString( @"Title" );
            m_ShowNum = QueryInt( @"ShowNum" );
            m_IsThemeLike = QueryBoolean( @"IsThemeLike" );
            m_TopLimit = QueryInt( @"TopLimit" );
            m_Worship = QueryInt( @"Worship" );
            m_AchieveFile = QueryString( @"AchieveFile" );
            m_RewardFile = QueryString( @"RewardFile" );
            m_DailyRewardFile = QueryString( @"DailyRewardFile" );
            // AchieveHorn is read from its column as a HornType enum value.
            m_AchieveHorn = QueryEnum<HornType>( @"AchieveHorn" );
            m_OwnerType = QueryInt( @"OwnerType" );
            m_Label = QueryInt( @"Label" );
        }
    }

	/// <summary>
	/// Integer display labels for rank boards. RankConfig carries one of these in its Label column.
	/// </summary>
	public class RankLabel
	{
		public const int None = 0;

		public const int Play = 1;

		public const int Hero = 2;

		public const int RaceTower = 3;

		public const int Zone = 4;

		public const int Luck = 5;

		public const int ZLuck = 6;

		public const int Abyss = 7;

		//荒野乱斗
		public const int DistWildRoar = 8;
		public const int ZoneWildRoar = 9;

		//神魔侵袭
		public const int DailyBoss = 10;

		//挑战地下城
		public const int ChallengeDungeon = 11;

		//试炼
		public const int JobTrial = 12;

		//个人
		public const int LeaderBoardDist = 1001;
		//阵营
		public const int LeaderBoardZone = 1002;

		//刷新间隔
		public const int RefreshInterval = 20;
	}
}
