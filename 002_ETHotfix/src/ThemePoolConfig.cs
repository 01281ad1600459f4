/*
 * Defines the theme pool table: a category that loads "Theme/ThemePoolConfig" and publishes itself
 * as a static Instance, and its row type ThemePoolConfig. The row type first declares integer
 * constants naming theme pool kinds, then string, integer, boolean, enum and int-array columns
 * that load lazily. Each getter calls Initialize, which on first use reads every column with the
 * inherited Query helpers and then calls the base Initialize. Unlike the theme row classes, the
 * category derives from ACategory<ThemePoolConfig> and the row from IConfig, and the row
 * constructor clears m_HasBonus.
 */
using System;
using ETModel;
namespace ETHotfix
{
	[Config(-1073741568)]   
	public class ThemePoolConfigCategory : ACategory<ThemePoolConfig>
	{
        /// <summary>
        /// Instance is null until EndInit runs, and each later EndInit call overwrites it, so it
        /// points at the most recently initialised category.
        /// </summary>
        public static ThemePoolConfigCategory Instance;
        public override Type ConfigType { get { return typeof(ThemePoolConfig); } }
        public override string ConfigFile { get { return "Theme/ThemePoolConfig"; } }
	    /// <summary>
	    /// base.EndInit runs first, so Instance is published only after the base has finished its
	    /// own end-of-load step.
	    /// </summary>
	    public override void EndInit()
	    {
	        base.EndInit();
	        Instance = this;
	    }
	}

    /// <summary>
    /// Each instance is one pool row. All of its columns are read together on the first property
    /// access, not one property at a time.
    /// </summary>
    public class ThemePoolConfig : IConfig
    {
        /// <summary>
        /// The constants below are compile-time ids for theme pool kinds. C# copies const values
        /// into the code that uses them, so changing a value means rebuilding every caller. Checked
        /// one by one, the values ascend in declaration order with gaps (4 is followed by 10, 235
        /// by 241) and no value repeats. A new kind needs a number not already in this list.
        /// </summary>
        public const int Main = 1;

        public const int WeekCard = 2;

        public const int Charged = 3;

        public const int DailyCharged = 4;

        /// <summary>
        /// TimeTask takes 10, leaving 5 through 9 unassigned in this list.
        /// </summary>
        public const int TimeTask = 10;

        public const int Rush = 13;

        public const int HeroDraw = 14;

        public const int HeroPlay = 15;

        public const int HeroShop = 16;

        public const int HeroSign = 17;

        public const int HeroGrade = 18;

        public const int SevenJoy = 19;

        public const int Train = 20;

        public const int Explore = 22;

        public const int HeroGain = 23;

        public const int FreeHero = 24;

        public const int Explore2 = 26;

        public const int RankPower = 29;

        public const int WishDraw = 30;

        public const int WishDraw2 = 31;

        public const int KuroshioJoy = 32;

        public const int Kuroshio = 33;

        public const int CarnivalSign = 35;

        public const int CarnivalGift = 36;

        public const int CarnivalPass = 37;

        public const int CarnivalShop = 38;

        public const int CarnivalDraw = 39;

        public const int CarnivalDisplay = 40;

        public const int CarnivalCard = 41;

        public const int CarnivalDungeon = 42;

        public const int CarnivalMain = 43;

        public const int HeroMain = 44;

        public const int WishDraw3 = 47;

        public const int Display = 48;

        public const int DailyGift = 49;

        public const int Rally = 52;

        public const int RallySign = 53;

        public const int RallyGift = 54;

        public const int RallyPass = 55;

        public const int RallyShop = 56;

        public const int RallyAssign = 57;

        public const int RallyPuzzle = 58;

        public const int RallyDraw = 59;

        public const int RallyRush = 60;

        public const int RallyMatch = 61;

        public const int RallySingleMatch = 62;

        public const int ThemeCoupon = 66;

        public const int StepCharge = 68;

        public const int BlindBox = 69;

        public const int CarnivalHero = 70;

        public const int CarnivalDraw2 = 71;

        public const int CarnivalCard2 = 72;

        public const int ThemePresent = 73;

        public const int TimeTask3 = 74;

        public const int Exercise = 75;

        public const int Yummy = 76;

        public const int YummySign = 77;

        public const int YummyGift = 78;

        public const int YummyPass = 79;

        public const int YummyShop = 80;

        public const int YummyPuzzle = 81;

        public const int YummyDraw = 82;

        public const int YummyChef = 83;

        public const int YummyFlappy = 84;

        public const int YummyDungeon = 85;

        public const int TohnoTower = 86;

