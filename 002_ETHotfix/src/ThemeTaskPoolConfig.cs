/*
 * Describes one row of the theme task pool table. The named integer constants cover two ranges, 1
 * to 134 and 1001 to 2012, and IsSpecific splits ids at 1000. Each instance exposes four columns:
 * Desc, UnlockId, ArgType and DataKey. Every public getter calls Initialize before returning its
 * backing field, so the first read of any property loads all four columns from the row through
 * InitializeGeneratedFields. Later reads return the stored fields while m_Initialized is true. The
 * protected setters write the fields directly and skip loading.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// category = ThemeTaskPoolConfig
    /// </summary>
    public class ThemeTaskPoolConfig : IConfig
    {
        // ThemeTaskPoolConfig.Login = 1
        public const int Login = 1;
        // ThemeTaskPoolConfig.QuickExplore = 2
        public const int QuickExplore = 2;
        // ThemeTaskPoolConfig.DrawUnit = 3
        public const int DrawUnit = 3;
        // ThemeTaskPoolConfig.RaceDraw = 4
        public const int RaceDraw = 4;
        // ThemeTaskPoolConfig.DailyShop = 5
        public const int DailyShop = 5;
        // ThemeTaskPoolConfig.EquipUpgrade = 6
        public const int EquipUpgrade = 6;
        // ThemeTaskPoolConfig.AssignAccept = 7
        public const int AssignAccept = 7;
        // ThemeTaskPoolConfig.LadderWin = 8
        public const int LadderWin = 8;
        // ThemeTaskPoolConfig.LadderTimes = 9
        public const int LadderTimes = 9;
        // ThemeTaskPoolConfig.DailyBoss = 11
        public const int DailyBoss = 11;
        // ThemeTaskPoolConfig.Remnant = 12
        public const int Remnant = 12;
        // ThemeTaskPoolConfig.MineHarvest = 13
        public const int MineHarvest = 13;
        // ThemeTaskPoolConfig.CastleRush = 14
        public const int CastleRush = 14;
        // ThemeTaskPoolConfig.ItemUse = 15
        public const int ItemUse = 15;
        // ThemeTaskPoolConfig.HeroQuality = 16
        public const int HeroQuality = 16;
        // ThemeTaskPoolConfig.DailyActive = 17
        public const int DailyActive = 17;
        // ThemeTaskPoolConfig.NextDay = 18
        public const int NextDay = 18;
        // ThemeTaskPoolConfig.SeasonCard = 19
        public const int SeasonCard = 19;
        // ThemeTaskPoolConfig.TaskTimes = 20
        public const int TaskTimes = 20;
        // ThemeTaskPoolConfig.MonthCard = 21
        public const int MonthCard = 21;
        // ThemeTaskPoolConfig.HeroQuality2 = 22
        public const int HeroQuality2 = 22;
        // ThemeTaskPoolConfig.PassTrial = 23
        public const int PassTrial = 23;
        // ThemeTaskPoolConfig.LegionDonate = 25
        public const int LegionDonate = 25;
        // ThemeTaskPoolConfig.PartQuality = 26
        public const int PartQuality = 26;
        // ThemeTaskPoolConfig.PartPiece = 27
        public const int PartPiece = 27;
        // ThemeTaskPoolConfig.LegionAid = 28
        public const int LegionAid = 28;
        // ThemeTaskPoolConfig.LegionBoss = 29
        public const int LegionBoss = 29;
        // ThemeTaskPoolConfig.KuroshioJoyBattle = 30
        public const int KuroshioJoyBattle = 30;
        // ThemeTaskPoolConfig.KuroshioJoyDamage = 31
        public const int KuroshioJoyDamage = 31;
        // ThemeTaskPoolConfig.KuroshioBattle = 32
        public const int KuroshioBattle = 32;
        // ThemeTaskPoolConfig.KuroshioDamage = 33
        public const int KuroshioDamage = 33;
        // ThemeTaskPoolConfig.GroupTaskTimes = 34
        public const int GroupTaskTimes = 34;
        // ThemeTaskPoolConfig.FriendPointSend = 35
        public const int FriendPointSend = 35;
        // ThemeTaskPoolConfig.CarnivalDrawDaily = 36
        public const int CarnivalDrawDaily = 36;
        // ThemeTaskPoolConfig.CarnivalDraw = 37
        public const int CarnivalDraw = 37;
        // ThemeTaskPoolConfig.CarnivalCardDailyNum = 38
        public const int CarnivalCardDailyNum = 38;
        // ThemeTaskPoolConfig.CarnivalCardDailyScore = 39
        public const int CarnivalCardDailyScore = 39;
        // ThemeTaskPoolConfig.CarnivalCardTotalNum = 40
        public const int CarnivalCardTotalNum = 40;
        // ThemeTaskPoolConfig.CarnivalCardSerial = 41
        public const int CarnivalCardSerial = 41;
        // ThemeTaskPoolConfig.CarnivalCardMaxScore = 42
        public const int CarnivalCardMaxScore = 42;
        // ThemeTaskPoolConfig.CarnivalCardTotleScore = 43
        public const int CarnivalCardTotleScore = 43;
        // ThemeTaskPoolConfig.MysticalShopRefresh = 44
        public const int MysticalShopRefresh = 44;
        // ThemeTaskPoolConfig.RallyDrawDaily = 45
        public const int RallyDrawDaily = 45;
        // ThemeTaskPoolConfig.RallyDraw = 46
        public const int RallyDraw = 46;
        // ThemeTaskPoolConfig.RallyRushDaily = 47
        public const int RallyRushDaily = 47;
        // ThemeTaskPoolConfig.RallyRush = 48
        public const int RallyRush = 48;
        // ThemeTaskPoolConfig.RallyMatchDaily = 49
        public const int RallyMatchDaily = 49;
        // ThemeTaskPoolConfig.RallyMatch = 50
        public const int RallyMatch = 50;
        // ThemeTaskPoolConfig.RallyMatchWinDaily = 51
        public const int RallyMatchWinDaily = 51;
        // ThemeTaskPoolConfig.RallyMatchWin = 52
        public const int RallyMatchWin = 52;
        // ThemeTaskPoolConfig.RallyCastle = 53
        public const int RallyCastle = 53;
        // ThemeTaskPoolConfig.YummyChef = 54
        public const int YummyChef = 54;
        // ThemeTaskPoolConfig.YummyFlappyOnce = 55
        public const int YummyFlappyOnce = 55;
        // ThemeTaskPoolConfig.YummyFlappyDailyScore = 56
        public const int YummyFlappyDailyScore = 56;
        // ThemeTaskPoolConfig.YummyFlappyTotalScore = 57
        public const int YummyFlappyTotalScore = 57;
        // ThemeTaskPoolConfig.ChargeReputation = 58
        public const int ChargeReputation = 58;
        // ThemeTaskPoolConfig.TohnoTowerSweep = 59
        public const int TohnoTowerSweep = 59;
        // ThemeTaskPoolConfig.YummySynthesisOnce = 60
        public const int YummySynthesisOnce = 60;
        // ThemeTaskPoolConfig.YummySynthesisDailyScore = 61
        public const int YummySynthesisDailyScore = 61;
        // ThemeTaskPoolConfig.YummySynthesisTotalScore = 62
        public const int YummySynthesisTotalScore = 62;
        // ThemeTaskPoolConfig.YummyDailyDraw = 63
        public const int YummyDailyDraw = 63;
        // ThemeTaskPoolConfig.DailyGoldPresent = 64
        public const int DailyGoldPresent = 64;
        // ThemeTaskPoolConfig.DailyDice = 65
        public const int DailyDice = 65;
        // ThemeTaskPoolConfig.DailyZoneDan = 66
        public const int DailyZoneDan = 66;
        // ThemeTaskPoolConfig.MarketStarDrawDaily = 67
        public const int MarketStarDrawDaily = 67;
        // ThemeTaskPoolConfig.MarketStarDraw = 68
        public const int MarketStarDraw = 68;
        // ThemeTaskPoolConfig.ThemeBossDamage = 69
        public const int ThemeBossDamage = 69;
        // ThemeTaskPoolConfig.RiftDailyBattle = 70
        public const int RiftDailyBattle = 70;
        // ThemeTaskPoolConfig.RiftStepValue = 71
        public const int RiftStepValue = 71;
        // ThemeTaskPoolConfig.BossRiseBattle = 72
        public const int BossRiseBattle = 72;
        // ThemeTaskPoolConfig.BossRiseMaxScore = 73
        public const int BossRiseMaxScore = 73;
        // ThemeTaskPoolConfig.DodgeBallOnce = 74
        public const int DodgeBallOnce = 74;
        // ThemeTaskPoolConfig.DodgeBallDailyScore = 75
        public const int DodgeBallDailyScore = 75;
        // ThemeTaskPoolConfig.DodgeBallTotalScore = 76
        public const int DodgeBallTotalScore = 76;
        // ThemeTaskPoolConfig.IceSnowDraw = 77
        public const int IceSnowDraw = 77;
        // ThemeTaskPoolConfig.IceSnowExplore = 78
        public const int IceSnowExplore = 78;
        // ThemeTaskPoolConfig.IceSnowTower = 79
        public const int IceSnowTower = 79;
        // ThemeTaskPoolConfig.IceSnowHang = 80
        public const int IceSnowHang = 80;
        // ThemeTaskPoolConfig.IceSnowLode = 81
        public const int IceSnowLode = 81;
        // ThemeTaskPoolConfig.IceSnowBall = 82
        public const int IceSnowBall = 82;
        // ThemeTaskPoolConfig.IceSnowBoss = 83
        public const int IceSnowBoss = 83;
        // ThemeTaskPoolConfig.IceSnowUnitDraw = 84
        public const int IceSnowUnitDraw = 84;
        // ThemeTaskPoolConfig.IceSnowRaceDraw = 85
        public const int IceSnowRaceDraw = 85;
        // ThemeTaskPoolConfig.IceSnowLadder = 86
        public const int IceSnowLadder = 86;
        // ThemeTaskPoolConfig.IceSnowDailyDraw = 87
        public const int IceSnowDailyDraw = 87;
        // ThemeTaskPoolConfig.ValentineQuestionOnce = 88
        public const int ValentineQuestionOnce = 88;
        // ThemeTaskPoolConfig.HalloweenBubbleOnce = 89
        public const int HalloweenBubbleOnce = 89;
        // ThemeTaskPoolConfig.HalloweenBubbleDailyScore = 90
        public const int HalloweenBubbleDailyScore = 90;
        // ThemeTaskPoolConfig.HalloweenBubbleTotalScore = 91
        public const int HalloweenBubbleTotalScore = 91;
        // ThemeTaskPoolConfig.HalloweenDrawDaily = 92
        public const int HalloweenDrawDaily = 92;
        // ThemeTaskPoolConfig.HalloweenDrawTotal = 93
        public const int HalloweenDrawTotal = 93;
        // ThemeTaskPoolConfig.BossRelayBattle = 94
        public const int BossRelayBattle = 94;
        // ThemeTaskPoolConfig.BossRelayBattleDamage = 95
        public const int BossRelayBattleDamage = 95;
        // ThemeTaskPoolConfig.JumpMapGameOnce = 96
        public const int JumpMapGameOnce = 96;
        // ThemeTaskPoolConfig.JumpMapGameDailyScore = 97
        public const int JumpMapGameDailyScore = 97;
        // ThemeTaskPoolConfig.JumpMapGameTotalScore = 98
        public const int JumpMapGameTotalScore = 98;
        // ThemeTaskPoolConfig.ThemeLastActive = 99
        public const int ThemeLastActive = 99;
        // ThemeTaskPoolConfig.CastleTrain = 100
        public const int CastleTrain = 100;
        // ThemeTaskPoolConfig.ShapeDraw = 101
        public const int ShapeDraw = 101;
        // ThemeTaskPoolConfig.TotalDice = 102
        public const int TotalDice = 102;
        // ThemeTaskPoolConfig.MarketDraw = 103
        public const int MarketDraw = 103;
        // ThemeTaskPoolConfig.PaperKiteOnce = 104
        public const int PaperKiteOnce = 104;
        // ThemeTaskPoolConfig.PaperKiteDailyScore = 105
        public const int PaperKiteDailyScore = 105;
        // ThemeTaskPoolConfig.PaperKiteTotalScore = 106
        public const int PaperKiteTotalScore = 106;
        // ThemeTaskPoolConfig.SpringOutingGame = 107
        public const int SpringOutingGame = 107;
        // ThemeTaskPoolConfig.VoidClashDaliy = 108
        public const int VoidClashDaliy = 108;
        // ThemeTaskPoolConfig.VoidClashScore = 109
        public const int VoidClashScore = 109;
        // ThemeTaskPoolConfig.SpringOutBoss = 110
        public const int SpringOutBoss = 110;
        // ThemeTaskPoolConfig.SpringOutDailyDraw = 111
        public const int SpringOutDailyDraw = 111;
        // ThemeTaskPoolConfig.SpringOutDraw = 112
        public const int SpringOutDraw = 112;
        // ThemeTaskPoolConfig.MonthCard2 = 113
        public const int MonthCard2 = 113;
        // ThemeTaskPoolConfig.SeasonCard2 = 114
        public const int SeasonCard2 = 114;
        // ThemeTaskPoolConfig.AnniversaryDrawDaily = 115
        public const int AnniversaryDrawDaily = 115;
        // ThemeTaskPoolConfig.AnniversaryDraw = 116
        public const int AnniversaryDraw = 116;
        // ThemeTaskPoolConfig.AnniversaryGame = 117
        public const int AnniversaryGame = 117;
        // ThemeTaskPoolConfig.MergeBigWatermelonOnce = 118
        public const int MergeBigWatermelonOnce = 118;
        // ThemeTaskPoolConfig.MergeBigWatermelonDailyScore = 119
        public const int MergeBigWatermelonDailyScore = 119;
        // ThemeTaskPoolConfig.MergeBigWatermelonTotalScore = 120
        public const int MergeBigWatermelonTotalScore = 120;
        // ThemeTaskPoolConfig.AnniversaryGameCount = 121
        public const int AnniversaryGameCount = 121;
        // ThemeTaskPoolConfig.MergeBigWatermelonCount = 122
        public const int MergeBigWatermelonCount = 122;
        // ThemeTaskPoolConfig.CampWarAttackTokenUsed = 123
        public const int CampWarAttackTokenUsed = 123;
        // ThemeTaskPoolConfig.CampWarMoveTokenUsed = 124
        public const int CampWarMoveTokenUsed = 124;
        // ThemeTaskPoolConfig.CampWarAttackTimes = 125
        public const int CampWarAttackTimes = 125;
        // ThemeTaskPoolConfig.CampWarTradeBuyTimes = 126
        public const int CampWarTradeBuyTimes = 126;
        // ThemeTaskPoolConfig.CampWarHonorGained = 127
        public const int CampWarHonorGained = 127;
        // ThemeTaskPoolConfig.CampWarOccupyCityCount = 128
        public const int CampWarOccupyCityCount = 128;
        // ThemeTaskPoolConfig.CampWarTaskCompleted = 129
        public const int CampWarTaskCompleted = 129;
        // ThemeTaskPoolConfig.PartPieceEx = 130
        public const int PartPieceEx = 130;
        // ThemeTaskPoolConfig.GoldfishOnce = 131
        public const int GoldfishOnce = 131;
        // ThemeTaskPoolConfig.GoldfishDailyScore = 132
        public const int GoldfishDailyScore = 132;
        // ThemeTaskPoolConfig.GoldfishTotalScore = 133
        public const int GoldfishTotalScore = 133;
        // ThemeTaskPoolConfig.FireworksCount = 134
        public const int FireworksCount = 134;
        // ThemeTaskPoolConfig.LoginDays = 1001
        public const int LoginDays = 1001;
        // ThemeTaskPoolConfig.PassLevel = 1002
        public const int PassLevel = 1002;
        // ThemeTaskPoolConfig.CastleLevel = 1003
        public const int CastleLevel = 1003;
        // ThemeTaskPoolConfig.TowerLevel = 1011
        public const int TowerLevel = 1011;
        // ThemeTaskPoolConfig.TotalHeroQuality = 1014
        public const int TotalHeroQuality = 1014;
        // ThemeTaskPoolConfig.SecretMap = 1028
        public const int SecretMap = 1028;
        // ThemeTaskPoolConfig.ShapeStar = 2001
        public const int ShapeStar = 2001;
        // ThemeTaskPoolConfig.ShapeLayer = 2002
        public const int ShapeLayer = 2002;
        // ThemeTaskPoolConfig.PowerChip = 2003
        public const int PowerChip = 2003;
        // ThemeTaskPoolConfig.ExePveBeginner = 2004
        public const int ExePveBeginner = 2004;
        // ThemeTaskPoolConfig.ExePveAdvance = 2005
        public const int ExePveAdvance = 2005;
        // ThemeTaskPoolConfig.ExePvpBeginner = 2006
        public const int ExePvpBeginner = 2006;
        // ThemeTaskPoolConfig.ExePvpAdvance = 2007
        public const int ExePvpAdvance = 2007;
        // ThemeTaskPoolConfig.LegionJoin = 2008
        public const int LegionJoin = 2008;
        // ThemeTaskPoolConfig.EngineLevel = 2009
        public const int EngineLevel = 2009;
        // ThemeTaskPoolConfig.VipLevel = 2010
        public const int VipLevel = 2010;
        // ThemeTaskPoolConfig.FireworksFlipValue = 2011
        public const int FireworksFlipValue = 2011;
        // ThemeTaskPoolConfig.FireworksDailyFlipValue = 2012
        public const int FireworksDailyFlipValue = 2012;
        /// <summary>
        /// Backing fields for the lazily loaded columns. They keep their default values (null or 0)
        /// until Initialize runs InitializeGeneratedFields or a protected setter writes them.
        /// </summary>
        protected string m_Desc;
        protected int m_UnlockId;
        protected int m_ArgType;
        protected string m_DataKey;

        /// <summary>
        /// Splits ids into two bands at 1000. An Id of 1001, the value of LoginDays, gives true. An
        /// Id of 134, the value of FireworksCount, gives false.
        /// </summary>
        public bool IsSpecific { get => Id > 1000; }
        /// 备注
        public string Desc {
            // Reading Desc loads the whole row, not only this column, because Initialize fills all
            // four fields at once.
            get {
                Initialize();
                return m_Desc;
            }
            // The setter writes the field without calling Initialize. A value set this way before
            // the first read is overwritten when Initialize later loads the row while
            // m_Initialized is still false.
            protected set => m_Desc = value;
        }
        /// 关联解锁的活动ID
        public int UnlockId {
            // Same lazy pattern as Desc, backed by the integer column UnlockId.
            get {
                Initialize();
                return m_UnlockId;
            }
            protected set => m_UnlockId = value;
        }
        /// 参数类型
        public int ArgType {
            // Backed by the integer column ArgType. It loads on first read like the other
            // properties.
            get {
                Initialize();
                return m_ArgType;
            }
            protected set => m_ArgType = value;
        }
        /// 参数关键字
        public string DataKey {
            // Backed by the string column DataKey. Like every getter here, reading it loads the
            // full row first.
            get {
                Initialize();
                return m_DataKey;
            }
            protected set => m_DataKey = value;
        }

        public ThemeTaskPoolConfig() {
            // The base flag m_HasBonus is cleared for this row type. ThemeWeekCardConfig, which
            // has BonusId and BonusNum columns, sets it to true instead.
            m_HasBonus = false;
        }

        /// <summary>
        /// When m_Initialized is already true, this returns false and changes nothing. Otherwise it
        /// fills the four fields first and then returns the result of the base Initialize, so the
        /// fields are set before the base step runs.
        /// </summary>
        public override bool Initialize() {
            if (m_Initialized) { return false; }
            InitializeGeneratedFields();
            return base.Initialize();
        }

        /// <summary>
        /// NoInlining and NoOptimization make the JIT compile this as a separate, unoptimized
        /// method that is never inlined into Initialize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
            | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        void InitializeGeneratedFields() {
            // Each key string must match the row's column name exactly. Desc and DataKey are read
            // as strings, and UnlockId and ArgType as integers.
            m_Desc = QueryString("Desc");
            m_UnlockId = QueryInt("UnlockId");
            m_ArgType = QueryInt("ArgType");
            m_DataKey = QueryString("DataKey");
        }
    }
}
