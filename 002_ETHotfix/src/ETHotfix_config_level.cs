namespace ETHotfix
{
    /// <summary>
    /// 目标类型
    /// </summary>
    public enum LodeBossBattleType
    {
        /// <summary>
        /// Front is zero, so an unset check reads as the pre-check.
        /// </summary>
        Front       = 0,   //boss战 检测前置
        After       = 1,   //boss战 检测后置
    }

    /// <summary>
    /// boss状态
    /// </summary>
    public enum LodeBossType
    {
        /// <summary>
        /// Stop is zero, so an unset boss state reads as Stop.
        /// </summary>
        Stop        = 0,   //前置内容未通过-PVE不需要通关 体验， PVP需要通关体验
        Front       = 1,   //前置内容通过，但是未过boss挡 - 不可进入
        After       = 2,   //前置内容通过，已过boss挡 - 可进入
        Over        = 3,   //boss以死亡，结算状态
    }

    /// <summary>
    /// 关卡类型
    /// </summary>
    public enum LevelType
    {
        /// <summary>
        /// Members are spread out rather than consecutive, e.g. Tower 50000 and SecretMap 55000;
        /// values rise in declaration order up to Display.
        /// </summary>
        Normal          = 0,     //普通关卡

        /// <summary>
        /// Other is one below Tower (49999).
        /// </summary>
        Other           = 49999, //其他
        Tower           = 50000, //神之宝塔 - 用本类型做循环
        SecretMap       = 55000, //小地图
        /// <summary>
        /// RaceTowerN is 55000 + 1000 × N, e.g. RaceTower3 = 58000.
        /// </summary>
        RaceTower1      = 56000, //死域塔 - 种族神殿难度1
        RaceTower2      = 57000, //炽焰塔 - 种族神殿难度2
        RaceTower3      = 58000, //泰坦塔 - 种族神殿难度3
        RaceTower4      = 59000, //虚空塔 - 种族神殿难度4
        RaceTower5      = 60000, //幻梦塔 - 种族神殿难度5
        RaceTower6      = 61000, //秘源塔 - 种族神殿难度6
        Lode            = 70000, //鸿沟之战
        Challenge       = 75000, //疯人院
        ChallengeSingle = 76000, //疯人院独自出击
        ExercisePve     = 80000, //演武场pve
        ExercisePvp     = 81000, //演武场pvp
        GloryJourney    = 82000, //光辉旅程
        LodeBoss        = 90000, //公会闯关
        Dungeon         = 91000, //森林欺诈
        Tohno           = 95000, //契约战
        DiamondAdv      = 100000, //钻石冒险
        CastlePeak      = 105000, //巅峰之战
        ThemeDisplay    = 110000, //特有玩法小游戏
        HomeGuard       = 115000,//自家熔炉守护
        DicePvp         = 120000,//骰子vs对抗赛
        TrialTowerSingle= 125000,//兼职冒险 / 无尽试炼
        TrialTowerAll   = 180000,//无尽试炼挑战体验
        TohnoTower      = 250000,//托尔诺斯塔
        ThemeHeroPVP    = 260000,//主题英雄对抗
        Rift            = 270000,//主题遗迹冒险
        HeroPoetry      = 280000,//诗词问答
        HolyVault       = 290000,//圣所用贤
        /// <summary>
        /// JobTrial1–4 step by 20000 from 300000 to 360000.
        /// </summary>
        JobTrial1       = 300000,//兼职冒险兼职厨师
        JobTrial2       = 320000,//兼职冒险兼职农场
        JobTrial3       = 340000,//兼职冒险兼职矿工
        JobTrial4       = 360000,//兼职冒险兼职骰子飞镖
        /// <summary>
        /// VoidClash1–9 step by 1000 from 380000 to 388000; CampWar follows at 390000.
        /// </summary>
        VoidClash1      = 380000,//混沌战线第一阶段
        VoidClash2      = 381000,
        VoidClash3      = 382000,
        VoidClash4      = 383000,
        VoidClash5      = 384000,
        VoidClash6      = 385000,
        VoidClash7      = 386000,//混沌战线
        VoidClash8      = 387000,
        VoidClash9      = 388000,

        CampWar         = 390000,//阵营战

        Display         = 900000,//这个是用来标记展示用的关卡类型
    }

    /// <summary>
    /// 关卡怪物buff类型
    /// </summary>
    public enum LevelBuffType
    {
        /// <summary>
        /// Monster buffs use 1–9 and damage reductions 51–61; 55–57 are unused.
        /// </summary>
        None                    = 0,//无

        MonsterFire             = 1,// 怪物 - 炙烤

        MonsterFrozen           = 2,// 怪物 - 冰冻

        MonsterElectric         = 3,// 怪物 - 麻痹

        MonsterPoison           = 4,// 怪物 - 剧毒

        MonsterToughness        = 5,// 怪物 - 坚韧

        MonsterSpeed            = 6,// 怪物 - 疾跑

        MonsterDamage           = 7,// 怪物 - 狂暴

        MonsterAtkSpeed         = 8,// 怪物 - 激怒

        MonsterHpPercent        = 9,// 怪物 - 血量加成（按比例加成）

        SummonerDamageDec       = 51,// 特性技能 - 召唤进攻收到伤害减少百分比

        MageDamageDec           = 52,// 特性技能 - 法师进攻收到伤害减少百分比

        ArcherDamageDec         = 53,// 特性技能 - 弓手进攻收到伤害减少百分比

        GuardianDamageDec       = 54,// 特性技能 - 守护进攻收到伤害减少百分比

        LeaderDamageDec         = 58,// 特性技能 - 先锋进攻收到伤害减少百分比

        CarDamageDec            = 59,// 特性技能 - 装甲收到伤害减少百分比

        CompDamageDec           = 60,// 特性技能 - 模块收到伤害减少百分比

        ArmyDamageDec           = 61,// 特性技能 - 军团收到伤害减少百分比
    }

    /// <summary>
    /// 关卡怪物出生点
    /// </summary>
    public enum LevelBirthType
    {
        /// <summary>
        /// Random is zero, so an unset birth type reads as random; Custom sits apart at 99.
        /// </summary>
        Random      = 0,    //随机点出生

        Avg         = 1,    //平均划分出生（n个出生点，都有出生内容）

        Upper       = 2,    //上方出生

        Middle      = 3,    //中间出生

        Lower       = 4,    //下方出生

        Front       = 5,    //前面出生 - 暂无

        Snake       = 6,    //蛇形分割 - 暂无

        Yoke        = 7,    //轭形分割 - 暂无

        Rect        = 8,    //矩形分割 - 暂无

        Custom      = 99,   //自定义
    }

    /// <summary>
    /// 关卡怪物出生点朝向
    /// </summary>
    public enum LevelBirthDirect
    {
        /// <summary>
        /// None is zero, the default for an unset direction.
        /// </summary>
        None        = 0,    //无朝向

        Left        = 1,    //出生点朝左

        Right       = 2,    //出生点朝右

        MiddleLeft  = 3,    //中心线向左偏移

        MiddleRight = 4,    //中心线向右偏移
    }
}