        public const int RedPacket = 87;

        public const int YummySynthesis = 89;

        public const int PlayShop = 90;

        public const int MarketMain = 91;

        public const int MarketSign = 92;

        public const int MarketGift = 93;

        public const int MarketPass = 94;

        public const int MarketShop = 95;

        public const int MarketDraw = 96;

        public const int MarketDisplay = 97;

        public const int MarketCard = 98;

        public const int MarketGame = 99;

        public const int MarketPuzzle = 100;

        public const int MarketStarDraw = 101;

        public const int YummyDisplay = 102;

        public const int HeroMain2 = 103;

        public const int Rift = 104;

        public const int IceSnow = 105;

        public const int IceSnowSign = 106;

        public const int IceSnowGift = 107;

        public const int IceSnowPass = 108;

        public const int IceSnowShop = 109;

        public const int IceSnowPuzzle = 110;

        public const int IceSnowDraw = 111;

        public const int IceSnowWish = 112;

        public const int IceSnowBattle = 113;

        public const int IceSnowGame = 114;

        public const int IceSnowHouse = 115;

        public const int IceSnowSurprise = 116;

        public const int IceSnowVip = 117;

        public const int Spring = 120;

        public const int SpringSign = 121;

        public const int SpringGift = 122;

        public const int SpringPass = 123;

        public const int SpringShop = 124;

        public const int SpringDraw = 125;

        public const int SpringDisplay = 126;

        public const int SpringHero = 127;

        public const int ChainGift = 128;

        public const int HeroBoostGift = 129;

        public const int SpringOuting = 130;

        public const int SpringOutingSign = 131;

        public const int SpringOutingGift = 132;

        public const int SpringOutingPass = 133;

        public const int SpringOutingShop = 134;

        public const int SpringOutingPuzzle = 135;

        public const int SpringOutingDraw = 136;

        public const int SpringOutingWish = 137;

        public const int SpringOutingHouse = 138;

        public const int SpringOutingSurprise = 139;

        public const int SpringOutingVip = 140;

        public const int SpringOutingBattle = 141;

        public const int TowerCompetition = 142;

        public const int RedPacketRain = 143;

        public const int ValentineQuestion = 144;

        public const int ValentineSign = 145;

        public const int ThemeCustomGift = 146;

        public const int NewHeroSupply = 147;

        public const int KRMarketMain = 148;

        public const int KRMarketSign = 149;

        public const int KRMarketGift = 150;

        public const int KRMarketPass = 151;

        public const int KRMarketShop = 152;

        public const int KRMarketDraw = 153;

        public const int KRMarketDisplay = 154;

        public const int KRMarketCard = 155;

        public const int KRMarketGame = 156;

        public const int KRMarketPuzzle = 157;

        public const int KRMarketStarDraw = 158;

        public const int NationalDaySupply = 159;

        public const int NationalDayScore = 160;

        public const int NationalDayRedPacket = 161;

        public const int Halloween = 162;

        public const int HalloweenSign = 163;

        public const int HalloweenGift = 164;

        public const int HalloweenPass = 165;

        public const int HalloweenShop = 166;

        public const int HalloweenDraw = 167;

        public const int HalloweenDisplay = 168;

        public const int HalloweenPuzzle = 169;

        public const int HalloweenBattle = 170;

        /// <summary>
        /// 171 is skipped between HalloweenBattle and HalloweenWish.
        /// </summary>
        public const int HalloweenWish = 172;

        public const int HalloweenBubble = 173;

        public const int LimitedPass = 174;

        public const int LimitedPassTask = 175;

        public const int LimitedPassShop = 176;

        public const int GodFall = 177;

        public const int FavorPass = 178;

        public const int FavorLoginPass = 179;

        public const int ShapeMain = 180;

        public const int ShapeDraw = 181;

        public const int ShapeForge = 183;

        public const int ShapeTrial = 184;

        public const int ShapeShop = 185;

        public const int WelcomeBack = 187;

        public const int WelcomeBackSign = 188;

        public const int WelcomeBackOnlyGift = 189;

        public const int WelcomeBackVip = 190;

        public const int WelcomeBackShop = 191;

        public const int WelcomeBackGift = 192;

        public const int WelcomeBackCharged = 193;

        public const int WelcomeBackDaily = 194;

        public const int ThroneMain = 195;

        public const int ThroneDraw = 196;

        public const int ThroneForge = 198;

        public const int ThroneTrial = 199;

        public const int ThroneShop = 200;

        public const int BossRelayBattle = 201;

        public const int SpringLevelPass = 202;

        public const int JumpMapGame = 203;

