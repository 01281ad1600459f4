namespace ETHotfix
{
    /// <summary>
    /// Plain int constants, not an enum; 0 means no child type.
    /// </summary>
    public static class ItemChildType
    {
        public const int None           = 0;//无
        public const int HeroSpirit     = 1;//魂玉
        public const int HeroSpiritAdv  = 2;//魂玉扩展
        public const int EngramForgeItem  = 3;//刻印铸造
        public const int Dress          = 5;//皮肤 (Figure items; 5 is the dress kind of the figure flags)
    }

    /// <summary>
    /// Numbers differ from JumpType even where names match (DailyTask is 1 here and 88 there), so
    /// convert by name or table, never by cast.
    /// </summary>
    public enum ItemSourceType
    {
        /// <summary>
        /// Zero is the default for an unset source.
        /// </summary>
        None = 0,
        DailyTask = 1, //每日任务(如果有这个类型则每日任务自动领取， 不管前端面板开关)
        RaceDraw = 2, //召唤屋 采集
        FieldShop = 3, //野外商店
        Explore = 4, //探险 探索
        Lode = 5, //鸿沟之战
        TimeGiftPack = 6, //礼包商店中的“时间段刷新礼包”
        Friend = 7, //好友赠送
        LadderShopPro = 8, //天梯商店Pro类型商店
        QuickExplore = 9, //快速探险(增加的数量)
        FriendDraw = 10, //抽卡屋中的友谊祈灵

        FromFirstCharge = 11, //首充得到的物品
        SevenLogin = 12, //七日签到得到的物品

        /// <summary>
        /// Draw (13) and NormalDraw (61) are separate sources; each maps to its own JumpType value.
        /// </summary>
        Draw = 13, //普通抽卡得到的物品(抽卡屋中的“碎片祈灵点”)
        Tower = 14, //闯塔奖励
        SecretMap = 15, //小地图减少内容奖励
        Remnant = 16, //神域遗落开宝箱得到
        LadderShop = 17, //天梯商店
        DismissShop = 18, //遣散商店
        ComposeStardust = 19, //将魂碎片仓库上的将魂合成商店
        DailyBossKind = 20, //日常boss种族奖励发放
        DailyPack = 21, //物资店内的“神秘礼包”商品
        ActivityPreview = 22, //游记活动副本内
        WeelyPack = 23, //物资店内的“情报礼包”商品
        CastleGrow = 24, //王座成长宝箱
        DailyDeal = 25, //物资店内的“机密档案”商品
        ActivityAdventure = 26, //游记活动通行证
        LegionHelp = 27, //公会内“求助”获得
        RaceTower = 28, //种族试炼玩法
        Trial = 29, //功能开启玩法
        Tohno = 30, //契约战玩法
        Ladder = 31, //天梯排位结算
        Arena = 32, //竞技场排行结算
        ShapeDraw = 33, //形状试炼抽卡
        LegionBoss = 34, //公会闯关定挡
        LegionDonate = 35, //公会捐赠(物品直接存在跨服)
        DiamondPack = 36, //钻石礼包
        LegionWar = 37, //公会大决战
        HeroDismiss = 38, //英雄遣散
        MysticalShop = 39, //神秘商店
        RaceShop = 40, //种族商店
        RemnantShop = 41, //神域商店
        Adventure = 42, //式神奇谈
        TrialShop = 43, //试炼店
        LegionShop = 44, //公会商店
        DrawSenior = 45, //召唤屋招魂
        MonthlyCard = 46, //月度卡
        WeeklyTask = 47, //周常任务
        LodeBoss = 48, //公会闯关
        EngineToExplore = 49, //小怪兽能量转物资探险
        VipToShop = 50, //vip奖励
        RaceDraws = 51, //种族十抽
        RewardBoard = 52, //日常悬赏
        LimitHero = 53, //限时英雄
        CastleEngine = 54, //王座 反应堆 得到王座货币和矿石
        CastlePeak = 55, //巅峰之战
        ZoneDan = 56, //属性争霸
        TrainCampLow = 57, //低阶训练营抽卡
        TrainCampHigh = 58, //高阶训练营抽卡
        RaceTowerShop = 59, //种族神殿商店
        ZoneDanShop = 60, //属性争霸商店
        NormalDraw = 61, //普通抽卡
        ThemeWishDraw3 = 62, //主题三期许愿卡抽卡
        ThemeDailyGift = 63, //主题三日礼包
        /// <summary>
        /// ThemeChargeGift and ThemeDiamondGift repeat ThemeDailyGift's label but are distinct
        /// values 63–65; go by the number.
        /// </summary>
        ThemeChargeGift = 64, //主题三日礼包
        ThemeDiamondGift = 65, //主题三日礼包

        CarnivalSign = 66, //三界综合狂欢节·签到
        CarnivalGift = 67, //三界综合狂欢节·礼包
        CarnivalPass = 68, //三界综合狂欢节·通行证
        CarnivalDraw = 69, //三界综合狂欢节·抽奖
        CarnivalDisplay = 70, //三界综合狂欢节·活动展示
        CarnivalCard = 71, //三界综合狂欢节·政策
        CarnivalDungeon = 72, //三界综合狂欢节·副本

        /// <summary>
        /// Rally entries repeat the Carnival labels of 66–72, yet are separate sources 73–80.
        /// </summary>
        RallySign = 73, //三界综合狂欢节·签到
        RallyGift = 74, //三界综合狂欢节·礼包
        RallyPass = 75, //三界综合狂欢节·通行证
        RallyAssign = 76, //三界综合狂欢节·布阵
        RallyPuzzle = 77, //三界综合狂欢节·题库
        RallyRush = 78, //三界综合狂欢节·冲刺
        RallyMatch = 79, //三界综合狂欢节·争锋
        RallyDraw = 80, //三界综合狂欢节·抽奖

        RemnantGift = 81, //神域试炼礼包
        GodRegion = 82, //众神祈福激活信仰
        CastlePeakShop = 83, //巅峰之战商店
        MonthlyPack = 84, //月度礼包
        DiceMap = 85, //骰子棋盘
        DiceMapBuy = 86, //骰子棋盘购买体力
        Part = 87, //储能模块(储能仓库发放)
        TrialTower = 88, //无尽试炼
        DiceShop = 89, //骰子棋盘-商店
        PartShop = 90, //储能模块(成就总览商店)
        TrialTowerShop = 91, //无尽试炼扫荡商店
        GoldPresent = 92, //金榜
        YummyFlappy = 93, //小怪兽的点心-和爱心一起飞
        YummySign = 94, //小怪兽的点心-签到
        YummyGift = 95, //小怪兽的点心-礼包
        YummyPass = 96, //小怪兽的点心-通行证
        YummyShop = 97, //小怪兽的点心-物资站

        YummyPuzzle   = 98, //小怪兽的点心-奇趣秘转
        YummyDraw     = 99, //小怪兽的点心-旋转抽鱼排
        YummyChef     = 100, //小怪兽的点心-笨蛋厨师
        YummySynthesis= 101, //小怪兽的点心-合成小怪兽
        YummyDungeon  = 102, //小怪兽的点心-节日副本
        ZoneCupShop   = 103, //区服杯-商店
        ZoneCup       = 104, //区服杯-骰子塔

        MarketSign    = 105, //新服市场·签到
        MarketGift    = 106, //新服市场·礼包
        MarketPass    = 107, //新服市场·通行证
        MarketShop    = 108, //新服市场·补给
        MarketPuzzle  = 109, //新服市场·奇趣秘转
        MarketDraw    = 110, //新服市场·全卡池大盲盒
        MarketStarDraw= 111, //新服市场·全卡池小盲盒
        MarketBoss    = 112, //新服市场·世界乱斗
        MarketCard    = 113, //新服市场·政策
        MarketDisplay = 114, //新服市场·展示
        EmblemShop    = 115, //纹章商店
        Soul          = 116, //灵魂宝石
        YummyDisplay  = 117, //小怪兽的点心-展示

        GloryJourney     = 118, //光辉旅程
        GloryJourneyShop = 119, //光辉旅程商城
        GloryJourneyCard = 120, //光辉旅程-政策

        Abyss            = 121, //深渊
        AbyssShop        = 122, //深渊副本商店

        ChallengeDungeon = 123, //荣耀副本
        ChapterAchieve   = 124, //主线章节成就

        /// <summary>
        /// 125–130 are unused; the ice-snow block starts at 131.
        /// </summary>
        IceSnowSign = 131,    //冰雪祭--幻影之门
        IceSnowGift = 132,    //冰雪祭--冻结海峡
        IceSnowPass = 133,    //冰雪祭--风雪平原
        IceSnowShop = 134,    //冰雪祭--冰原宝藏
        IceSnowPuzzle = 135,    //冰雪祭--困难迷宫
        IceSnowDraw = 136,    //冰雪祭--漩涡冰海
        DodgeBall = 137,    //冰雪祭--虚弱诅咒
        IceSnowMan = 138,    //冰雪祭--冰巨人掉落
        IceSnowWish = 139,    //冰雪祭--冬堡巡游
        IceSnowHouse = 140,    //冰雪祭--幻影之境
        IceSnowVip = 141,    //冰雪祭--寒潮特权
        DressGift = 142,    //时装宝箱历练碎片

        /// <summary>
        /// 143–150 are unused; the spring block starts at 151.
        /// </summary>
        SpringSign = 151,     //异域之春--春华初荐
        SpringGift = 152,     //异域之春--东风迎春礼
        SpringPass = 153,     //异域之春--春风得意
        SpringShop = 154,     //异域之春--春泽苍生
        SpringDraw = 155,     //异域之春--百花齐放
        SpringDisplay = 156,     //异域之春--春意盎然
        SpringDungeon = 157,     //异域之春--春日诗词
        SpringBird = 158,     //异域之春--春分放梦
        /// <summary>
        /// LegionCup (159) onward leave the spring block, though numbering continues without a gap.
        /// </summary>
        LegionCup = 159,  //公会联赛骰子塔
        Fishing  = 160,  //钓鱼活动奖励
        FishShop = 161,  //钓鱼活动商店
        HolyVaultShop = 162,  //圣所用贤商店
        HolyVault     = 163,  //圣所用贤卡池获得
        DailyChargeShop    = 164,  //每日充值商店 
        /// <summary>
        /// KRMarket entries mirror Market 105–114 in the same order, offset by 60: MarketSign 105
        /// pairs with KRMarketSign 165.
        /// </summary>
        KRMarketSign = 165, //韩服新服市场·签到
        KRMarketGift = 166, //韩服新服市场·礼包
        KRMarketPass = 167, //韩服新服市场·通行证
        KRMarketShop = 168, //韩服新服市场·补给
        KRMarketPuzzle = 169, //韩服新服市场·奇趣秘转
        KRMarketDraw = 170, //韩服新服市场·全卡池大盲盒
        KRMarketStarDraw = 171, //韩服新服市场·全卡池小盲盒
        KRMarketBoss = 172, //韩服新服市场·世界乱斗
        KRMarketCard = 173, //韩服新服市场·政策
        KRMarketDisplay = 174, //韩服新服市场·展示
        
        HalloweenSign = 175, //万圣前夜-鬼魅出没-签到
        HalloweenGift = 176, //万圣前夜-鬼魅出没-礼包
        HalloweenPass = 177, //万圣前夜-鬼魅出没-通行证
        HalloweenShop = 178, //万圣前夜-鬼魅出没-商店
        HalloweenDraw = 179, //万圣前夜-鬼魅出没-抽奖
        HalloweenDisplay = 180, //万圣前夜-鬼魅出没-展示
        HalloweenPuzzle = 181, //万圣前夜-鬼魅出没-解谜
        HalloweenMan = 182, //万圣前夜-鬼魅出没-是谁掉落
        HalloweenWish = 183, //万圣前夜-鬼魅出没-死亡呼唤
        HalloweenBubble = 184, //万圣前夜-鬼魅出没-传送地图

        /// <summary>
        /// GodFallShop and GodFall are 185 and 186 here, but 131 and 254 in JumpType.
        /// </summary>
        GodFallShop = 185,
        GodFall = 186,
 
        MazeShop = 187,   //无敌送礼商店
        LimitShape = 188,  //限时形状抽卡
		Maze                   = 189,   //迷宫解密
        DressShopGift = 190,    //皮肤钱包--打开对应英雄皮肤钱包item的材料
        HeroSpiritDraw = 191,
        HeroSpiritShop = 192,

        /// <summary>
        /// 193 is unused between HeroSpiritShop (192) and DressShopGiftTip.
        /// </summary>
        DressShopGiftTip = 194,   //皮肤钱包预告
        CollectDecompose = 195,   //采集材料分解
        JobTrial = 196,	//兼职厨师
        UnitToDressShop = 197,   //星封盒

        /// <summary>
        /// Shares UnitToDressShop's label; 197 and 198 stay separate sources.
        /// </summary>
        UnitToDressShopEx = 198,   //星封盒


        ThemeDressPuzzle = 199, //时装主题奇趣秘转直接获得

        SevenJoyGift = 200, // 异域之春atlasId 171 代表 SignAtlasId 活动入口礼包发放  X集异域之春

		FromFirstChargeDress = 201,   //英雄皮肤首充

        /// <summary>
        /// 202–209 are unused; these spring entries continue at 210.
        /// </summary>
        SpringLuck = 210,     //异域之春--风中韵律【幸运星】
        SpringExchange = 211,     //异域之春--春分放梦【兑换】
        SpringPuzzle = 212,     //异域之春--奇趣秘转【诗词问答】
        SpringAppointment = 213,     //异域之春--樱花之约【约会宝箱】
        SpringVip = 214,     //异域之春--青峰VIP【登仙台】
        SpringLamp = 215,     //异域之春--玩火自焚【赤红灯会】
        SpringJumpMapGame = 216,     //异域之春--乘鸾赴约【鹊桥仙游】
        NewSpringSign = 217,

        /// <summary>
        /// The order differs from JumpType: Game is 224 and Wish 225 here, while JumpType puts Wish
        /// at 229 before Man at 230.
        /// </summary>
        SpringOutingSign = 218,   //春行记--春游序章
        SpringOutingGift = 219,   //春行记--眺望古城
        SpringOutingPass = 220,   //春行记--年枝樱城
        SpringOutingShop = 221,   //春行记--年枝典当行
        SpringOutingPuzzle = 222,   //春行记--春日节
        SpringOutingDraw = 223,   //春行记--春游盲盒
        SpringOutingGame = 224,   //春行记--无尽之门
        SpringOutingWish = 225,   //春行记--许愿池
        SpringOutingHouse = 226,   //春行记--春日之环
        SpringOutingVip = 227,   //春行记--年枝古城
        HeroPicture = 228,   //收藏家(人物背包)
        SpringOutingMan = 229,   //春行记--寻春漫游

        /// <summary>
        /// 233–240 are unused after GodRegionShop (232).
        /// </summary>
        VoidClash = 230,   //混沌战线
        VoidClashShop = 231,   //混沌战线商店
        GodRegionShop = 232,   //众神祈福商店

        /// <summary>
        /// Anniversary entries keep JumpType's order, offset by 3: AnniversarySign is 241 here and
        /// 244 there.
        /// </summary>
        AnniversarySign = 241,   //周年庆--签到
        AnniversaryLuck = 242,   //周年庆--风中韵律
        AnniversaryDraw = 243,   //周年庆--百花齐放
        AnniversaryBoss = 244,   //周年庆--历练之径
        AnniversaryMergeBigWatermelon = 245,   //周年庆--周年点心
        AnniversaryShop = 246,   //周年庆--春游宝箱
        AnniversaryHouse = 247,   //周年庆--战火蔓延
        AnniversaryPass = 248,   //周年庆--登仙台
        AnniversaryGift = 249,   //周年庆--濯水足以汤山
        AnniversaryVip = 250,   //周年庆--春日乐章

        DestinyArenaShop = 251,   //命运战场商店
        /// <summary>
        /// The three EngramForge sources 252–254 split one feature by draw, return and custom;
        /// JumpType has a single EngramForge (274).
        /// </summary>
        EngramForgeFromDraw = 252,   //刻印铸造--抽取
        EngramForgeFromBack = 253,   //刻印铸造--返还
        EngramForgeFromCustom = 254,   //刻印铸造--定制
        DestinyArena = 255,   //战术演练
        DestinyArenaExercise = 256,
        Ads = 257,   //看广告
        CampWar = 258,   //阵营战
        WildRoar = 259,   //式神野动
        /// <summary>
        /// Max is a ceiling far above the last source (259), not a source; JumpType.Max is also
        /// 10000.
        /// </summary>
        Max = 10000,
        
    }
}
