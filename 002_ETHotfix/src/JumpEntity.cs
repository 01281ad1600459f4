namespace ETHotfix
{
    /// <summary>
    /// 系统功能ID
    /// </summary>
    public enum JumpType
    {
        /// <summary>
        /// Zero is the enum default, so an unset or missing jump target reads as no feature.
        /// </summary>
        None                   = 0,   //无功能
        
        /// <summary>
        /// IDs run without gaps from 1 to 277; append new features after the last one so no
        /// existing number shifts.
        /// </summary>
        Adventure              = 1,   //冒险
        Battle                 = 2,   //战斗
        Explore                = 3,   //物资探险
        QuickExplore           = 4,   //快速探险
        RewardBoard            = 5,   //日常悬赏
        ChapterAchieve         = 6,   //章节成就
        OnlineReward           = 7,   //在线奖励
        Home                   = 8,   //自家
        
        /// <summary>
        /// ItemSourceType reuses many of these names with other numbers, e.g. NormalDraw is 9 here
        /// and 61 there.
        /// </summary>
        NormalDraw             = 9,   //普通抽卡
        Draw                   = 10,   //高级抽卡
        FriendDraw             = 11,   //友谊祈灵
        RaceDraw               = 12,   //种族召唤 采集
        RaceDraws              = 13,   //种族召唤 十连抽
        DrawSenior             = 14,   //许愿池-招魂
        RaceDrawAccu           = 15,   //种族召唤累计
        
        /// <summary>
        /// Hero feature IDs are split: HeroQuality to HeroResonate sit at 16–18, while Hero and
        /// HeroEquip sit at 84–85.
        /// </summary>
        HeroQuality            = 16,   //英雄进阶
        HeroDismiss            = 17,   //英雄遣散
        HeroResonate           = 18,   //英雄共鸣
        SystemRank             = 19,   //排行榜
        CaptionFoundryEmblem   = 20,   //制造铺 纹章制造
        CaptionFoundryEquip    = 21,   //制造铺 装备制造
        CastleEngine           = 22,   //动力反应堆
        ArkLab                 = 23,   //方舟实验室
        ShapeDraw              = 24,   //形状试炼
        PowerChip              = 25,   //业力熔炉
        Picture                = 26,   //收藏馆
        HeroBless              = 27,   //英雄祝福
        MonsterAtlas           = 28,   //怪兽图鉴
        Legion                 = 29,   //寒蝉俱乐部
        LegionDonate           = 30,   //寒蝉俱乐部 捐赠
        LegionHelp             = 31,   //寒蝉俱乐部 帮助
        LegionZodiac           = 32,   //寒蝉俱乐部 十二辰
        LegionBoss             = 33,   //寒蝉俱乐部 闯关
        LegionWar              = 34,   //寒蝉俱乐部 疯人院
        Artifact               = 35,   //神器
        Forge                  = 36,   //进藏
        WorldTree              = 37,   //世界树
        Drone                  = 38,   //无人机
        HeroSpirit             = 39,   //魂玉系统
        HeroSpiritChapter      = 40,   //魂玉系统副本
        HeroSpiritDraw         = 41,   //魂玉系统抽卡
        Wild                   = 42,   //荒野
        Lode                   = 43,   //鸿沟之战
        LodeBoss               = 44,   //公会闯关
        Tower                  = 45,   //神之宝塔
        SecretMap              = 46,   //密图
        SecretMapArchive       = 47,   //密图-资料
        ZoneDan                = 48,   //区服段位
        DiamondAdventure       = 49,   //钻石冒险
        RaceTower              = 50,   //种族试炼
        Remnant                = 51,   //神域遗落
        /// <summary>
        /// Trial and JobTrial (82) carry the same 兼职冒险 label but are distinct IDs.
        /// </summary>
        Trial                  = 52,   //兼职冒险
        Exercise               = 53,   //演武场
        /// <summary>
        /// Tohno is 54 here, 30 in ItemSourceType and 95000 in LevelType; the enums are separate
        /// number spaces.
        /// </summary>
        Tohno                  = 54,   //契约战
        DailyBoss              = 55,   //日常boss
        CastleTrain            = 56,   //训练营
        TrainCampLow           = 57,   //低阶训练营
        TrainCampHigh          = 58,   //高阶训练营
        LadderHall             = 59,   //天梯
        /// <summary>
        /// Ladder (60) and Arena (61) both sit under 天梯 alongside LadderHall (59); each is its own
        /// target.
        /// </summary>
        Ladder                 = 60,   //天梯 段位
        Arena                  = 61,   //天梯 竞技场
        CastlePeak             = 62,   //巅峰之战
        RemnantGift            = 63,   //神域遗落礼包
        RemnantGShop           = 64,   //神域遗落物资站
        GodRegion              = 65,   //众神祈福
        /// <summary>
        /// HomeGuard is 66 here, while LevelType.HomeGuard is 115000.
        /// </summary>
        HomeGuard              = 66,   //自家守护
        ProvingGround          = 67,   //检验场
        DiceMap                = 68,   //骰子棋盘
        DiceMapBuy             = 69,   //骰子棋盘购买体力
        TrialTower             = 70,   //无尽试炼
        ZoneCup                = 71,   //区服杯
        ZoneCupVote            = 72,   //区服杯投票
        GloryJourney           = 73,   //光辉旅程
        GloryJourneyCard       = 74,   //光辉旅程决策卡
        LegionCup              = 75,   //公会联赛骰子塔
        LegionCupVote          = 76,   //公会联赛骰子塔投票
        ChallengeDungeon       = 77,   //荣耀副本
        Fishing                = 78,   //钓鱼活动
        HeroPoetry             = 79,   //诗词大赛
        HolyVault              = 80,   //圣所用贤
        Maze                   = 81,   //迷宫寻宝
        JobTrial               = 82,   //兼职冒险(和领地协议战决斗分开定义)
		/// <summary>
		/// MaxWild is a regular ID in the sequence; the hero section continues right after it at
		/// 84.
		/// </summary>
		MaxWild                = 83,   //限制体力最大值
		//***英雄系统***
		Hero                   = 84,   //人物系统
        HeroEquip              = 85,   //装备
        HeroThrone             = 86,   //王座
        Team                   = 87,   //编队 
        //***任务系统***
        DailyTask              = 88,   //每日任务
        MainTask               = 89,   //主线和章节成就
        WeeklyTask             = 90,   //周常任务
        //***小怪兽系统***
        GoblinBox              = 91,   //小怪兽
        Supply                 = 92,   //商城 
        WeelyPack              = 93,   //周礼包
        PassBonusTwo           = 94,   //通行证礼包
        Chat                   = 95,   //聊天
        //***许愿池***
        Part                   = 96,   //模块仓库-模块总览-模块合成
        PartArmor              = 97,   //装甲强化
        PartTurret              = 98,   //催化炮台
        PartArmy               = 99,   //储能分队
        //***好友系统***
        Friend                 = 100,  //好友
        Handbook               = 101,  //图鉴
        Handbook3              = 102,  //图鉴3.0
        //***助手***
        Assistant              = 103,  //助手
        GoldPresent            = 104,  //聚金金榜
        Mail                   = 105,  //系统邮件
        //***仓库转换容器***
        ComposeStardust        = 106,   //将魂商店
        DailyShop              = 107,   //日常商城
        DismissShop            = 108,   //遣散商城
        LadderShop             = 109,   //天梯商城
        LadderShopPro          = 110,   //天梯商店Pro
        LegionShop             = 111,   //寒蝉商店Pro
        TrialShop              = 112,   //冒险点商店
        RaceShop               = 113,   //种族商店
        RemnantShop            = 114,   //遗落商店
        MysticalShop           = 115,   //神秘商店
        RaceTowerShop          = 116,   //种族神殿商店
        ZoneDanShop            = 117,   //属性争霸商店
        CastlePeakShop         = 118,   //巅峰之战商店
        DiceShop               = 119,   //骰子棋盘商店
        PartShop               = 120,   //模块合成商店(成就总览商店)
        TrialTowerShop         = 121,   //无尽试炼扫荡商店
        ZoneCupShop            = 122,   //区服杯商店
        EmblemShop             = 123,   //纹章商店
        GloryJourneyShop       = 124,   //光辉旅程商城
        AbyssShop              = 125,   //深渊副本商店
        HeroSpiritShop         = 126,   //小怪兽商店(直接复用)
        FishShop               = 127,   //钓鱼活动商城
        HolyVaultShop          = 128,    //圣所用贤商店
        DailyChargeShop        = 129,   //每日充值商店
		MazeShop               = 130,   //无敌送礼商店
        /// <summary>
        /// GodFallShop has no label; its feature pairs with GodFall (254).
        /// </summary>
        GodFallShop = 131,
        //***运营活动***
        ActivityPreview        = 132,   //活动预览
        ActivityTrain          = 133,   //活动地图
        ActivityTrainTwo       = 134,   //新版活动能力
        ActivityAdventure      = 135,   //游记活动
        Ads                    = 136,   //看广告
        Sign                   = 137,   //签到
        /// <summary>
        /// FreeDraw (138) is a separate target from NormalDraw (9); GlobalAttrRequire.FreeDraw uses
        /// 30.
        /// </summary>
        FreeDraw               = 138,   //免费抽卡
        SprintPower            = 139,   //领地本系统 
        SevenJoy               = 140,   //登录玩法（七登乐）
        SprintGrow             = 141,   //新成长系统
        QQGroup                = 142,   //QQ群
        DressGift              = 143,   //时装宝箱（历练碎片）
        DressShop              = 144,   //皮肤钱包
        UnitToDressShop        = 145,   //星封盒
        ThemeWishDraw3         = 146,   //主题三期许愿卡抽卡
        ThemeDailyGift         = 147,   //主题三日礼包(主题每日礼包)
        ThemeChargeGift        = 148,      //第28期强制指引--测试员礼包
        ThemeDiamondGift       = 149,   //主题三日礼包(主题钻石礼包 )
        ThemeTohnoTower        = 150,   //主题爬塔
        CarnivalSign           = 151,   //狂欢节--签到
        CarnivalGift           = 152,   //狂欢节--礼包
        CarnivalPass           = 153,   //狂欢节--通行证
        CarnivalDraw           = 154,   //狂欢节--抽奖
        CarnivalDisplay        = 155,   //狂欢节--展示
        CarnivalCard           = 156,   //狂欢节--决策卡
        CarnivalDungeon        = 157,   //狂欢节--副本
        YummyFlappy            = 158,    //小怪兽副本
        RallySign              = 159,    //综合狂欢--签到
        RallyGift              = 160,    //综合狂欢--礼包
        RallyPass              = 161,    //综合狂欢--通行证
        RallyAssign            = 162,    //综合狂欢--布阵
        RallyPuzzle            = 163,    //综合狂欢--题库
        RallyRush              = 164,    //综合狂欢--冲刺
        RallyMatch             = 165,    //综合狂欢--争锋
        RallyDraw              = 166,    //综合狂欢--抽奖
        YummySign              = 167,     //小怪兽的点心--签到
        YummyGift              = 168,     //小怪兽的点心--礼包
        YummyPass              = 169,     //小怪兽的点心--通行证
        YummyShop              = 170,     //小怪兽的点心--杂物店
        YummyPuzzle            = 171,     //小怪兽的点心--奇趣秘转
        YummyDraw              = 172,     //小怪兽的点心--旋转抽鱼排
        YummyChef              = 173,     //小怪兽的点心--笨蛋厨师
        YummySynthesis         = 174,     //小怪兽的点心--合成小怪兽
        YummyDungeon           = 175,     //小怪兽的点心--连连看
        YummyDisplay           = 176,     //小怪兽的点心--展示
        MarketSign             = 177,     //新服市场--签到
        MarketGift             = 178,     //新服市场--礼包
        MarketPass             = 179,     //新服市场--通行证
        MarketShop             = 180,     //新服市场--补给
        MarketPuzzle           = 181,     //新服市场--奇趣秘转
        MarketDraw             = 182,     //新服市场--全卡池大盲盒
        MarketStarDraw         = 183,     //新服市场--全卡池小盲盒
        MarketBoss             = 184,     //新服市场--世界乱斗
        MarketCard             = 185,     //新服市场--政策
        MarketDisplay          = 186,     //新服市场--展示
        /// <summary>
        /// KRMarket IDs mirror Market IDs entry for entry, offset by 10: MarketSign 177 pairs with
        /// KRMarketSign 187.
        /// </summary>
        KRMarketSign           = 187,    //韩服新服市场--签到
        KRMarketGift           = 188,    //韩服新服市场--礼包
        KRMarketPass           = 189,    //韩服新服市场--通行证
        KRMarketShop           = 190,    //韩服新服市场--补给
        KRMarketPuzzle         = 191,    //韩服新服市场--奇趣秘转
        KRMarketDraw           = 192,    //韩服新服市场--全卡池大盲盒
        KRMarketStarDraw       = 193,    //韩服新服市场--全卡池小盲盒
        KRMarketBoss           = 194,    //韩服新服市场--世界乱斗
        KRMarketCard           = 195,    //韩服新服市场--政策
        KRMarketDisplay        = 196,    //韩服新服市场--展示
        SpringSign             = 197,    //异域之春--春华初荐
        SpringGift             = 198,    //异域之春--东风迎春礼
        SpringPass             = 199,    //异域之春--春风得意
        SpringShop             = 200,    //异域之春--春泽苍生
        SpringDraw             = 201,    //异域之春--百花齐放
        SpringDisplay          = 202,    //异域之春--春意盎然
        SpringDungeon          = 203,    //异域之春--春日诗词
        SpringBird             = 204,    //异域之春--春分放梦
        SpringLuck             = 205,    //异域之春--风中韵律【幸运星】
        /// <summary>
        /// SpringExchange (206) shares the 春分放梦 label with SpringBird (204); they are distinct
        /// targets.
        /// </summary>
        SpringExchange         = 206,    //异域之春--春分放梦【兑换】
        SpringPuzzle           = 207,    //异域之春--奇趣秘转【诗词问答】
        SpringAppointment      = 208,    //异域之春--樱花之约【约会宝箱】
        SpringVip              = 209,    //异域之春--青峰VIP【登仙台】
        SpringLamp             = 210,    //异域之春--玩火自焚【赤红灯会】
        SpringJumpMapGame      = 211,    //异域之春--乘鸾赴约【鹊桥仙游】
        DodgeBall              = 212,     //冰雪祭--虚弱诅咒
        IceSnowSign            = 213,    //冰雪祭--幻影之门
        IceSnowGift            = 214,    //冰雪祭--冻结海峡
        IceSnowPass            = 215,    //冰雪祭--风雪平原
        IceSnowShop            = 216,    //冰雪祭--冰原宝藏
        IceSnowPuzzle          = 217,    //冰雪祭--困难迷宫
        IceSnowDraw            = 218,    //冰雪祭--漩涡冰海
        IceSnowMan             = 219,    //冰雪祭--冰巨人掉落
        IceSnowWish            = 220,    //冰雪祭--冬堡巡游
        IceSnowHouse           = 221,    //冰雪祭--幻影之境
        IceSnowVip             = 222,    //冰雪祭--寒潮特权
        SpringOutingSign       = 223,   //春行记--春游序章
        SpringOutingGift       = 224,   //春行记--眺望古城
        SpringOutingPass       = 225,   //春行记--年枝樱城
        SpringOutingShop       = 226,   //春行记--年枝典当行
        SpringOutingPuzzle     = 227,   //春行记--春日节
        SpringOutingDraw       = 228,   //春行记--春游盲盒
        SpringOutingWish       = 229,   //春游记--春游之旅【许愿池】
        SpringOutingMan        = 230,   //春行记--寻春漫游
        SpringOutingGame       = 231,   //春行记--无尽之门
        SpringOutingHouse      = 232,   //春行记--春日之环
        SpringOutingVip        = 233,   //春行记--年枝古城
        HalloweenSign          = 234,   //万圣前夜--签到
        HalloweenGift          = 235,   //万圣前夜--礼包
        HalloweenPass          = 236,   //万圣前夜--通行证
        HalloweenShop          = 237,   //万圣前夜--商店
        HalloweenDraw          = 238,   //万圣前夜--抽奖
        HalloweenDisplay       = 239,   //万圣前夜--展示
        HalloweenPuzzle        = 240,   //万圣前夜--解谜
        HalloweenMan           = 241,   //万圣前夜--是谁掉落
        HalloweenWish          = 242,   //万圣前夜--死亡呼唤
        HalloweenBubble        = 243,   //万圣前夜--传送地图
        /// <summary>
        /// Anniversary targets 244–253 reuse Spring labels yet are their own IDs; ItemSourceType
        /// holds the same order at 241–250.
        /// </summary>
        AnniversarySign        = 244,   //周年庆--签到
        AnniversaryLuck        = 245,   //周年庆--风中韵律
        AnniversaryDraw        = 246,   //周年庆--百花齐放
        AnniversaryBoss        = 247,   //周年庆--历练之径
        AnniversaryMergeBigWatermelon = 248,   //周年庆--周年点心
        AnniversaryShop        = 249,   //周年庆--春游宝箱
        AnniversaryHouse       = 250,   //周年庆--战火蔓延
        AnniversaryPass        = 251,   //周年庆--登仙台
        AnniversaryGift        = 252,   //周年庆--濯水足以汤山
        AnniversaryVip         = 253,   //周年庆--春日乐章
        /// <summary>
        /// GodFall has no label; it closes the activity block before the paid packs start at 255.
        /// </summary>
        GodFall                = 254,
        //***付费礼包***
        FromFirstCharge        = 255,   //首充
        /// <summary>
        /// SevenLogin is 256 here and 12 in ItemSourceType; SevenJoy (140) is a different target.
        /// </summary>
        SevenLogin             = 256,   //七日签到
        DiamondPack            = 257,   //钻石礼包
        DailyPack              = 258,   //日常礼包
        MonthlyCard            = 259,   //月卡
        GrowthPack             = 260,   //成长特惠
        ShapePack              = 261,   //形状特惠
        TimeGiftPack           = 262,   //选召限时礼包
        DailyDeal              = 263,   //每日特惠
        MonthlyPack            = 264,   //月度礼包
        FeatureCard            = 265,   //舰队特惠
        FundTower              = 266,    //基金--通天塔
        FundTitle              = 267,    //基金--成就
        /// <summary>
        /// CollectDecompose sits in the paid-pack block by number only; its label is material
        /// decomposition.
        /// </summary>
        CollectDecompose        = 268,    //采集材料分解
        FromFirstChargeDress   = 269,  //英雄钱包首充
		
        /// <summary>
        /// IDs 270–277 follow the paid packs; the next new feature takes 278.
        /// </summary>
        VoidClash = 270, //混沌战线
        VoidClashShop=271, //混沌战线商店

        GodRegionShop = 272,    //众神祈福商店
        DestinyArenaShop = 273,  //命运战场商店
        EngramForge  = 274, //刻印铸造
        DestinyArena     = 275,   //战术演练
        /// <summary>
        /// CampWar is 276 here, 258 in ItemSourceType and 390000 in LevelType.
        /// </summary>
        CampWar          = 276,   // 阵营站
        WildRoar         = 277,   // 式神野动
        /// <summary>
        /// Max is a ceiling far above the last ID (277), not a feature; ItemSourceType.Max uses the
        /// same 10000.
        /// </summary>
        Max                    = 10000

    }

    /// <summary>
    /// Mode of the 演武场; zero is the unset default, as in ExerciseLevelType.None.
    /// </summary>
    public enum ExerciseType
    {
        None                = 0,

        Pve                 = 1,//pve

        Pvp                 = 2,//pvp
    }


}