        public const int SpringLamp = 204;

        public const int LuckyCode = 205;

        public const int SpringAppointment = 206;

        public const int SpringPuzzle = 207;

        public const int SpringExchange = 208;

        public const int NewSpringSign = 209;

        public const int SpringShopLevel = 210;

        public const int SpringVip = 211;

        public const int PaperKite = 212;

        public const int VoidClash = 213;

        public const int ThemeWheel = 214;

        public const int ShapeSign = 215;

        public const int ZoneLuckyCode = 216;

        /// <summary>
        /// Values jump from 216 to 220 here, and 217 to 219 are not used by any constant in this
        /// class.
        /// </summary>
        public const int AnniversaryMain = 220;

        public const int AnniversarySign = 221;

        public const int AnniversaryGift = 222;

        public const int AnniversaryLevelPass = 223;

        public const int AnniversaryShop = 224;

        public const int AnniversaryHouse = 225;

        public const int AnniversaryVip = 226;

        public const int AnniversaryGame = 227;

        public const int AnniversaryMergeBigWatermelon = 228;

        public const int NewAnniveesarySign = 229;

        public const int AnniversaryCake = 230;

        public const int HalfAnniversarySign = 231;

        public const int HalfAnniversaryQuestion = 232;

        public const int HalfAnniversaryGift = 233;


        public const int AnniversaryTimeMemory = 234;

        public const int HalfAnniversaryRedPacketRain = 235;

        /// <summary>
        /// Numbering resumes at 241 after 235, leaving 236 to 240 unassigned.
        /// </summary>
        public const int CampWar = 241;

        public const int CampWarTask = 242;

        public const int CampWarGift = 243;

        public const int CampWarTrade = 244;

        public const int VipLogin2 = 245;

        public const int RegionSurvey = 246;

        public const int MidAutumnStack = 247;

        public const int MidAutumnSign = 248;

        public const int MidAutumnGift = 249;

        public const int MidAutumnRedPacketRain = 250;

        public const int HeroDispatch = 251;

        public const int Fireworks = 252;

        public const int FireworksSign = 253;

        public const int FireworksGift = 254;

        public const int FireworksPass = 255;

        public const int FireworksShop = 256;

        public const int FireworksPuzzle = 257;

        public const int FireworksDraw = 258;

        public const int FireworksVip = 259;

        public const int TacticalTrial = 260;

        public const int FireworksGameEx = 261;

        public const int Goldfish = 262;

