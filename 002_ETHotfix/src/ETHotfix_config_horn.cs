namespace ETHotfix
{
    /// <summary>
    /// HeroSSLevel and HeroSSSLevel equal HeroGrowLimitLevel_0 and _1 (50 and 80) but are separate
    /// constants; changing one leaves the other.
    /// </summary>
    public static class HornConstant
    {
        /// <summary>
        /// 英雄SS级
        /// </summary>
        public const int HeroSSLevel = 50;
        /// <summary>
        /// 英雄SSS级
        /// </summary>
        public const int HeroSSSLevel = 80;
        
        /// <summary>
        /// 玩家英雄最小触发喇叭的星阶
        /// </summary>
        public const int HeroMinHornStar = 43;

        /// <summary>
        /// 神域试炼最小触发喇叭的难度
        /// </summary>
        public const int RemnantMinHorn = 3;

        /// <summary>
        /// 形状试炼最小触发喇叭的难度
        /// </summary>
        public const int ShapeMinHorn = 2;

        /// <summary>
        /// 种族神殿触发喇叭的难度
        /// </summary>
        public const int RaceTowerLevel = 10;

        /// <summary>
        /// 英雄生长限制等级 50级
        /// </summary>
        public const int HeroGrowLimitLevel_0 = 50;

        /// <summary>
        /// 英雄生长限制等级 80级
        /// </summary>
        public const int HeroGrowLimitLevel_1 = 80;

        /// <summary>
        /// 英雄生长限制等级 100级
        /// </summary>
        public const int HeroGrowLimitLevel_2 = 100;

        /// <summary>
        /// 形状抽卡限制等级_20级
        /// </summary>
        public const int ShapeDrawLimitLevel_0 = 20;

        /// <summary>
        /// 形状抽卡限制等级_50级
        /// </summary>
        public const int ShapeDrawLimitLevel_1 = 50;

        /// <summary>
        /// 形状抽卡限制等级_100级
        /// </summary>
        public const int ShapeDrawLimitLevel_2 = 100;

        //--------------------神域开始-(展示)-----------------------

        //神域遗落限制等级_80
        public const int RemnantLimitLevel_0 = 80;

        //神域遗落限制等级_100
        public const int RemnantLimitLevel_1 = 100;

        //--------------------神域结束-(展示)-----------------------
    }

    /// <summary>
    /// 喇叭策略（部分id用于客户端判断，需小于10000）
    /// </summary>
    public enum HornType
    {
        ///0.公共
        None = 0, //无
        /// <summary>
        /// Members sit in bands of ten: draws 11–12, race towers 21–26, trials 41–45, themes 101
        /// and up, ranks 141 and up.
        /// </summary>
        Notice = 1, //系统公告（没有喇叭效果，直接显示文本）
        ///1.召唤屋（除百花以外的抽卡）
        //抽卡屋--> 普通抽卡
        DrawPurple = 11, //抽中0-4..橙将
        /// <summary>
        /// DrawSelfPurple (12) is the self-only counterpart of DrawPurple (11).
        /// </summary>
        DrawSelfPurple = 12, //抽中自己0-4..橙将
        ///2.试炼

        ///种族试炼（神殿）
        RaceTower1Pass = 21, //死域塔通关
        RaceTower2Pass = 22, //炽焰塔通关
        RaceTower3Pass = 23, //泰坦塔通关
        RaceTower4Pass = 24, //虚空塔通关
        RaceTower5Pass = 25, //幻梦塔通关
        RaceTower6Pass = 26, //秘源塔通关

        ///愚行之王-驻地训练营（弃用）
        CastleTrainCampDrawLow = 31,            //训练营抽卡(低级进度）
        CastleTrainCampDrawHight = 32,          //训练营抽卡（高级进度）

        ///勇气试炼（检验场-武道会）、无尽试炼（压测场-炼金术士）
        TowerPass = 41, //勇气试炼通关到10好关卡
        TowerLevel = 42, //通关勇气试炼到指定层数

        ///巅峰之战
        CastlePeak = 43, //巅峰之战

        ///英雄魂玉抽卡（死域神殿）
        SpiritDraw = 44, //英雄魂玉抽卡

        ///开启alpha宝箱，获得主角卡
        RandomBox = 45, //开启alpha宝箱，获得主角卡

        ///托尔诺斯塔通关115层/120层（捌）主题爬塔(丧尸垒城）
        TohnePass = 51, //托尔诺斯塔通关

        ///3.主题活动
        ThemeDraw = 101,        //主题临时：主题抽卡 通知全服
        WishDraw = 102,        //抽牌许愿卡（弃用）
        WishHeroDraw = 115,        //许愿卡抽到英雄
        DrawRelic = 103,        //缥缈秘境
        ShapeDraw = 104,        //形状抽卡
        RemnantDraw = 105,        //神域试炼:主角招募
        WishDrawGuard = 106,        //守护许愿卡（弃用）
        IceSnowDraw = 107,        //冰雪祭
        SpringOutingDraw = 108,        //春游抽卡
        ThemeWheelDraw = 109,        //主题轮盘抽卡
        FireworksDraw = 110,        //烟花宝箱抽卡
        HeroGrow = 111,		    //英雄生长
        HeroAwaken = 112,		//英雄突破
        ShapeStar = 113,		//形状升星
        ThroneStar = 114,		//王座升星
        /// <summary>
        /// 115–119 are unused between ThroneStar and the Rally entries.
        /// </summary>
        RallyMatchChallenger = 120,		//狂欢争锋-挑战者
        RallyMatchReplace = 121,		//狂欢争锋-替补者

        SoulStone = 122,   //灵魂宝石

        ///属性争霸
        ZoneDan5 = 131, //属性争霸5段
        ZoneDan10 = 132, //属性争霸10段
        ZoneDan15 = 133, //属性争霸15段
        ZoneDan20 = 134, //属性争霸20段

        ///战力排行
        PowerDist = 141, //战力排行(跨服）
        /// <summary>
        /// PowerZone (142) is followed by CampWarOccupy at 143 inside the same band.
        /// </summary>
        PowerZone = 142, //战力排行（区服）

        ///阵营战
        CampWarOccupy = 143, //阵营战占领(跨服）
    }
}