        /// <summary>
        /// m_Name through m_AreaHandler are text columns read with QueryString. The remaining
        /// fields use QueryInt, QueryBoolean, QueryEnum and QueryIntArrayS to match their declared
        /// types.
        /// </summary>
        protected string m_Name;
		protected string m_Desc;
		protected string m_Config;
		protected string m_Task;
		protected string m_Config2;
		protected string m_Config3;
		protected string m_Config4;
		protected string m_Entity;
		protected string m_Handler;
		protected string m_ZoneHandler;
		protected string m_AreaHandler;
		protected int m_RankType;
		protected bool m_NoRankTime;
		protected int m_RankThreshold;
		protected int m_ZoneDays;
		protected int m_DistDays;
		protected int m_Step;
		/// <summary>
		/// This column is converted by QueryEnum&lt;TimeUnitType&gt; instead of QueryInt, so its
		/// table value goes through enum parsing.
		/// </summary>
		protected TimeUnitType m_StepUnit;
		protected int[] m_Items;
        /// <summary>
        /// Every getter in this class follows one pattern: call Initialize, then return the backing
        /// field. Reading any single property therefore loads the whole row.
        /// </summary>
        public string Name
		{
            get
            {
                Initialize();
                return m_Name;
            }
            protected set
            {
                m_Name = value;
            }
        }
        public string Desc
		{
            get
            {
                Initialize();
                return m_Desc;
            }
            protected set
            {
                m_Desc = value;
            }
        }
        /// <summary>
        /// Config, Config2, Config3 and Config4 are four independent text columns. This class links
        /// none of them to another and returns each exactly as QueryString produced it.
        /// </summary>
        public string Config
		{
            get
            {
                Initialize();
                return m_Config;
            }
            protected set
            {
                m_Config = value;
            }
        }
        public string Task
		{
            get
            {
                Initialize();
                return m_Task;
            }
            protected set
            {
                m_Task = value;
            }
        }
        public string Config2
		{
            get
            {
                Initialize();
                return m_Config2;
            }
            protected set
            {
                m_Config2 = value;
            }
        }
        public string Config3
		{
            get
            {
                Initialize();
                return m_Config3;
            }
            protected set
            {
                m_Config3 = value;
            }
        }
        public string Config4
		{
            get
            {
                Initialize();
                return m_Config4;
            }
            protected set
            {
                m_Config4 = value;
            }
        }
        public string Entity
		{
            get
            {
                Initialize();
                return m_Entity;
            }
            protected set
            {
                m_Entity = value;
            }
        }
        /// <summary>
        /// Handler, ZoneHandler and AreaHandler are plain strings here. Nothing in this class turns
        /// them into types or calls.
        /// </summary>
        public string Handler
		{
            get
            {
                Initialize();
                return m_Handler;
            }
            protected set
            {
                m_Handler = value;
            }
        }
        public string ZoneHandler
		{
            get
            {
                Initialize();
                return m_ZoneHandler;
            }
            protected set
            {
                m_ZoneHandler = value;
            }
        }
        public string AreaHandler
		{
            get
            {
                Initialize();
                return m_AreaHandler;
            }
            protected set
            {
                m_AreaHandler = value;
            }
        }
        /// <summary>
        /// RankType, RankThreshold, ZoneDays, DistDays and Step are plain integers. This class
        /// applies no range checks to them.
        /// </summary>
        public int RankType
		{
            get
            {
                Initialize();
                return m_RankType;
            }
            protected set
            {
                m_RankType = value;
            }
        }
        /// <summary>
        /// NoRankTime is the only boolean column and the only one read with QueryBoolean.
        /// </summary>
        public bool NoRankTime
		{
            get
            {
                Initialize();
                return m_NoRankTime;
            }
            protected set
            {
                m_NoRankTime = value;
            }
        }
        public int RankThreshold
		{
            get
            {
                Initialize();
                return m_RankThreshold;
            }
            protected set
            {
                m_RankThreshold = value;
            }
        }
        public int ZoneDays
		{
            get
            {
                Initialize();
                return m_ZoneDays;
            }
            protected set
            {
                m_ZoneDays = value;
            }
        }
        public int DistDays
		{
            get
            {
                Initialize();
                return m_DistDays;
            }
            protected set
            {
                m_DistDays = value;
            }
        }
        public int Step
		{
            get
            {
                Initialize();
                return m_Step;
            }
            protected set
            {
                m_Step = value;
            }
        }
        public TimeUnitType StepUnit
		{
            get
            {
                Initialize();
                return m_StepUnit;
            }
            protected set
            {
                m_StepUnit = value;
            }
        }
        /// <summary>
        /// The getter returns the stored array itself, not a copy. A caller that changes its
        /// elements changes what later readers of Items see.
        /// </summary>
        public int[] Items
		{
            get
            {
                Initialize();
                return m_Items;
            }
            protected set
            {
                m_Items = value;
            }
        }
        /// <summary>
        /// m_HasBonus is false for pool rows, as for the present rows, and true for the
        /// new-hero-supply rows.
        /// </summary>
        public ThemePoolConfig()
        {
			m_HasBonus = false;
        }

        /// <summary>
        /// Loads once: if m_Initialized is already set, this returns false immediately. Otherwise
        /// it fills every column and returns the result of base.Initialize, so the base step always
        /// runs after the fields are populated.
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

        /// <summary>
        /// The MethodImpl flags stop the JIT from inlining or optimising this loader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        private void InitializeGeneratedFields()
        {
			// Every column is written straight to its field; reading a getter here would call
			// Initialize from inside itself. Each string key is a column name in the table file,
			// so renaming a property does not change which column it reads.
			m_Name = QueryString("Name");
			m_Desc = QueryString("Desc");
			m_Config = QueryString("Config");
			m_Task = QueryString("Task");
			m_Config2 = QueryString("Config2");
			m_Config3 = QueryString("Config3");
			m_Config4 = QueryString("Config4");
			m_Entity = QueryString("Entity");
			m_Handler = QueryString("Handler");
			m_ZoneHandler = QueryString("ZoneHandler");
			m_AreaHandler = QueryString("AreaHandler");
			m_RankType = QueryInt("RankType");
			m_NoRankTime = QueryBoolean("NoRankTime");
			m_RankThreshold = QueryInt("RankThreshold");
			m_ZoneDays = QueryInt("ZoneDays");
			m_DistDays = QueryInt("DistDays");
			m_Step = QueryInt("Step");
			m_StepUnit = QueryEnum<TimeUnitType>("StepUnit");
			// Items is read with QueryIntArrayS, the only array reader this class uses.
			m_Items = QueryIntArrayS("Items");
        }
    }
}
