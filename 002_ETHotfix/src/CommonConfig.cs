/*
 * Holds the game's tuning values as compile-time constants, static readonly arrays and a small set
 * of plain mutable statics, plus two helpers. Const values are copied into each caller at compile
 * time. Readonly arrays keep a fixed reference, but their elements can still be written. Only the
 * plain statics can change at run time: ApplyChannelOverride looks each one up in a DData by its
 * own field name and assigns it, so it has to run before any code whose reads should see the
 * override. IsSpiritRealmUnlock reads one of those overridable values. The nested RallyPuzzleGraph
 * turns a 1-based cell of a square grid into a descriptor of its row, column or diagonal.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    /// <summary>
    /// Every member other than the nested RallyPuzzleGraph is const or static, so the values are
    /// read through the class name and no instance is ever needed; the static fields are state
    /// shared by the whole process.
    /// </summary>
    public class CommonConfig
    {
        //仙人都充值1000长期送钻石
        public const int DownloadDiamond = 1000;

        //命运对决战报提示关闭时间
        public const float DestinyArenaBattleTipDefaultCloseSeconds = 3.5f;

        //场地最大的行数
        public const int MaxLandRow = 10;

        //空域最大行数
        public const int MaxAirRow = 8;

        //城堡Slot
        public const int CastleSlot = 10000;

        //兵种开始槽位
        public const int UnitSlot = 101;

        //地块开始槽位
        public const int LandSlot = 201;

        //科技开始槽位
        public const int CompSlot = 301;

        //兵种加成开始槽位
        public const int BottomSlot = CompSlot + 3;

        //防守机兵开始槽位
        public const int TDSlot = 401;

        //玩法特殊槽位
        public const int SupportSlot = TDSlot + 100;

        //魔法矿场20秒一次挖掘
        public const int MagicMineOnceTime = 20;

        /// <summary>
        /// Evaluates to 720, written as 12 × 60 like ExploreMaxOffline further down;
        /// MagicMineQuickTime (2 × 60 = 120) and MagicMineAutoTime (5 × 60 = 300) below use the
        /// same factor form, so they share whatever unit this value uses.
        /// </summary>
        public const int MagicMineMaxOffline = 12 * 60;

        //每次加速2分钟
        public const int MagicMineQuickTime = 2 * 60;

        //自动加速连续加速5分钟
        public const int MagicMineAutoTime = 5 * 60;

        //魔法矿场矿工2个
        public const int MagicMintSSWork = 2;

        //科技树重置花费
        public const int ResetAdvanceCost = 50;

        //重置单个星盘
        public const int StarDiskSingleReset = 5;

        //重置全部星盘
        public const int StarDiskAllReset = 50;

        //解锁下一页
        public const int StarDiskUnlockPage = 100;

        //最大星盘等级
        public const int StarDiskMaxLevel = 361;

        //广告翻倍2.5倍奖励
        public const float BattleAdsGold = 2.5f;

        /// <summary>
        /// Holds 1000. Just below, TenDrawCost of 2200 is 300 less than ten single draws at
        /// DrawCost 250, which would come to 2500.
        /// </summary>
        public const int DrawTotalProp = 1000;

        //抽一次需要250魔晶
        public const int DrawCost = 250;

        //10次抽取需要2200魔晶
        public const int TenDrawCost = 2200;

        //10次抽至少保底SS次数
        public const int TenDrawGuarantees = 2;

        //抽卡必出装备，必出装备个数
        public const int DrawAccuCount = 20;

        //每次卡池活动都会固定保底一个唯一的装备
        public const int DrawAccuCountSSS = 150;

        //夜航额外保底一把， 这把傲世青天将只会是蛇女DW9(夜航)
        public const int DrawAccuCountDimming = 400;

        //额外保底开关 额外保底 权重
        public const int ExtDrawTeamWeight = 30;

        //池子限定池累计 内部 出现到1000抽 就重新1000抽循环
        public const int DrawLimit1 = 1000;

        //池子限定池累计 内部 出现到2000抽 就重新2000抽循环
        public const int DrawLimit2 = 2000;

        //累计60抽 重新计算个数角标概率 就是之前累计的抽数不算
        public const int DrawPreAccu = 60;

        //单次累计抽卡最大抽取个数
        public const int DrawAccuOnce = 1000;

        //十连保底，出SS装备，额外加15个
        public const int DrawScoreOrangeSSGuard = 15;

        //十连保底，出SSS装备，额外加45个
        public const int DrawScoreOrangeSSSGuard = 45;

        //橙色通天塔100次，或者装备池100次
        public const int DrawAnimCond = 100;

        //竞技场每抽30次橙色必出1把斗技装
        public const int RaceDrawAccuCount = 30;
        /// <summary>
        /// Sits beside RaceDrawAccuCount 30; the later RaceDrawAccuProp and RaceDrawAccuDimmingProp
        /// pairs hold 100 and 0, a separate setting from this 70.
        /// </summary>
        public const int RaceDrawAccuItemProp = 70;

        //好友友克必出的
        public const int FriendDrawAccuCount = 0;



        //抽卡小于100拿返还
        public const int DrawTokenLimit = 100;
        //十抽必出橙魂返还个数
        public const int DrawTokenTenLimit = 100;
        //必出装备许愿单价
        public const int DrawWishUnitNum = 4;
        //必出装备许愿几率 不管自己设置几次 原来几次是固定几次
        public const int DrawWishOrangeExtProp = 10;
        /// <summary>
        /// Two separate wish figures follow, 30 for orange and 75 for purple, next to
        /// DrawWishOrangeExtProp's 10 above.
        /// </summary>
        public const int DrawWishUnitOrangeProp = 30;
        public const int DrawWishUnitPurpleProp = 75;
        /// <summary>
        /// Holds 20, the same figure as DrawSameAttenuation just below.
        /// </summary>
        public const int DrawNumAttenuation = 20;

        /// <summary>
        /// DrawSameMaxAttenuation below is 80, exactly four times this 20-point step.
        /// </summary>
        public const int DrawSameAttenuation = 20;

        //最大衰减：暂时定80
        public const int DrawSameMaxAttenuation = 80;

        //spine动画解锁等级
        public const int ExtRaceDrawUnlock = 200;
        //十抽所有项加起来还等于十个的 保底个数
        public const int DrawBlueMinNum = 3;
        /// <summary>
        /// Upper bound paired with DrawBlueMinNum 3, giving a blue range of 3 to 6.
        /// </summary>
        public const int DrawBlueMaxNum = 6;
        /// <summary>
        /// Caps orange at 3; with the blue maximum of 6 that makes 6 + 3 = 9.
        /// </summary>
        public const int DrawOrangeMaxNum = 3;

        /// <summary>
        /// The third entry is written 1101 + 2, which is 1103; 1101 and 1103 also appear in
        /// BuildingMaterialItem, and 1001 is also StardustComposeCostItem.
        /// </summary>
        public static readonly int[] MagicMineItems = { 1001, 1101, 1101 + 2 };
        /// <summary>
        /// Three entries starting at 0; HangUpQuickCost further down holds the same three values in
        /// a separate array.
        /// </summary>
        public static readonly int[] MagicMineQuickCost = { 0, 100, 200 };

        //建设材料4种
        public static readonly int[] BuildingMaterialUpgrade = { 250, 500, 750, 1000, 1250, 1500, 1750, 2000 };
        /// <summary>
        /// Four consecutive ids, 1101 to 1104; BuildingMaterialUpgrade above rises in eight equal
        /// steps of 250, from 250 to 2000.
        /// </summary>
        public static readonly int[] BuildingMaterialItem = { 1101, 1102, 1103, 1104 };
        /// <summary>
        /// Twenty-five strictly rising entries from 1 to 41; most gaps alternate between 1 and 2,
        /// with gaps of 3 at 17→20, 21→24 and 38→41.
        /// </summary>
        public static readonly int[] BuildingMaterialCost = {
            1, 2, 4, 5, 7, 8, 10, 11, 13, 14, 16, 17,
            20, 21, 24, 25, 27, 29, 30, 32, 33, 35, 37,
            38, 41
        };

        public const int SpecialTenDrawNum = 4;
        //传奇 超限池 第一次抽取（第一次装备池和英雄池的抽取数）
        public const int RaceDrawFirstCount = 5;


        //传奇卡池必出特殊装备需要次数
        public const int RaceGuardDimmingStone = 7;
        /// <summary>
        /// RaceDrawAccuDimmingCost (2000) is exactly twice RaceDrawAccuCost (1000), the same ratio
        /// as DrawLimit2 to DrawLimit1 above.
        /// </summary>
        public const int RaceDrawAccu = 20;
        public const int RaceDrawAccuCost = 1000;
        public const int RaceDrawAccuDimmingCost = 2000;
        //改名价格
        public const int ChangeNameCost = 200;

        //每天新手签到
        public static readonly int[] DailySignCost = { 100, 50, 3 };

        //仙人首次免费抽英雄
        public const int FirstFreeDrawID = 12005;

        //新手试炼ID
        public const int FirstTutorialID = 13002;
        /// <summary>
        /// The SevenLoginEquip ids 40601, 40701 and 40801 further down continue from this 40501 in
        /// steps of 100.
        /// </summary>
        public const int FirstTutorialEquip = 40501;//进入新手教育三波后装备的命运之剑
        /// <summary>
        /// 92003 also appears in RobotTurret, the list the comment there gives as the robots'
        /// random support pool.
        /// </summary>
        public const int FirstTutorialComp = 92003;//新手教育1级雷射器突击车专家
        /// <summary>
        /// 14003 also appears in DrawFirstOrangeSS and as the second entry of SoulStoneFirstLvPool,
        /// whose first entry 12005 is FirstFreeDrawID.
        /// </summary>
        public const int FirstTutorialDrawID = 14003;

        //新手圣痕74_悬赏获得恩泽1（祝福）
        public const int FirstTutorialArtifact = 20085;

        /// <summary>
        /// Two values; the first, 1651, is also LadderBox's first entry.
        /// </summary>
        public static readonly int[] ArtifactTutorialItems = { 1651, 20 };

        /// <summary>
        /// Four values; 1103 and 1001 also occur in MagicMineItems.
        /// </summary>
        public static readonly int[] TutorialStudyItems = { 1103, 1000, 1001, 10000 };

        /// <summary>
        /// In the same 930xx range as the RobotArmor ids, though 93003 itself is not one of them.
        /// </summary>
        public const int FirstBottomID = 93003;

        //新手领主号ID
        public const int FirstLeaderID = 16001;

        //新手第一次羁绊完成
        public const int FetterTutorialID = 13003;

        //教学抽卡早期腐殖兽
        public const int TutorialEarlyUnitID = 14001;

        /// <summary>
        /// Whole-number speed steps 1, 2 and 3; the overridable GameTimeScale further down is a
        /// separate four-step float list.
        /// </summary>
        public static readonly float[] GameCountTimeScale = { 1f, 2f, 3f };

        //天梯战报行为
        public const int TutorialLadderActorId = 999;

        //天梯战报
        public const string TutorialLadderInfo = "{\"SlotInfos\":[{\"Slot\":10000,\"UnitId\":90001,\"Level\":12,\"Skill\":\"\"},{\"Slot\":301,\"UnitId\":91011,\"Level\":12},{\"Slot\":104,\"UnitId\":12002,\"Level\":1,\"Quality\":2},{\"Slot\":103,\"UnitId\":13002,\"Level\":10,\"Quality\":2},{\"Slot\":102,\"UnitId\":13009,\"Level\":10,\"Quality\":3},{\"Slot\":101,\"UnitId\":12003,\"Level\":10,\"Quality\":3}]}";

        //神装池次数 在每天活动中 累计到这个数 就 一定出橙色 这是每天任务 默认按10设置 1602-1604 1902-1904 2002-2004
        public const int TenDraw = 10;

        //8% 几率
        public const float HangUpPercent = 8f;
        /// <summary>
        /// Evaluates to 60; HangUpMaxOffline below (8 × 60 = 480) is exactly eight of these, and
        /// HangUpQuickCost has three entries, the same as HangUpQuickCount.
        /// </summary>
        public const int HangUpOnceTime = 1 * 60;



        //8小时
        public const int HangUpMaxOffline = 8 * 60;

        //加速次数
        public const int HangUpQuickCount = 3;
        //快速挂机消耗
        public static readonly int[] HangUpQuickCost = { 0, 100, 200 };

        //兵种普通攻击技能
        public const int UnitCommonSkill = 1000101;

        //兵种种族5个
        public const int UnitRaceAmount = 5;

        //箱子能转换30%魔币
        public const float LadderCoinPercent = 0.3f;
        //最小魔币有10
        public const int LadderMinCoin = 10;

        /// <summary>
        /// Two values, 2 and 3; the three Robot lists that follow each hold five ids, one list in
        /// the 910xx range, one in 920xx and one in 930xx.
        /// </summary>
        public static readonly int[] LadderRobotQuality = { 2, 3 };
        //机器人随机兵种
        public static readonly int[] RobotArmy = { 91011, 91005, 91013, 91006, 91015 };
        //机器人随机支援
        public static readonly int[] RobotTurret = { 92001, 92002, 92003, 92007, 92010 };
        //机器人随机装甲
        public static readonly int[] RobotArmor = { 93001, 93002, 93005, 93006, 93007 };

        /// <summary>
        /// Ten consecutive values from 101 to 110; FirstShape further down is 101, the first of
        /// them.
        /// </summary>
        public static readonly int[] RobotShape = { 101, 102, 103, 104, 105, 106, 107, 108, 109, 110 };

        /// <summary>
        /// Three rising values starting at 1.
        /// </summary>
        public static readonly int[] ReinforementLevel = { 1, 160, 200 };

        //圣痕贡献加成
        public const int LadderCastleMax = 10;
        /// <summary>
        /// LadderCastleMin 0 and LadderCastleMax 10 bound one range; LadderUnitMin 5 and
        /// LadderUnitMax 15 below bound another of the same width, 10.
        /// </summary>
        public const int LadderCastleMin = 0;
        //兵种贡献加成
        public const int LadderUnitMax = 15;
        public const int LadderUnitMin = 5;
        //圣痕匹配需要达到
        public const int LadderJumpNeedNum = 0;
        //天梯刷新一次需要3小时
        public const int LadderRefreshTime = 3;
        //战报显示个数
        public const int CombatLogAmount = 10;

        //失败参与市场匹配最低无功：11---原为替换成试炼初级卡
        //失败参与市场匹配最高无功：26---原为替换成试炼中级卡
        public const int ArenaFailMin = 11;
        /// <summary>
        /// With ArenaFailMin 11 this spans 16 values counting both ends (26 − 11 + 1).
        /// </summary>
        public const int ArenaFailMax = 26;

        /// <summary>
        /// ArenaMaxCoin (500000) is fifty times ArenaMaxBoxCoin (10000).
        /// </summary>
        public const int ArenaMaxBoxCoin = 10000;
        public const int ArenaMaxCoin = 500000;
        public const int ArenaTeamUnit = 5;

        //装备属性颜色
        public const string EquipAttrColor = "4D3230";
        /// <summary>
        /// The colour constants are six hexadecimal RGB digits with no leading '#'.
        /// </summary>
        public const string EquipGroupColor = "1D8337";
        // 暗色
        public const string EquipDisableColor = "464C4E";

        //装备种族属性颜色
        public const string EquipRaceAttrColor = "0087A6";
        /// <summary>
        /// Holds the same value as EquipRaceAttrColor, so the two race colour constants are
        /// identical until one of them is edited.
        /// </summary>
        public const string EquipRaceValueColor = "0087A6";

        //套装重置时间
        public const int EquipRaceReset = 5;
        /// <summary>
        /// Item 1270 with EquipRaceCostNum 1 forms the cost pair next to EquipRaceReset.
        /// </summary>
        public const int EquipRaceCostItem = 1270;
        public const int EquipRaceCostNum = 1;

        //套装抓取道具及其需要个数
        public static readonly int[] StardustComposeCost = { 0, 5000, 10000, 15000 };

        //星尘拼装道具
        public const int StardustComposeCostItem = 1001;

        //领主属性颜色
        public const string ThroneAttrColor = "125D79";
        /// <summary>
        /// The throne colours use the same six-digit form; ThronePreViewColor alone is written in
        /// lowercase hex.
        /// </summary>
        public const string ThroneDisableColor = "7D2F10";
        public const string ThroneSkillColor = "A70118";
        public const string ThronePreViewColor = "c3b298";

        /// <summary>
        /// Ten explores at TenRemnantExploreCost 2000 cost 200 less than ten singles at 220 (2200);
        /// ShapeDrawCost and ShapeTenDrawCost further down use the same 220 and 2000 pair.
        /// </summary>
        public const int RemnantExploreCost = 220;
        public const int TenRemnantExploreCost = 2000;

        /// <summary>
        /// RemnantTokenLimit and RemnantTokenTenLimit both hold 100, the same pair of values as
        /// DrawTokenLimit and DrawTokenTenLimit.
        /// </summary>
        public const int RemnantTokenLimit = 100;
        public const int RemnantTokenTenLimit = 100;
        public const int RemnantDrawLimit = 20;
        public const int RemnantDrawMin = 9;
        /// <summary>
        /// RemnantAnimCond 200 is twice DrawAnimCond's 100.
        /// </summary>
        public const int RemnantAnimCond = 200;

        //战斗动画间隔1.3秒
        public const float BattleInterval = 1.3f;

        /// <summary>
        /// A fixed cap of 200, unlike TowerBattleMaxLevel, which is a plain static that
        /// ApplyChannelOverride can replace.
        /// </summary>
        public const int NormalBattleMaxLevel = 200;

        //祝福间隔值
        public const int ArtifactBlessInteval = 5000;

        //祝福圣痕等级
        public const int ArtifactBlessGrade = 50000;

        //祝福圣痕等级
        public const int ArtifactBlessUpper = 165000;

        //击杀怪物掉落碎片 为了突出道具圣痕抽取道具给 灾厄怪物碎片
        public const int KillMonsterDrop = 1500;

        //装备随机宝箱
        public const int EquipBox = 1614;

        public const int BattleSuppress = 50000;

        //探索每次60秒
        public const int ExploreOnceTime = 60;
        /// <summary>
        /// 12 × 60 = 720, the same product as MagicMineMaxOffline.
        /// </summary>
        public const int ExploreMaxOffline = 12 * 60;
        /// <summary>
        /// 8 × 60 × 60 = 28800, written with one more × 60 factor than ExploreMaxOffline's 720, so
        /// compare the two forms before mixing them in one calculation.
        /// </summary>
        public const int ExploreForcePopupTime = 8 * 60 * 60;
        //快速挂机3次
        public const int ExploreQuickCount = 3;

        //每次加速挂机2分钟
        public const int ExploreQuickTime = 2 * 60;
        /// <summary>
        /// Six rising prices from 50 to 250.
        /// </summary>
        public static readonly int[] ExploreQuickCost = { 50, 80, 100, 150, 200, 250 };

        //背包可以存储500个个道具
        public const int BagMaxAmount = 500;

        public const int MinBoxLevel = 35;

        /// <summary>
        /// The same six-slot shape as TowerBattleUnitExp, TowerBattleDust, TohnoBattleStarStone,
        /// TohnoBattleStarCore, RaceTowerGold and RaceTowerSpecialGold. The first entry, 1001, also
        /// appears in GetResTypes and as StardustComposeCostItem.
        /// </summary>
        public static readonly int[] TowerBattleGold = { 1001, 1, 10000, 1000, 5, 150000 };
        /// <summary>
        /// Its first entry 1012 is in GetResTypes, and its sixth slot is -1, where TowerBattleGold
        /// and TowerBattleDust hold positive values.
        /// </summary>
        public static readonly int[] TowerBattleUnitExp = { 1012, 1, 5000, 2000, 5, -1 };
        /// <summary>
        /// Its first entry 1239 is in GetResTypes too; the last value is 50.
        /// </summary>
        public static readonly int[] TowerBattleDust = { 1239, 1, 20, 5, 10, 50 };

        public const int DropEquipLevel = 5;

        //阶数每升1阶 攻击提升5%生命提升5%
        public const int AdvanceAtkGrow = 5;
        /// <summary>
        /// Equal to AdvanceAtkGrow, so by the comment above each advance stage adds the same 5 to
        /// both; four stages give 4 × 5 = 20 for each.
        /// </summary>
        public const int AdvanceHpGrow = 5;

        //兵种重生花费
        public const int UnitRebirthCost = 0;
        /// <summary>
        /// Two entries, both 20.
        /// </summary>
        public static readonly int[] LandDamageReduce = { 20, 20 };

        /// <summary>
        /// A minimum of 10 against CastleTrainCampMaxPlayer's default of 60; ApplyChannelOverride
        /// can change that maximum without touching this const.
        /// </summary>
        public const int CastleTrainCampMinPeople = 10;

        /// <summary>
        /// Three ids in steps of 100; FirstTutorialEquip (40501) sits one step below the first.
        /// </summary>
        public static readonly int[] SevenLoginEquip = { 40601, 40701, 40801 };

        /// <summary>
        /// Each star table has five entries; HpStar rises from 130 to 3500.
        /// </summary>
        public static readonly int[] HpStar = { 130, 165, 600, 2800, 3500 };
        /// <summary>
        /// AtnStar and IntStar hold identical values, as do DefStar and RedStar below; they are
        /// separate arrays, so editing one of a pair leaves the other unchanged.
        /// </summary>
        public static readonly int[] AtnStar = { 4, 6, 14, 47, 61 };
        public static readonly int[] IntStar = { 4, 6, 14, 47, 61 };
        public static readonly int[] DefStar = { 5, 6, 7, 8, 9 };
        public static readonly int[] RedStar = { 5, 6, 7, 8, 9 };

        /// <summary>
        /// Four values: 2, 6, 3, 4.
        /// </summary>
        public static readonly int[] Restrain = { 2, 6, 3, 4 };

        //分享抽卡道具
        public const int ShareDrawItem = 1002;
        //每次分享返回100魔晶
        public const int ShareDrawAmount = 100;
        //每天分享次数
        public const int ShareDrawDailyTimes = 10;

        //形状解锁一次加100
        public const int ZodiacUnlockQuick = 100;

        /// <summary>
        /// ShapeScore and ShapeLevelScore below both have six entries whose first two are 0.
        /// </summary>
        public static readonly int[] ShapeScore = { 0, 0, 800, 900, 1000, 2000 };

        public static readonly int[] ShapeLevelScore = { 0, 0, 10, 20, 50, 100 };

        /// <summary>
        /// ThemeAssignMaxTime below is 24 × 60 × 60 = 86400, which is 1440 times this 60.
        /// </summary>
        public const int ThemeAssignOnceTime = 60;
        public const int ThemeAssignMaxTime = 24 * 60 * 60;


        /// <summary>
        /// 1201 also starts JpVipJoinReward and appears in JpQuestionReward.
        /// </summary>
        public static readonly int[] QuestionBonus = { 1201, 5 };

        public const int RallyPuzzleOnceCost = 100;
        public const int RallyPuzzleBuyCost = 1;

        //拼图25格
        public static readonly RallyPuzzleGraph RallyPuzzleRule = new RallyPuzzleGraph(25);

        /// <summary>
        /// The same 25 as the literal passed to RallyPuzzleRule above, whose square root gives a 5
        /// × 5 grid; the two are not linked, so changing one without the other makes them disagree.
        /// </summary>
        public const int RallyPuzzleSize = 25;

        /// <summary>
        /// Same {0, 15, 0} as CarnivalDrawExtraItems and HalloweenDrawExtraItems, but each is its
        /// own array, so a change to one leaves the others as they are.
        /// </summary>
        public static readonly int[] RallyDrawExtraItems = { 0, 15, 0 };

        /// <summary>
        /// Eight scores: 1000, 800, 600, then five entries of 400, the same figure as
        /// RallyRushCoinScore.
        /// </summary>
        public static readonly int[] RallyRushScores = { 1000, 800, 600, 400, 400, 400, 400, 400 };

        //作祟熟悉值
        public const int RallyDrawHeatValue = 10;

        //初始作祟熟悉值
        public const int RallyHeatInitialValue = 1000;

        //在额外赠送1魔术点，完美暴击自动翻6倍
        public const int RallyRushDayCoin = 6;

        //非完美暴击自动翻2倍
        public const int RallyRushChrgeCoin = 2;

        //消耗400积分
        public const int RallyRushCoinScore = 400; //扣除多少积分
        //扣除多少钻石
        public const int RallyRushCoinDaimond = 50; //扣除多少钻石
        public const int RallyRushEasyTimes = 1; //简单模式翻几倍

        //活动中贵族服玩家PVP积分小于55无法参与完美暴击自动
        //活动中跨服玩家PVP积分小于75无法参与完美暴击自动
        //活动中贵族服玩家充值小于6无法参与完美暴击自动
        //活动中跨服玩家充值小于30无法参与完美暴击自动
        public const int ChatWorldPassLimit = 55;
        /// <summary>
        /// With ChatWorldPassLimit these four thresholds form a world pair and a cross pair, each
        /// with a pass limit and a charge limit; the cross values are higher in both.
        /// </summary>
        public const int ChatCrossPassLimit = 75;
        public const int ChatWorldChargeLimit = 6;
        public const int ChatCrossChargeLimit = 30;


        public const int AwakenSkillLevel = 4;

        /// <summary>
        /// The baselines fall from red 140 to orange 50 to purple 30.
        /// </summary>
        public const int CollectRedBaseline = 140;
        public const int CollectOrangeBaseline = 50;
        public const int CollectPurpleBaseline = 30;

        //记录记忆晶核
        public const int CollectChangeItem = 1002;

        //每次兑换消耗数量
        public const int CollectChangeCost = 200;

        //每天兑换上限
        public const int ConvertCurrency = 4000;
        public const int ConvertAmount = 3;
        /// <summary>
        /// Evaluates to 0, 2400, 4800 and 7200, in steps of 40 × 60.
        /// </summary>
        public static readonly int[] CollectionSlots = { 0, 40*60, 80*60, 120*60 };
        /// <summary>
        /// Five Fix64 values built by casting float literals, one entry more than CollectionSlots
        /// has.
        /// </summary>
        public static readonly Fix64[] CollectRates = { (Fix64)0.85f, (Fix64)2.1f, (Fix64)3.55f, (Fix64)52.00f, (Fix64)41.50f };

        /// <summary>
        /// Eighteen ids that are not in sorted order, so a binary search over this array would not
        /// give correct results.
        /// </summary>
        public static readonly int[] WishDrawJumpAdd = new int[] { 1030, 1240, 1049, 1242, 1031, 1158, 1165, 1167, 1168, 1172, 1189, 1190, 1192, 1083, 1084, 1346, 1348, 1371 };

        /// <summary>
        /// RallyMatchCard and RallyMatchCost each hold six entries; the card list repeats each
        /// value twice, while the cost list keeps 50 twice and then rises.
        /// </summary>
        public static readonly int[] RallyMatchCard = new int[] { 50, 50, 100, 100, 150, 150 };
        public static readonly int[] RallyMatchCost = new int[] { 50, 50, 100, 150, 200, 250 };
        /// <summary>
        /// RallyMatchWeaken 4 and RallyMatchMinWeaken 1 give an upper and a lower value.
        /// </summary>
        public const int RallyMatchWeaken = 4;
        public const int RallyMatchMinWeaken = 1;

        /// <summary>
        /// Ten entries: 50 twice, 100 three times, then 150 five times.
        /// </summary>
        public static readonly int[] GodRegionBattleDiamond = { 50, 50, 100, 100, 100, 150, 150, 150, 150, 150 };


        public const int FirstAmplifierID = 94004;

        /// <summary>
        /// This list and the four Lodes unlock lists after it all hold {4, 8, 12}, each as its own
        /// array.
        /// </summary>
        public static readonly int[] LodesGoldUnlocks = { 4, 8, 12 };

        public static readonly int[] LodesUnitExpUnlocks = { 4, 8, 12 };

        public static readonly int[] LodesSourceUnlocks = { 4, 8, 12 };

        public static readonly int[] LodesHeroDustUnlocks = { 4, 8, 12 };

        public static readonly int[] LodesEmblemCoinUnlocks = { 4, 8, 12 };

        /// <summary>
        /// The same six-slot shape as the tower lists; in TohnoBattleStarCore below the third,
        /// fourth and sixth entries are one tenth of these, the second and fifth match, and the
        /// first is 1051 against 1050.
        /// </summary>
        public static readonly int[] TohnoBattleStarStone = { 1050, 1, 100, 20, 36, 500 };

        public static readonly int[] TohnoBattleStarCore = { 1051, 1, 10, 2, 36, 50 };

        /// <summary>
        /// Allocated with five elements that all start at 0, one element fewer than the six-entry
        /// Tohno lists above.
        /// </summary>
        public static readonly int[] TohnoBattleDust = new int[5];

        //能量槽
        public static readonly int[] ShapeSlotEnergy = { 50, 100, 150, 200 };

        //技能槽
        public static readonly int[] HeroSkillEnergy = { 0, 25, 13, 9, 7, 6, 5, 5, 5, 5 };


        public static readonly Fix64 NoShapeExclusiveFactor = (Fix64)0.8f;

        //血量购买次数
        public const int CastlePeakBuyBattle = 20;
        public const int CastlePeakJumpNeedNum = 5;

        public static readonly int[] CastlePeakWorship = { 5, 6 };

        public static readonly int[] CastlePeakWorshipReward = { 1132, 1000 };

        public static readonly int[] CastlePeakSettlement = { 21, 10 };

        /// <summary>
        /// Four prices starting at 0.
        /// </summary>
        public static readonly int[] HeroAtlasDiamonds = { 0, 20, 50, 100 };

        public static readonly Fix64 ThroneRebirthPec = (Fix64)0.9f;

        public const int LowRollBackQuality = 41;

        /// <summary>
        /// A plain static, not readonly, so ApplyChannelOverride can replace the whole array; by
        /// default five entries rise by 20, from 20 to 100.
        /// </summary>
        public static Fix64[] CastleTrainCampDefBuff = { (Fix64)20f, (Fix64)40f, (Fix64)60f, (Fix64)80f, (Fix64)100f };
        /// <summary>
        /// At the defaults 60 equals CastleTrainCampMaxRoom 6 times CastleTrainCampMinPeople 10; an
        /// override of one leaves the others unchanged.
        /// </summary>
        public static int CastleTrainCampMaxPlayer = 60; //人数
        public static int CastleTrainCampMaxRoom = 6;    //房间数
        /// <summary>
        /// Five prices rising by 50 from 100 to 300.
        /// </summary>
        public static readonly int[] CastleTrainCampBuyBattle = { 100, 150, 200, 250, 300 };           //血量购买价格 (每人每天)
        public static readonly int[] CastleTrainCampVipBuyBattle = { 300, 300 };       //vip卡额外的血量购买次数 (前面的是等级 后面是次数)
        public static readonly int[] CastleTrainCampDoubleDay = { 6, 7 };              //双倍时间（星期五 周六)
        /// <summary>
        /// Four boundaries here and five entries in CastleTrainCampPowers below, one more than the
        /// boundaries.
        /// </summary>
        public static readonly int[] CastleTrainCampPowerInterval = { 100, 500, 1000, 5000 };//战力区间
        public static readonly int[] CastleTrainCampPowers = { 0, 100, 200, 500, 1000 };//战力区间对应收益加成
        public static readonly Fix64 CastleTrainCampHarvestRatio = (Fix64)0.25f;//乱入固定获取25%资源
        public static readonly Fix64 CastleTrainCampLowYield = (Fix64)0.7f;//战力不足时 资源缩减

        /// <summary>
        /// Six race values. RaceTowerOpen_2 to _5 together list each of the six exactly once, as do
        /// _6 and _7 together, while _1 is empty.
        /// </summary>
        public static readonly int[] RaceTowerOpenRaces = { 1, 2, 3, 4, 5, 6 };
        public static readonly int[] RaceTowerOpen_1 = { };
        public static readonly int[] RaceTowerOpen_2 = { 3 };
        public static readonly int[] RaceTowerOpen_3 = { 2 };
        public static readonly int[] RaceTowerOpen_4 = { 1, 4 };
        public static readonly int[] RaceTowerOpen_5 = { 5, 6 };
        public static readonly int[] RaceTowerOpen_6 = { 1, 2, 3 };
        public static readonly int[] RaceTowerOpen_7 = { 4, 5, 6 };
        /// <summary>
        /// RaceTowerGold ends in -1 and RaceTowerSpecialGold in 930, both in the six-slot shape of
        /// the tower lists.
        /// </summary>
        public static readonly int[] RaceTowerGold = { 1001, 1, 5000, 400, 10, -1 };//金币
        public static readonly int[] RaceTowerSpecialGold = { 1137, 1, 50, 4, 10, 930 };//深渊之尘
        /// <summary>
        /// ZoneDanWorBattleNum and ZoneDanWorBattleDiamond each have four entries; the fourth
        /// battle count is 0.
        /// </summary>
        public static readonly int[] ZoneDanWorBattleNum = { 5, 10, 15, 0 };//微操 战报数量: 前3个轮次
        public static readonly int[] ZoneDanWorBattleDiamond = { 0, 20, 30, 50 };//微操 预约钻石 4号位置不预约
        public const int ZoneDanWorship = 60;//瞻仰 战报占的历史积分

        /// <summary>
        /// Sixteen attribute names; OriginAltarAttr further down repeats them in the same order and
        /// adds Score as a seventeenth.
        /// </summary>
        public static readonly string[] CollectionSteleAttr = {
            "Hp",
            "Atk",
            "Defend",
            "G_HpPercent",
            "G_AtkPercent",
            "G_DefendPercent",
            "Damage",
            "DamageReduce",
            "Crit",
            "CritResist",
            "PlayerDamage",
            "PlayerDamageDec",
            "ToAbnormalDamage",
            "AbnormalDamageReduce",
            "HitValue",
            "DodgeValue",
        };

        public const int HpCountBase = 9600; //每次索敌最低伤害
        public const int DisplayHurt = 8000;
        public const int ChargeBuffLimit = 11;
        public const int EngramForgeSkillEnergy = 3; // 3%的引擎槽
        public const int EngramForgeTimeEnergy = 5; //存活秒的引擎槽
        public const int EngramForgeKillEnergy = 8; //击杀的引擎槽
        public const int EngramForgeDieEnergy = 5; //死亡的引擎槽
        /// <summary>
        /// A cost of 50 against gains of 3, 5, 8 and 5 from the four sources above.
        /// </summary>
        public const int EngramForgeCostEnergy = 50; //消耗挑战能量

        public static readonly Fix64 EngramForgeTimeInteval = (Fix64)5f;           // 计算时间触发机率 每5秒单位的增加能量概率
        public static readonly Fix64 EngramForgePublicCd = (Fix64)2f;              // 技能和通用能量获取cd

        /// <summary>
        /// AreaTrainMaxPlayer stays const, while AreaTrainMaxRoom below is a plain static that
        /// ApplyChannelOverride replaces.
        /// </summary>
        public const int AreaTrainMaxPlayer = 60;
        public static int AreaTrainMaxRoom = 5;

        public static readonly Fix64 BattleJumpTime = (Fix64)10f;
        /// <summary>
        /// BattleFieldLimit below (7.6) is 0.1 above BattleFieldDist.
        /// </summary>
        public static readonly Fix64 BattleFieldDist = (Fix64)7.5f;
        public static readonly Fix64 BattleFieldLimit = (Fix64)7.6f;
        public static readonly Fix64 StealShieldCd = (Fix64)8f; //护盾cd
        public static readonly Fix64 BossMockInteval = (Fix64)20f; //嘲讽 加减速 间隔
        public static readonly Fix64 BlockReduce = (Fix64)50f; //格挡命中每次伤害降低到折扣

        /// <summary>
        /// MinDamagePercent 0.3 and MaxLifeSteal 0.8 are Fix64 values cast from float literals.
        /// </summary>
        public static readonly Fix64 MinDamagePercent = (Fix64)0.3f;
        public static readonly Fix64 MaxLifeSteal = (Fix64)0.8f; //限制最大吸血0.8倍

        public const int ValentineQuestionPlayTime = 10;
        public const int ValentineQuestionCD = 1;
        public const int ValentineQuestionOvertimeCD = 3;
        public const int ValentineQuestionOvertime = 5;
        public const int ValentineQuestionNum = 20;
        public const int ValentineQuestionOvertimeNum = 10;
        public const int ValentineQuestionOvertimeNumScore = 130;
        public const int ValentineQuestionFreeTimes = 1;
        public const int ValentineQuestionBuyTimes = 10;
        public const int ValentineQuestionBuyCost = 50;
        /// <summary>
        /// Being a const bool, false is copied into every reader at compile time, so flipping it
        /// requires rebuilding each assembly that references it.
        /// </summary>
        public const bool ValentineQuestionForceWait = false;
        public const int ValentineQuestionScore = 15;
        public const int ValentineQuestionFaultScore = 5;
        public const int ValentineQuestionOvertimeScore = 5;
        public const int ValentineQuestionDayLimit = 1800;//大于30分钟

        public static readonly int[] GroundAgainst = { 11004, 13001, 13003 };

        //遗物大核弹次数
        public static int RelicCoreDrawCount = 10;
        /// <summary>
        /// An empty list, so a membership test against it always returns false.
        /// </summary>
        public static readonly int[] ControlRestartCD = { };
        /// <summary>
        /// 2133 is in both RB_GroundAtked and RB_Slow, and 2135 is in both RB_Slow and RB_Control.
        /// </summary>
        public static readonly int[] RB_GroundAtked = { 2133 };
        public static readonly int[] RB_Slow = { 2133, 2135 };
        public static readonly int[] RB_Control = { 2135 };

        public const int ThemeTohnoTowerCount = 10;

        public const int YummySynthesisFreeTimes = 3;
        public const int YummySynthesisBuyTimes = 10;
        public const int YummySynthesisBuyCost = 50;
        public const int YummySynthesisUpDaily = 2;
        public static readonly int[] YummySynthesisBaseScroe = { 1, 2, 3 };
        /// <summary>
        /// After two zeros each entry doubles the one before it, from 4 up to 2048 at the last of
        /// twelve positions.
        /// </summary>
        public static readonly int[] YummySynthesisAddScroe = { 0, 0, 4, 8, 16, 32, 64, 128, 256, 512, 1024, 2048 };
        /// <summary>
        /// Six thresholds; YummySynthesisAutoNum below is 3.
        /// </summary>
        public static readonly int[] YummySynthesisAutoScore = { 100, 400, 400, 800, 800, 1200 };
        public const int YummySynthesisAutoNum = 3;

        /// <summary>
        /// A Fix64 value of 25; ShapePenaltyTime further down is a separate int of 5.
        /// </summary>
        public static readonly Fix64 ShapePunishTime = (Fix64)25f; //吃惩罚

        //积分奖励列表
        public static readonly int[] FirstChargeGroup = { 0, 1, 2, 21, 5 };

        /// <summary>
        /// Five entries from 0 rising to 1488; FirstChargeGroup above also has five.
        /// </summary>
        public static readonly int[] FirstChargeWorth = { 0, 488, 588, 1088, 1488 };

        /// <summary>
        /// 1002 here is the same value as ShareDrawItem and CollectChangeItem.
        /// </summary>
        public static readonly int[] FirstChargeRewards = { 1002, 50 };

        /// <summary>
        /// 置换配置
        /// </summary>
        public static readonly int[] ReplacementS = { 70, 29, 1 };
        /// <summary>
        /// Each Replacement row sums to 100: 70 + 29 + 1, 27 + 70 + 3 and 20 + 70 + 10.
        /// </summary>
        public static readonly int[] ReplacementSS = { 27, 70, 3 };
        public static readonly int[] ReplacementSSS = { 20, 70, 10 };
        public const int ShapePenaltyTime = 5;
        /// <summary>
        /// 置换耗时
        /// </summary>
        public static readonly Fix64 ReinforcementsTime = (Fix64)4f;
        public const int ShapeDrawLimit = 20;
        /// <summary>
        /// Ten draws at 2000 cost 200 less than ten singles at 220 (2200).
        /// </summary>
        public const int ShapeDrawCost = 220; //20/220
        public const int ShapeTenDrawCost = 2000;//200/2000
        public const int ShapeDrawPurple = 1351;
        public static readonly int[] ShapeMinDrawItems2 = { 1356, 1360 };
        public const int ShapeMinDraw = 40;
        public const int ShapeMinDraw2 = 50;

        /// <summary>
        /// 战力膨胀
        /// </summary>
        public static readonly int[] BattleLevelWeakHpPercent = { 97, 94, 90 };

        public const int ShapeMaxEnergy = 200;
        public const int ShapeWishRate = 8;
        public const int HeroSkillEnergyTrialTowerTime = 25;

        public const int ThroneHeroCount = 8; //关卡个数
        public const int ThroneHeroQuality = 3;
        public const int ThroneMinQuality = 42;//领主开放条件
        public static readonly int[] QuickCompleteDiamond = { 30, 10 };
        public const int ThroneRebirthCost = 500;
        /// <summary>
        /// Five prices in steps of 20, from 20 to 100.
        /// </summary>
        public static readonly int[] RewardBoardSpeedCost = { 20, 40, 60, 80, 100 };
        public const int ThroneInjectValue = 25;

        public static readonly int[] CarnivalDrawExtraItems = { 0, 15, 0 };
        /// <summary>
        /// The normal row sums to 995 and the final row to 1000; they differ only in the last
        /// entry, 0 against 5.
        /// </summary>
        public static readonly int[] CarnivalCardNormalProp = { 900, 50, 45, 0 };
        public static readonly int[] CarnivalCardFinalProp = { 900, 50, 45, 5 };
        /// <summary>
        /// Five entries: 0 and 0, then steps of 4 up to 12.
        /// </summary>
        public static readonly int[] CarnivalCardScorePlus = { 0, 0, 4, 8, 12 };
        /// <summary>
        /// CarnivalCardPlayTime and CarnivalCardLevelNum each have four entries with 0 first.
        /// </summary>
        public static readonly int[] CarnivalCardPlayTime = { 0, 30, 60, 60 };
        public static readonly int[] CarnivalCardLevelNum = { 0, 8, 12, 16 };


        /// <summary>
        /// Same {2, 4, 6} as TrialTowerOpenTimeSingle, held as a separate array.
        /// </summary>
        public static readonly int[] DiamondAdventureStartDay = { 2, 4, 6 };
        /// <summary>
        /// Sixteen weights matched in count by the sixteen DiamondAdventureWheelValue entries
        /// below. The two halves of eight repeat the same weights except the last, 3000 against
        /// 300, so the first half totals 10000, the second 7300 and the whole list 17300.
        /// </summary>
        public static readonly int[] DiamondAdventureWheelWeght = { 5, 20, 70, 300, 505, 1100, 5000, 3000, 5, 20, 70, 300, 505, 1100, 5000, 300 };
        public static readonly int[] DiamondAdventureWheelValue = { 18888, 5000, 2888, 888, 688, 388, 200, 100, 18888, 5000, 2888, 888, 688, 388, 200, 100 };
        /// <summary>
        /// The weights sum to 5 + 45 + 150 + 500 + 300 = 1000, with five entries, the same count as
        /// DiamondAdventureBoxValue.
        /// </summary>
        public static readonly int[] DiamondAdventureBoxWeght = { 5, 45, 150, 500, 300 };
        public static readonly int[] DiamondAdventureBoxValue = { 888, 688, 388, 200, 100 };
        /// <summary>
        /// 3 × 60 = 180.
        /// </summary>
        public const int DiamondAdventureBattleTime = 3 * 60;
        public const int DiamondAdventureStartHour = 12;
        public const int DiamondAdventureMaxLevel = 30;
        public static readonly Fix64 DiamondAdventureFeature1 = (Fix64)0.2f;

        public const int PassScorePrice = 10;
        /// <summary>
        /// 4 × 24 × 60 × 60 = 345600, four days if counted in seconds; PassResetTime below is
        /// 2592000, thirty days on the same reckoning.
        /// </summary>
        public const int PassScoreBuyTime = 4 * 24 * 60 * 60;
        public const int PassResetTime = 30 * 24 * 60 * 60;
        public const int DrawAccuRewardVip = 3;

        public const int HeroBlessMaxLevel = 1500;
        public const int HeroBlessAttack = 20;
        public const int HeroBlessLife = 300;
        public const int HeroBlessDefend = 20;
        public const int HeroBlessSpecialAddtiton = 25;

        public const int HighRollBackQuality = 5;
        /// <summary>
        /// 神装转生升级需求
        /// </summary>
        public const int HolyItemUnlockQuality = 44;
        /// <summary>
        /// 神装转生需要魔砾
        /// </summary>
        public const int HolyItemRollbackCost = 200;

        /// <summary>
        /// 觉醒升级需求
        /// </summary>
        public const int AwakenUnlockQuality = 5;
        /// <summary>
        /// Six levels in steps of 5, matched by six stone counts; each stone count is two fifths of
        /// its level, so 15 gives 6 and 30 gives 12.
        /// </summary>
        public static readonly int[] AwakenBackLevel = { 5, 10, 15, 20, 25, 30 };
        public static readonly int[] AwakenBackStone = { 2, 4, 6, 8, 10, 12 };

        /// <summary>
        /// As with ValentineQuestionForceWait, this const false is compiled into its readers, so
        /// changing it needs a rebuild of each of them.
        /// </summary>
        public const bool CarnivalCardForceWait = false;
        public const int CarnivalCardAutoNum = 3;
        /// <summary>
        /// Two thresholds, 100 and 180; CarnivalCardAutoNum above is 3.
        /// </summary>
        public static readonly int[] CarnivalCardAutoScore = { 100, 180 };

        public const float LadderDamage = 1f;
        public const int ExploreStartLv = 0;
        public const float DefendValue1 = 5f;//防御考虑
        public const float DefendValue2 = 5f;
        public const float DefendCommonValue = 4.5f;//普通防御技能伤害减少
        /// <summary>
        /// By its comment MaxInjuryFree 90 is a percentage, while RestrainDamage below is written
        /// as the fraction 0.2.
        /// </summary>
        public const float MaxInjuryFree = 90f;//普通伤害免疫上限90%
        public const float MinCrit = 0f;
        public const float MinCritDamage = 1f;//用最低暴击比来计算最低的暴击收到降低
        public const float RestrainDamage = 0.2f;
        public const int HeroBonusCount = 2;//英雄奖励个数
        /// <summary>
        /// Most battle timers below are 180; DailyBossTime, LegionBossTime and KuroshioBattleTime
        /// are 90, and DpsTestBattleTime is 120.
        /// </summary>
        public const int NormalBattleTime = 180; // 战斗倒计时
        public const int LadderBattleTime = 180;
        public const int TowerBattleTime = 180;
        public const int SecretMapBattleTime = 180;
        public const int DailyBossTime = 90;
        public const int RaceTowerBattleTime = 180;
        public const int LodeBattleTime = 180;
        public const int LegionBossTime = 90;
        public const int LegionWarBattleTime = 180;
        public const int TohnoBattleTime = 180;
        public const int KuroshioBattleTime = 90;
        public const int DpsTestBattleTime = 120;
        public const int MaxDismissNum = 15;
        public const int DismissStarUpper = 6;
        /// <summary>
        /// 21600 equals 6 × 60 × 60, the same value as GiftPackAmountLimitSpan.
        /// </summary>
        public const int LodeBossTime = 21600;
        public const int LodeBossInitTime = 7;
        public const int ExpiredItemToGold = 1;
        public const int TransferDiamondCost = 50;
        public const int TransferDiamondCostLv = 100;
        public const int ExploreArrowMinSpeed = 5;

        public const int RelicMaxLevel = 5;
        public const int RelicProgPerDraw = 10;
        public const int RelicProgPerCharge = 1;
        public const int RelicMaxAccu = 18;
        public const int RelicFirstItem = 6634;

        /// <summary>
        /// [常量]刷新奖池开启时间
        /// </summary>
        public static readonly int[] DailyBossSchedulerHours = { 9, 13, 17, 21 };
        /// <summary>
        /// 6 × 60 × 60 = 21600.
        /// </summary>
        public const int GiftPackAmountLimitSpan = 6 * 60 * 60;
        /// <summary>
        /// Army, turret and armor pieces all need 5.
        /// </summary>
        public const int ArmyPieceNeed = 5;
        public const int TurretPieceNeed = 5;
        public const int ArmorPieceNeed = 5;

        public const int HeroBagLimit = 600;
        public const int DailySignDays = 30;
        public const int DailySignSuperBonusCount = 5;


        public const int ThemeExploreFreeTimes = 1;
        public const int ThemeExploreDiamondTimes = 2;
        /// <summary>
        /// 3 × 60 × 60 = 10800, the same as RiftBalanceTime, KuroshioBalanceTime,
        /// TowerCompetitionBalanceTime and HeroSpiritResetCD.
        /// </summary>
        public const int ThemeRankBalanceTime = 3 * 60 * 60;

        public const int PartPieceMaxNum = 100;
        public const int SoulStoneLimit = 10;//光锥上限
        public const int SoulStoneInterval = 10;//光锥间隔
        public const int GoblinBoxQuickChapter = 6;

        public const int MaxTeamNum = 10;
        /// <summary>
        /// Three entries per colour list; the orange list holds 101 twice before 100.
        /// </summary>
        public static readonly int[] TrialRemainBule = { 70, 100, 101 };
        public static readonly int[] TrialRemainPurple = { 50, 90, 100 };
        public static readonly int[] TrialRemainOrange = { 101, 101, 100 };

        #region 教学环节奖励
        /// <summary>
        /// 探索环节
        /// </summary>
        public const int ExploreTutorialGold = 20000;
        public const int ExploreTutorialUnitExp = 15000;
        public const int ExploreTutorialDiamond = 10;
        public const int ExploreTutorialExp = 0;

        public static readonly int[] ExploreTutorialItems = { 42101 };
        #endregion
        #region swardset

        /// <summary>
        /// Seven values. TowerBattleGold, TowerBattleUnitExp and TowerBattleDust start with 1001,
        /// 1012 and 1239 from this list, and 1420 is the first entry of Abyss_BattleReward.
        /// </summary>
        public static readonly int[] GetResTypes = {
            1001,
            1002,
            1012,
            1239,
            1080,
            1085,
            1420
        };
        #endregion

        #region matrix3
        public const int BattleCheckLv = 15;
        #endregion

        #region matrix4
        /// <summary>
        /// 常见问题列表
        /// </summary>
        public static readonly int[] UsualProblemTypes = { 1, 2, 3, 4 };

        /// <summary>
        /// 创建军团
        /// </summary>
        public const int LegionCreateCost = 100;
        /// <summary>
        /// 改名
        /// </summary>
        public const int LegionRenameCost = 500;
        /// <summary>
        /// 1800, the same as LegionSloganSpan and ValentineQuestionDayLimit.
        /// </summary>
        public const int LegionRenameSpan = 1800;

        /// <summary>
        /// 加入设定
        /// </summary>
        public const int LegionApplyExpire = 1 * 24 * 60 * 60;
        /// <summary>
        /// Three levels starting at 0.
        /// </summary>
        public static readonly int[] LegionJoinLevel = { 0, 10, 20 };
        /// <summary>
        /// Thirteen rising thresholds from 0 to 1000000.
        /// </summary>
        public static readonly int[] LegionJoinPower = {
            0, 10000, 20000, 30000, 50000,
            80000, 100000, 150000, 200000,
            250000, 500000, 800000, 1000000
        };
        /// <summary>
        /// 1 × 60 × 60 = 3600.
        /// </summary>
        public const int LegionJoinSpan = 1 * 60 * 60;

        /// <summary>
        /// 弹劾时间
        /// </summary>
        public const int LegionViceImpeachTime = 3 * 24 * 60 * 60;
        /// <summary>
        /// 5 × 24 × 60 × 60 = 432000; the vice value above is 259200, three days on the same
        /// reckoning.
        /// </summary>
        public const int LegionNormalImpeachTime = 5 * 24 * 60 * 60;

        /// <summary>
        /// 军团宣言
        /// </summary>
        public const int LegionSloganCost = 50;
        public const int LegionSloganSpan = 1800;

        /// <summary>
        /// 军团Boss
        /// </summary>
        public const int LegionBossWinCount = 2;
        public const int LegionBossLoseCount = 2;
        public const int LegionBossVoucherMax = 10;
        /// <summary>
        /// Four prices, the same count as LegionBossBuyTimes below.
        /// </summary>
        public static readonly int[] LegionBossBuyCost = { 50, 100, 150, 200 };
        public const int LegionBossFreeTimes = 2;
        public const int LegionBossBuyTimes = 4;

        /// <summary>
        /// 帮建
        /// </summary>
        public const int LegionAdvanceAidLevel = 1;
        public const int LegionFreeAidTimes = 10;
        public const int LegionDiamondAidTimes = 0;
        public const int LegionAidRewardCoin = 5;
        /// <summary>
        /// 5 × 60 = 300.
        /// </summary>
        public const int LegionAidChatSpan = 5 * 60;


        /// <summary>
        /// 军团红包
        /// </summary>
        public const int LegionDailyRedPacketCount = 50;
        public const int LegionRedPacketActiveTask = 100;
        public const int LegionRedPacketMaxCount = 10;


        /// <summary>
        /// 军团补给
        /// </summary>
        public const int LegionBargainMaxCount = 20;

        /// <summary>
        /// 军团商店
        /// </summary>
        public const int LegionDailyShopStartHour = 0;
        public const int LegionDailyShopEndHour = 22;
        public const int LegionDailyShopUnlockLevel = 2;
        #endregion

        #region matrix6
        /// <summary>
        /// 跨服战
        /// </summary>
        public static readonly int[] LegionWarByeReward = { 1032, 1000, 1051, 20, 1002, 500 };
        public const int LegionAidCost = 10;
        public const int LegionWarStar = 3;
        public const int LegionWarMopUpTimes = 5;
        public const int LegionWarLogisticsUpdateTime = 5 * 60;
        public const int LegionWarBattleTimes = 2;
        public const int LegionWarRaidTimes = 1;
        public const int LegionWarInBattleTime = 5 * 60;
        public const int LegionWarYesterdayActive = 100;
        public const int LegionWarMemberCount = 1;
        /// <summary>
        /// The four unlock spans are 2, 9, 7 and 9 days on the 24 × 60 × 60 reckoning: 172800,
        /// 777600, 604800 and 777600.
        /// </summary>
        public const int LegionWarUnlock = 2 * 24 * 60 * 60;
        public const int LegionCupUnlock = 9 * 24 * 60 * 60;
        public const int ZoneLegionWarUnlock = 7 * 24 * 60 * 60;
        public const int ZoneLegionUnlock = 9 * 24 * 60 * 60;
        public const int LegionWarByeStar = 10;
        public const int LegionWarMaxPoint = 20;
        public const int LegionWarMinBox = 10;
        public const int LegionWarBeforeBalance = 5 * 60;
        public const int LegionWarMopUpScore = 5;
        public const int LegionWarMopUpLoseScore = 1;
        public const int LegionWarMopUpBattleStar = 2;
        public const int LegionWarMopUpRewardStar = 3;
        public const int LegionCupMemberCount = 20;
        /// <summary>
        /// The six War factor weights add up to 1.00 (0.75 + 0.08 + 0.06 + 0.05 + 0.04 + 0.02), so
        /// changing one without another moves the total away from 1.
        /// </summary>
        public const float WarTotalScoreFactor = 0.75f;
        public const float WarThreeDayActiveFactor = 0.08f;
        public const float WarPowerFactor = 0.06f;
        public const float WarTotalActiveFactor = 0.05f;
        public const float WarLevelFactor = 0.04f;
        public const float WarMemberCountFactor = 0.02f;

        /// <summary>
        /// 圣域商店出装备的概率
        /// </summary>
        public static readonly int[] ThemeDrawNextGuard = { 20, 11 };
        /// <summary>
        /// 圣域商店刷新消耗
        /// </summary>
        public static readonly int[] ThemeDrawDiamondFirst = new int[] { 800, 1000 };
        /// <summary>
        /// The first, second and normal refresh lists each hold two values, rising from {800, 1000}
        /// to {1500, 2000}.
        /// </summary>
        public static readonly int[] ThemeDrawDiamondSecond = new int[] { 1000, 1500 };
        public static readonly int[] ThemeDrawDiamondNormal = new int[] { 1500, 2000 };
        public const int ThemeDrawProp = 100;
        public const int ThemeDrawTimes = 120;
        public const int ThemeDrawDiamondLimit = 140;
        public const int ThemeDrawDiamondTimes = 20;
        public const int ThemeDrawDiamondCost = 270;
        public const int ThemeDrawVipTimes = 10;

        public const int ThemeWishDraw3ScoreCount = 10;
        public const int ThemeFreeDiamond = 20;
        /// <summary>
        /// Eleven values: 5, then 10 to 100 in steps of 10.
        /// </summary>
        public static readonly int[] ThemeBossFills = {

            5,

            10, 20, 30, 40, 50, 60, 70, 80, 90, 100

        };

        public const int SecretMapOptionCD = 600; //选择cd
        public const int SecretMapGamePointTryCount = 2; //生命次数
        /// <summary>
        /// 1 × 60 = 60.
        /// </summary>
        public const int SecretMapGamePointCD = 1 * 60; //生命推动cd
        #endregion

        #region matrix7
        public const int ZodiacCost = 1000;
        public const int ShapeBaseDisplay = 3;

        /// <summary>
        /// Six elements, all 0 at start; MarketStarDrawExtraItems below has three explicit values.
        /// </summary>
        public static readonly int[] MarketDrawExtraItems = new int[6];
        public static readonly int[] MarketStarDrawExtraItems = { 0, 10, 50 };
        public const int FirstShape = 101;

        public const int LadderScore = 1000;

        /// <summary>
        /// Each score doubles the one before: 3, 6, 12, 24.
        /// </summary>
        public static readonly int[] MarketDrawScore = { 3, 6, 12, 24 };

        public const int MaxPowerChipLevel = 500;
        public const int DailyBossLv = 120;
        public const int DailyBossFreeCount = 3;
        public const int DailyBossBuyCount = 0;
        public const int DailyBossBuyDiamond = 50;
        public const int DailyBossDisplayMaxBox = 8;
        public const int DailyBossStartTime = 1745164800;

        public static readonly int[] WorldTreeGetUnit = { 100, 100, 100 };

        public const int MaxQualityLevel = 5;


        /// <summary>
        /// 命运对决
        /// </summary>
        public static readonly Fix64 GloryJourney_SneakWeak = (Fix64)25f;
        /// <summary>
        /// Six rising values from 0, while GloryJourney_RobotNum below is 5.
        /// </summary>
        public static readonly int[] GloryJourney_Robot = { 0, 150, 300, 500, 700, 900 };
        public const int GloryJourney_ResetCost = 500;
        public const int GloryJourney_ChallengeTimes = 16;
        public const int GloryJourney_SneakCostInit = 100;
        public const int GloryJourney_SneakCost = 50;
        /// <summary>
        /// From SneakCostInit 100 in steps of SneakCost 50, this upper value of 300 is reached
        /// after four steps.
        /// </summary>
        public const int GloryJourney_SneakCostUpper = 300;
        public const int GloryJourney_SneakCostTimes = 16;
        public const int GloryJourney_RobotNum = 5;
        public const int GloryJourney_CrushLevel = 125;
        public const int GloryJourney_QuickPass = 3;

        /// <summary>
        /// 深渊回廊
        /// </summary>
        public const int Abyss_MaxLevel = 12;
        public const int Abyss_MaxRefresh = 6;
        public const int Abyss_SpellNum = 9;
        public const int Abyss_SpellMax = 5;
        public const int Abyss_SpellProp = 60;
        public static readonly Fix64 Abyss_ScoreMultiple = (Fix64)100f;
        /// <summary>
        /// Abyss_ScoreInit 65000 with Abyss_ScoreGrow 15000; Abyss_ScoreMultiple above is a Fix64
        /// of 100.
        /// </summary>
        public const int Abyss_ScoreInit = 65000;
        public const int Abyss_ScoreGrow = 15000;
        public static readonly int[] Abyss_BattleReward = { 1420, 2 };

        /// <summary>
        /// Both box rewards start with the pair 1276 and 50; they differ in the second pair, 1420
        /// and 4 against 1421 and 2.
        /// </summary>
        public static readonly int[] Abyss_LevelBoxReward = { 1276, 50, 1420, 4 };
        public static readonly int[] Abyss_LevelBoxReward2 = { 1276, 50, 1421, 2 };

        /// <summary>
        /// 遗迹开始的等级
        /// </summary>            
        public const int RiftMaxLevel = 700;
        public const int RiftBalanceTime = 3 * 60 * 60;
        public const int RiftJumpTime = 0;
        /// <summary>
        /// Seven entries, all 1.
        /// </summary>
        public static readonly int[] RiftStartLevel = { 1, 1, 1, 1, 1, 1, 1 };

        /// <summary>
        /// 小游戏配置
        /// </summary>
        public static readonly int[] DodgeBallHero = { 17031, 17020, 16001 };
        /// <summary>
        /// Six floats in each of the three DodgeBallHero lists; the sixth entry falls from 90 to 66
        /// to 60.
        /// </summary>
        public static readonly float[] DodgeBallHero1 = { 7, 3, 7, 1.3f, 2, 90 };
        public static readonly float[] DodgeBallHero2 = { 5, 5, 4, 1.1f, 1.4f, 66 };
        public static readonly float[] DodgeBallHero3 = { 3, 7, 3, 1.0f, 1f, 60 };
        public const int DodgeBallTime = 30;
        public static readonly float[] DodgeBallStdData = { 1, 70, 2, 1 };
        public static readonly float[] DodgeBallGift1 = { 100, 0, 2 };
        public static readonly float[] DodgeBallGift2 = { 50, 8, 2 };
        public const float DodgeBallGift2Interval = 9;
        /// <summary>
        /// 80 + 20 = 100, the same split as PaperKiteGiftProp.
        /// </summary>
        public static readonly int[] DodgeBallGiftProp = { 80, 20 };
        /// <summary>
        /// The values alternate: positions 0, 2, 4, 6 and 8 rise through 0, 15, 30, 45 and 60,
        /// while positions 1, 3, 5, 7 and 9 fall through 2, 1.8, 1.5, 1.3 and 1. DodgeBallCloseGrow
        /// below alternates the same way, with 0, 30, 60 and 3, 2, 1.5.
        /// </summary>
        public static readonly float[] DodgeBallFarGrow = { 0, 2, 15, 1.8f, 30, 1.5f, 45, 1.3f, 60, 1 };
        public static readonly float[] DodgeBallCloseGrow = { 0, 3, 30, 2, 60, 1.5f };
        public const float DodgeBallFocusInterval = 2;
        public const float DodgeBallInvincible = 1;
        public const int DodgeBallFreeTimes = 3;
        public const int DodgeBallBuyTimes = 10;
        public const int DodgeBallBuyCost = 50;

        /// <summary>
        /// 冰雪愿望水晶活动配置
        /// </summary>
        public const int IceSnowWishAvtive = 100;
        public const int IceSnowDrawMinCount = 200;
        /// <summary>
        /// Two zero-filled elements, like AnniversaryDrawExtraItems and SpringOutingDrawExtraItems.
        /// </summary>
        public static readonly int[] IceSnowDrawExtraItems = new int[2];
        /// <summary>
        /// IceSnow, Anniversary and SpringOuting each set the house minimum to 20000 and the VIP
        /// diamond figure to 20.
        /// </summary>
        public const int IceSnowHouseMinDiamond = 20000;
        public const int IceSnowVipDiamond = 20;
        public const int AssustantZoneDanValue = 10; //区服段位积分
        public const int AssistantLode = 65;
        public const int AssistantLegionBoss = 65;
        public static readonly Fix64 AnniversaryVipBossDamage = (Fix64)20f;
        public static readonly int[] AnniversaryDrawExtraItems = new int[2];
        public const int AnniversaryHouseMinDiamond = 20000;
        public const int AnniversaryVipDiamond = 20;
        /// <summary>
        /// The plus card has the same 30-day span, with a value of 200 for a need of 98, against
        /// 120 for 30 on the base card.
        /// </summary>
        public const int DiamondMonthlyCardDay = 30;
        public const int DiamondMonthlyCardValue = 120;
        public const int DiamondMonthlyCardNeed = 30;
        public const int DiamondMonthlyCardPlusDay = 30;
        public const int DiamondMonthlyCardPlusValue = 200;
        public const int DiamondMonthlyCardPlusNeed = 98;
        public const int HeroSpiritMaxDraw = 20;
        /// <summary>
        /// 3 × 60 × 60 = 10800.
        /// </summary>
        public const int HeroSpiritResetCD = 3 * 60 * 60;
        public const int HeroSpiritPlanNum = 4;

        /// <summary>
        /// 置换配置
        /// </summary>
        public const int ReplacementPurpleCost = 20;
        public const int ReplacementOrangeCost = 100;
        public const int RaceDrawReplacement = 20;

        public const int AssistantDice = 65;

        /// <summary>
        /// Six values in steps of 100 from 0.
        /// </summary>
        public static readonly int[] LimitedPassShopExp = { 0, 100, 200, 300, 400, 500 };

        /// <summary>
        /// 春游愿望水晶活动配置
        /// </summary>
        public const int SpringOutingWishAvtive = 100;
        public const int SpringOutingDrawMinCount = 200;
        public static readonly int[] SpringOutingDrawExtraItems = new int[2];
        public const int SpringOutingHouseMinDiamond = 20000;
        public const int SpringOutingVipDiamond = 20;
        public const int FishingFree1 = 5;
        public const int FishingFree2 = 5;
        public const int FishExp = 1000;
        public const int FishBait = 10;
        public const int FishingOnceTime = 2 * 60 * 60; //两小时
        public static readonly int[] HalloweenDrawExtraItems = { 0, 15, 0 };
        public const int FishMaxRed = 50;
        public static readonly Fix64 FishSilver = (Fix64)0.8f;
        /// <summary>
        /// One and seven days on the 24 × 60 × 60 reckoning, 86400 and 604800; the latter equals
        /// ZoneLegionWarUnlock.
        /// </summary>
        public const int LegionWildRoarUnlock = 1 * 24 * 60 * 60;
        public const int ZoneLegionWildRoarUnlock = 7 * 24 * 60 * 60;
        public const int HolyVaultDrawTimes = 2;
        public const int HolyVaultBuyTimes = 3;
        public const int HolyVaultBuyDiamond = 200;
        public const int HolyVaultDrawGuard = 20;

        public static readonly Fix64 ChallengeDungeonBlessMax = (Fix64)40f; //最大40
        public static readonly Fix64 ChallengeDungeonBlessDown = (Fix64)0.5f;
        /// <summary>
        /// Four values: 3, 15, 4, 30.
        /// </summary>
        public static readonly int[] MainChapterLevel = { 3, 15, 4, 30 };

        /// <summary>
        /// 修罗塔挂扫荡最大层数
        /// </summary>
        public const int TrialTowerMaxWave = 12;
        public static readonly int[] TrialTowerOpenTimeSingle = { 2, 4, 6 };
        /// <summary>
        /// 6, 9 and 12; the last equals TrialTowerMaxWave.
        /// </summary>
        public static readonly int[] TrialTowerStageRewardIndex = { 6, 9, 12 };
        /// <summary>
        /// 102, the value right after UnitSlot; RallyPuzzleGraph.GetRow and GetDiagonal also count
        /// their line ids from this value.
        /// </summary>
        public const int TrialTowerSupport1 = UnitSlot + 1;
        /// <summary>
        /// 103.
        /// </summary>
        public const int TrialTowerSupport2 = UnitSlot + 2;
        public const int TrialTowerBattleTime = 180;

        /// <summary>
        /// VIP卡协战
        /// </summary>
        public const int VipCardLodeFreeNum = 2;
        public const int VipCardMysticalShopNum = 2;
        public static readonly Fix64 VipCardExploreUnitExpGold = (Fix64)0.1f;
        public static readonly Fix64 VipCardExploreDust = (Fix64)1f;

        //权益任务
        public const int TaskSpecialTenDrawMin = 700;
        /// <summary>
        /// A range from 700 to 3000, starting at TaskSpecialTenDrawMin above.
        /// </summary>
        public const int TaskSpecialTenDrawMax = 3000;

        /// <summary>
        /// 玩家自己的抽卡运气值
        /// </summary>
        public const int ShareLuckValueDrawOne = 200;
        /// <summary>
        /// The ten-draw value of 400 is twice the single-draw 200.
        /// </summary>
        public const int ShareLuckValueDrawTen = 400;
        public const int NewPieceNeed = 1;
        /// <summary>
        /// Percentage strings 89%, 10% and 1%, which add up to 100 percent.
        /// </summary>
        public const string PartProbability1 = "89%";
        public const string PartProbability2 = "10%";
        public const string PartProbability3 = "1%";

        /// <summary>
        /// [常量]飞扬圣域限时活动
        /// </summary>
        public static readonly int[] YummyFlappyAutoScore = { 400, 700 };
        public const int YummyFlappyFreeTimes = 3;
        public const int YummyFlappyBuyTimes = 10;
        public const int YummyFlappyBuyCost = 50;
        public const int YummyFlappyAutoNum = 3;

        #region 宅男红包掉寒冰
        /// <summary>
        /// [常量]宅男红包
        /// </summary>
        public const int RedPacketDailyTimes = 10;
        /// <summary>
        /// GoldPresentNum, GoldPresentNeed, GoldPresentTime and GoldPresentRefreshTime each hold
        /// three entries.
        /// </summary>
        public static readonly int[] GoldPresentNum = { 1, 3, 3 };
        public static readonly int[] GoldPresentNeed = { 0, 20, 50 };
        public static readonly int[] GoldPresentTime = { 1, 2, 5 };
        public static readonly int[] GoldPresentRefreshTime = { 0, 12, 19 };
        public const int GoldPresentAddtiton = 3;
        public const int GoldPresentAddtitonTime = 3;
        public static readonly int[] GoldPresentCritica = { 30, 2 };

        /// <summary>
        /// [常量]飞扬极阶层
        /// </summary>
        public static readonly int[] FlappyBirdStartNos = { 1, 2, 3 };
        public static readonly int[] FlappyBirdRandoms = { 4, 12 }; //必同速&同重力的平台段
        public static readonly int[] FlappyBirdSpeed = { 200, 30 }; //对应下面的速度
        /// <summary>
        /// Initial 100 and maximum 250.
        /// </summary>
        public const float FlappyBirdInitSpeed = 100;
        public const float FlappyBirdMaxSpeed = 250;
        #endregion

        #region 十周年闯关探岛，圣域潜入
        /// <summary>
        /// Ten rising costs from 0 to 4000; ThemeTohnoTowerCount is also 10.
        /// </summary>
        public static readonly int[] ThemeTohnoTowerCost = { 0, 100, 200, 400, 800, 1200, 1800, 2200, 3000, 4000 };
        #endregion

        public const int BattleAutoLevel = 76;

        public const int DailyShopDiamondID = 1;
        public const int DailyShopGoldId = 2;
        public const int DailyShopTimeID = 6;
        public const int DailyShopDrawID = 5;

        #region 纸糖节余额放满，必小黑
        public const int EquipChipCount = 100;//ss盘碎片价格100
        public const int EquipChipCount2 = 100;//sss盘碎片价格100

        /// <summary>
        /// Fifteen levels, the same count as SecretMapUnlock below and SecretMapMaxNum's default;
        /// overriding SecretMapMaxNum does not resize these arrays.
        /// </summary>
        public static readonly int[] SecretMapUnlockLv = { 85, 125, 205, 285, 325, 365, 445, 485, 525, 565, 625, 685, 745, 805, 875 };
        public static readonly int[] SecretMapUnlock = { 0, 0, 0, 60, 60, 80, 80, 80, 80, 80, 80, 80, 80, 80, 80 };
        public static readonly int[] DailyBossList = { 31035, 31041, 31034, 31033 };
        /// <summary>
        /// ArtifactActiveReward and ArtifactCompound share their first five values and differ in
        /// the last, 50 against 60.
        /// </summary>
        public static readonly int[] ArtifactActiveReward = { 0, 0, 20, 30, 40, 50 };
        public static readonly int[] ArtifactCompound = { 0, 0, 20, 30, 40, 60 };
        public static readonly int[] MainWallLevel = { 30 };


        #endregion

        public static readonly Fix64 EnemyJobFightingLimit = (Fix64)0.8f;

        public const int UnitDisplaceLow = 2;
        public const int UnitDisplaceHigh = 3;

        public const int MaxFriendNum = 40;
        public const int MaxFriendApply = 60;
        public const int MaxFriendBlack = 99;
        public const int MaxFriendLock = 4;
        public const int MaxFriendPoint = 20;
        public const int PerFriendPoint = 20;
        public const int FriendDrawCost = 100;

        public const int DailyTohnoNum = 10;

        public const int ShapeFactoryStep = 20;
        #endregion

        public const float TowerJump = 1.35f;
        public const int TowerJumpStartPoint = 20;
        public const int TowerJumpMinNum = 3;
        public const int TowerJumpUnlock = 5;
        public const int NucleusExp = 500;
        public const int GameTipCount = 16;
        public const int ChargeAdventureExp = 10;
        public const int LinkCost = 100;
        public const int KuroshioBalanceTime = 3 * 60 * 60;
        public const int EmblemShopRefreshNum = 30;
        public const int EmblemDiamond = 100;
        public const int EmblemGroup0 = 4;
        public const int EmblemGroup1 = 2;
        public const int MysticalDiamondRefreshNum = 100;
        public const int MysticalGroup0 = 4;
        public const int MysticalGroup1 = 2;
        public const int MysticalDiamond = 20;
        /// <summary>
        /// 2 × 60 × 60 = 7200, the same as FishingOnceTime.
        /// </summary>
        public const int MysticalTime = 2 * 60 * 60;
        public const int RewardBoardMaxPoints = 20000;
        public const int RewardBoardAmount = 6;
        public const int RewardBoardDescAmount = 18;
        public const int RewardBoardCost = 1500;
        public const int RewardBoardLvPoints = 50;
        public const int RewardBoardDailyRefresh = 1;
        public const int RewardBoardRefreshCost = 20;
        public const int ThemePassScoreCost = 1;
        public const int SpringThemePassScoreCost = 2;
        /// <summary>
        /// 3 × 24 × 60 × 60 = 259200.
        /// </summary>
        public const int ThemePassScoreTime = 3 * 24 * 60 * 60;
        public const int CarnivalCardPassTime = 10;
        public const int CarnivalCardExtraTime = 5;
        public const int CarnivalCardFreeTimes = 3;
        public const int CarnivalCardBuyTimes = 10;
        public const int CarnivalCardBuyCost = 50;
        public const int CarnivalDispShapeCount = 6;
        public const int CastleTrainCampFreeBattle = 1;
        public const int CastleTrainCampMaxTime = 8;
        public const int CastleTrainCampShaerScore = 15;
        public const int CastleTrainCampShaerFruit = 0;
        public const int CastleTrainCampChangeNum = 2;
        public const int CastleTrainCampChangeDiamond = 500;
        /// <summary>
        /// CastleTrainCampDrawLow and CastleTrainCampDrawHight both hold 2000.
        /// </summary>
        public const int CastleTrainCampDrawLow = 2000;
        public const int CastleTrainCampDrawHight = 2000;
        public const int RaceTowerJumpLv = 10;
        public const int RaceTowerDaily = 10;
        public const int RaceTowerMaxBattleNum = 30;
        public const int RaceTowerAtkPercent = 20;
        public const int TohnoLevelStar = 3;
        public const int TohnoChapterStar = 36;
        public const int TohnoChapterWipeOutNum = 10;
        public const int GodRegionMaxNum = 30;
        public const int GodRegionGuardrNum = 20;
        public const int GodRegionBlessingTime = 8 * 60 * 60;
        public const int GodRegionRequestNum = 5;
        public const int GodRegionFreeBattle = 3;
        public const int GodRegionBattleTime = 180;
        public const int GodRegionBoxGuaranteesNum = 10;
        public const int ActivitySupplyPopupTime = 7 * 24 * 60 * 60;
        /// <summary>
        /// The four emblem unlock qualities, declared from 4 down to 1, are 51, 42, 43 and 41, so
        /// they do not rise with the emblem number.
        /// </summary>
        public const int Emblem4UnlockQuality = 51;
        public const int Emblem3UnlockQuality = 42;
        public const int Emblem2UnlockQuality = 43;
        public const int Emblem1UnlockQuality = 41;
        public const int Emblem4UnlockLv = 45;
        public const int Emblem3UnlockLv = 45;
        public const int EmblemBox = 1000;
        public const int UnitQuickQualityUpMax = 15;
        public const int HomeGuardMaxUnitLevel = 5;
        public const int HomeGuardMaxEquipNum = 6;
        public const int HomeGuardAssistsNum = 3;
        public const int HomeGuardBattleNum = 5;
        public const int HomeGuardAssistsIndex = 1000;
        public const int HomeGuardEndlessIndex = 50;
        public const int HomeGuardEndlessReward = 5;
        public const int HomeGuardStar = 3;
        public const int HomeGuardBattleTime = 500;
        public const int HomeGuardLeaseQuality = 3;
        public const int DiceMapAddScore = 2;
        public const int DiceUnlockGiveCount = 20;
        public const int DiceBuyCost = 20;
        public const int FirstDiceMapRoll = 2;
        public const int SecondDiceMapRoll = 2;
        public const int DiceMapFreedom = 100;
        public const int DiceMapFreedomBroken = 200;
        public const int DiceRepairCost = 10;
        public const int DiceMatchBrokenScore = 2000;
        public const int DiceMapScoreBuyCost = 100;
        public const int ShopMaxLimit = 9999;
        public const int CarnivalDungeonBossTime = 90;
        public const int CarnivalDungeonMaxDifficulty = 9;
        public const int MarketDrawTipCount = 8;
        public const int MarketDispThroneCount = 6;
        public const int ZoneCupBattleTime = 180;
        /// <summary>
        /// 7 × 24 × 60 × 60 = 604800.
        /// </summary>
        public const int LegionAutoDimissTime = 7 * 24 * 60 * 60;
        public const int LegionAutoDimissNum = 6;
        public const int BossRiseBattleHeroLv = 205;
        public const int BossRiseBattleHeroQuality = 44;
        public const int BossRiseBattleHeroEquip = 4;
        public const int BossRiseBattleEffectHero = 3;
        public const int ChallengeDungeonQuick = 110;
        public const string TitleNameColor = "D3642B";
        public const int TowerCompetitionBalanceTime = 3 * 60 * 60;
        public const int LadderWorship = 30;
        public const int DiamondAdventureAutoLevel = 100;
        public const int LadderBCount = 3;
        public const int HeroPoetryJumpLevel = 50;
        public const int DroneResetTimeCD = 3 * 24 * 60 * 60;
        public const int DroneSlotUnlockGiveCount = 200;
        public const int DroneUpgradeUnlockGiveCount = 50;
        public const int DroneStarUnlockGiveCount = 5;
        public const int RedPacketRainNum = 1;
        public const int ZoneCupTopTwoAvoidance = 100;
        public const int HalloweenBubbleFreeTimes = 3;
        public const int HalloweenBubbleBuyTimes = 10;
        public const int HalloweenBubbleBuyCost = 50;
        public const int HalloweenBubbleUpDaily = 2;
        public const int GodFallBattleHeroLv = 255;
        public const int GodFallBattleHeroQuality = 5;
        public const int GodFallBattleHeroEquip = 4;
        public const int GodFallBattleEffectHero = 3;
        public const int GodFallInitScore = 1000;
        public const int GodFallScoreChangeTime = 600;
        public const int ResonanceHeroNum = 7;
        public const int ResonanceMinSlot = 2;
        public const int ResonanceMaxSlot = 20;
        /// <summary>
        /// 24 × 60 × 60 = 86400 for both ResonanceHeroCool and ResonanceHolyCool.
        /// </summary>
        public const int ResonanceHeroCool = 24 * 60 * 60;
        public const int ResonanceHeroCoolDiamond = 10;
        public const int ResonanceCrystalCost = 100;
        public const int ResonanceDiamondCost = 1000;
        public const int ResonanceHolyMinSlot = 1;
        public const int ResonanceHolyMaxSlot = 20;
        public const int ResonanceHolyCLevel = 20;
        public const int ResonanceHolyHLevel = 5;
        public const int ResonanceHolyCoolDiamond = 100;
        public const int ResonanceHolyCool = 24 * 60 * 60;
        public const int ResonanceUnitMinQuality = 11;
        public const int ResonanceUnitInitMax = 350;
        public const int ResonanceUnitVersionMax = 905;
        public const int ResonanceLowUnitQuality = 5;
        public const int ResonanceEquipUnitMinStar = 10;
        public const int ResonanceEquipUnitMinQuality = 4;
        public const int ResonanceBreakEnergyTimesBase = 3;
        public const int ResonanceBreakEnergyTimesLevelInterval = 100;
        public const int ResonanceBreakEnergyTimesIncrement = 1;
        /// <summary>
        /// ResonanceHolyMinLevel 20 equals ResonanceHolyCLevel.
        /// </summary>
        public const int ResonanceHolyMinLevel = 20;
        public const int ResonanceHolyMaxLevel = 40;
        public const int MazePower = 20000000;
        public const int MazeBattleProb = 3;
        public const int MazeLength = 4;
        public const int MazeHeight = 9;
        public const int HeroCommentQuality = 41;
        public const int WelcomeBackLevel = 60;
        public const int CollectionSteleTime = 60 * 60;
        public const int JobTrialDailyNum = 20;
        public const int JobTrialMaxNum = 200;
        public const int JobTrialDaily = 36;
        public const int JobTrialReissue = 4;
        public const float CollectionDragSpeed = 0.7f;
        /// <summary>
        /// Declared long, while GodFallJumpWaitStartTime and DailyBossStartTime are int.
        /// </summary>
        public const long JobTrialReissueTime = 1766160000L;
        public const int BossRelayFreeTimes = 5;
        public const int BossRelayBuyTimes = 3;
        public const int BossRelayBuyCost = 200;
        public const int BossRelayBattleTime = 50;
        public const int JumpMapGameFreeTimes = 3;
        public const int JumpMapGameBuyTimes = 10;
        public const int JumpMapGameBuyCost = 50;
        public const int JumpMapGameUpDaily = 2;
        public const int LuckyCodeJoinDay = 4;
        public const int LuckyCodeJoinPower = 600000;
        public const int JumpMapGameRevive = 50;
        public const int JumpMapGameAutoNum = 3;
        /// <summary>
        /// 12 × 24 × 60 × 60 = 1036800.
        /// </summary>
        public const int SpringExTime = 12 * 24 * 60 * 60;
        public const int SpringExDiamond = 500;
        public const int MergeBigWatermelonFreeTimes = 3;
        public const int MergeBigWatermelonBuyTimes = 10;
        public const int MergeBigWatermelonBuyCost = 50;
        public const int MergeBigWatermelonUpDaily = 2;
        public const int MergeBigWatermelonPropCost = 50;
        public const int MergeBigWatermelonPropBuyLimit = 1;
        public const int MergeBigWatermelonAutoNum = 3;
        public const int PaperKiteTime = 60;
        public const float PaperKiteGift2Interval = 9f;
        public const float PaperKiteInvincible = 1f;
        public const int PaperKiteFreeTimes = 3;
        public const int PaperKiteBuyTimes = 10;
        public const int PaperKiteBuyCost = 50;
        public const int PaperKiteAutoNum = 3;
        public const int OriginAltarResetTime = 60 * 60;
        public const int ChainGiftShowTime = 24;
        public const int LegionWildRoarLastActive = 100;
        public const int VoidClashStartLevel = 1;
        public const int VoidClashMinLevel = 120;
        public const float VoidClashFailure = 0.1f;
        public const int VoidClashMaxFailure = 10;
        public const int VoidClashMinTask = 120;
        public const int EngramForgeReset = 500;
        public const int EngramForgeDrawLowItemNum = 20;
        public const int EngramForgeFreeNum = 200;
        public const int EngramForgeMaxNum = 1000;
        public const int AnniversaryCakeTop = 100;
        public const int AnniversaryGameDailyTimes = 2;
        public const float AnniversaryGameScoreA = 0.5f;
        public const int AnniversaryGameScoreB = -5;
        public const int DailyFreeChallengeTimes = 5;
        public const int ChallengeTicketPrice = 50;
        public const int ChallengeTicketBuyLimit = 20;
        public const int SpiritRealmSkillIndex = 5;
        public const int SpiritRealmSkillQuality = 5;
        public const int CampWarAttackTokenMax = 20;
        public const int CampWarAttackTokenInit = 7;
        /// <summary>
        /// 3 × 60 × 60 = 10800 here against 24 × 60 × 60 = 86400 for CampWarMoveTokenRecoverTime;
        /// attack tokens start at 7 of 20, move tokens at 5 of 10.
        /// </summary>
        public const int CampWarAttackTokenRecoverTime = 3 * 60 * 60;
        public const int CampWarMoveTokenMax = 10;
        public const int CampWarMoveTokenInit = 5;
        public const int CampWarMoveTokenRecoverTime = 24 * 60 * 60;
        public const int CampWarInBattleTime = 30 * 60;
        public const int CampWarBreakPowerRatio = 35;
        public const int CampWarDefenseLayerMax = 5;
        public const int CampWarDefenseLayerYellow = 4;
        public const int CampWarDefenseLayerRed = 2;
        public const int CampWarElectionApplyDiamondCost = 1000;
        public const int CampWarElectionFailRefundRatio = 70;
        public const int CampWarFirstVoteDiamond = 50;
        /// <summary>
        /// 36 × 60 × 60 = 129600 and 48 × 60 × 60 = 172800 for the member value below.
        /// </summary>
        public const int CampWarDeputyImpeachOfflineTime = 36 * 60 * 60;
        public const int CampWarMemberImpeachOfflineTime = 48 * 60 * 60;
        public const int CampWarAuctionDividendRate = 1000;
        public const int CampWarAuctionDividendMinimum = 10;
        public const int CampWarAuctionDividendMaximum = 1000;
        public const int DevelopSpecialOfferDay = 8;
        public const int JpVipJoinUnlockLevel = 12;
        public const int JpVipJoinDuration = 24 * 60 * 60;
        public const int FishJunkGuideStartStep = 1;
        public const int FishJunkGuideForceJunkStep = 3;
        public const int FishJunkGuideCompletedStep = 4;
        public const int RegionSurveyFreeRefresh = 3;
        public const int RegionSurveyBonusCap = 30000;
        public const int RegionSurveyRewardRoundMode = 1;
        public const int RegionSurveyPrivilegeBonus = 1000;
        public const int MidAutumnStackInitialWidth = 320;
        public const int MidAutumnStackMinWidth = 16;
        public const int MidAutumnStackBlockHeight = 24;
        public const int MidAutumnStackMoveHalfRange = 320;
        /// <summary>
        /// Base speed 192 with 4 per layer and a maximum of 314; MidAutumnStackSpeedStage2 further
        /// down is 256, at level 15.
        /// </summary>
        public const int MidAutumnStackBaseSpeed = 192;
        public const int MidAutumnStackSpeedPerLayer = 4;
        public const int MidAutumnStackMaxSpeed = 314;
        public const int MidAutumnStackPerfectThreshold = 6;
        /// <summary>
        /// Holds 1, as does MidAutumnStackLayerLimitEnabled; MidAutumnStackRecoveryEnabled and
        /// MidAutumnStackAssistEnabled hold 0.
        /// </summary>
        public const int MidAutumnStackTimeLimitEnabled = 1;
        public const int MidAutumnStackTimeLimitSeconds = 300;
        public const int MidAutumnStackLayerLimitEnabled = 1;
        public const int MidAutumnStackLayerLimit = 200;
        public const int MidAutumnStackScorePerLayer = 2400;
        public const int MidAutumnStackPerfectScore = 480;
        /// <summary>
        /// Both combo score settings hold 0.
        /// </summary>
        public const int MidAutumnStackComboScoreStep = 0;
        public const int MidAutumnStackComboScoreMaxSteps = 0;
        public const int MidAutumnStackRecoveryEnabled = 0;
        public const int MidAutumnStackRecoveryCombo = 10;
        public const int MidAutumnStackRecoveryWidth = 1;
        public const int MidAutumnStackAssistEnabled = 0;
        public const int MidAutumnStackAssistWidth = 20;
        public const int MidAutumnStackAssistUsesPerRun = 1;
        public const int PartExGive = 500;
        public const int CampWarJoinRecentActiveMin = 0;
        public const int MidAutumnStackSpeedStage2Level = 15;
        public const int MidAutumnStackSpeedStage3Level = 30;
        public const int MidAutumnStackSpeedStage2 = 256;
        public const int CampWarAuctionMapTipSeconds = 6;
        public const int ChallengeDungeonMatchMinMs = 1400;
        public const int ChallengeDungeonMatchTopCount = 10;
        public const int ChallengeDungeonMatchTopPowerPercent = 100;
        public const int ChallengeDungeonMatchHighPowerPercent = 150;
        public const float HeroDrillPlaybackSpeed = 1.55f;
        public const int TacticalTrialRefreshCooldown = 5;
        public const int FireworksDrawSGuard = 100;
        public const int FireworksVipRegionSurveyBonus = 2000;
        public const int GoldfishDuration = 60;
        public const int GoldfishNetRadius = 56;
        public const int GoldfishRedScore = 10;
        public const int GoldfishGoldScore = 20;
        public const int GoldfishHoldTicks = 4;
        public const int GoldfishRecoveryTicks = 6;
        public const int GoldfishBlackScore = 15;
        public const int GoldfishBonusSeconds = 3;
        public const int GoldfishMaxBonus = 300;
        public const int GoldfishCapturePercent = 50;
        public const int GoldfishBlackLimit = 10;
        public const int GodFallJumpWaitStartTime = 1765123200;
        public const int GodFallJumpWaitState = 1026;

        /// <summary>
        /// The statics from here to GloryJourney_LevelRewardFun are plain fields, not const or
        /// readonly, because ApplyChannelOverride assigns them; code that copied one of them before
        /// the override ran keeps the old value.
        /// </summary>
        public static int TowerBattleMaxLevel = 4000;
        public static int SecretMapMaxNum = 15;
        /// <summary>
        /// Read by IsSpiritRealmUnlock, where -1 means never unlocked.
        /// </summary>
        public static int SpiritRealmUnlockTime = 1783094400;
        /// <summary>
        /// Six Fix64 values cast from floats; an override replaces the array, so its length may
        /// differ from six afterwards.
        /// </summary>
        public static Fix64[] ChallengeDungeonBless = { (Fix64)1f, (Fix64)2f, (Fix64)4f, (Fix64)3f, (Fix64)11f, (Fix64)4f };
        /// <summary>
        /// Four float speeds, also replaceable as a whole array.
        /// </summary>
        public static float[] GameTimeScale = { 1.45f, 1.95f, 2.7f, 4.6f };
        public static int GloryJourney_CurshPower = 23000000;
        public static int GloryJourney_QuickPower = 25000000;
        /// <summary>
        /// Two ints; the first, 20000000, equals MazePower.
        /// </summary>
        public static int[] MazeAssistant = { 20000000, 3 };
        public static int UnlockAssustantZoneDan = 60;
        public static int AssistantDailyBoss = 65;
        /// <summary>
        /// At their defaults, GloryJourney_MaxPower 27500000 is above the quick 25000000 and the
        /// crush 23000000.
        /// </summary>
        public static int GloryJourney_MaxPower = 27500000;
        public static int[] GloryJourney_LevelRewardFun = { 15000000, 21000, 15000 };

        /// <summary>
        /// StarDiskQualityPoint and StarDiskStarPoint each have four float entries starting at 0.
        /// </summary>
        public static readonly float[] StarDiskQualityPoint = { 0f, 1f, 1f, 2f };
        public static readonly float[] StarDiskStarPoint = { 0f, 0f, 1f, 1f };
        /// <summary>
        /// Ten costs rising by 5 from 5 to 45, with 45 repeated at the end.
        /// </summary>
        public static readonly int[] StarDiskCost = { 5, 10, 15, 20, 25, 30, 35, 40, 45, 45 };
        public static readonly int[] StarDiskPageCost = { 0, 500, 1000 };
        /// <summary>
        /// Four values: 3, 950, 4, 50; 950 + 50 = 1000, the same figure as DrawTotalProp.
        /// </summary>
        public static readonly int[] TenDrawProp = { 3, 950, 4, 50 };
        /// <summary>
        /// The same values as SoulStoneCount, held as a separate array.
        /// </summary>
        public static readonly int[] Card2Piece = { 0, 20, 30, 50, 50, 50 };
        /// <summary>
        /// DrawFirstOrange, the SS list, the SSS list and the Dimming list hold seven, eight, nine
        /// and four ids; the Dimming ids 11003, 17019, 17008 and 11007 are the first four of
        /// RaceDrawSecondCard in another order.
        /// </summary>
        public static readonly int[] DrawFirstOrange = { 11004, 17028, 13001, 17029, 17003, 11005, 16007 };
        public static readonly int[] DrawFirstOrangeSS = { 11009, 12003, 12005, 13006, 17004, 14003, 14004, 17030 };
        public static readonly int[] DrawFirstOrangeSSS = { 11002, 12006, 13007, 17014, 17005, 17016, 14009, 14007, 14002 };
        public static readonly int[] DrawFirstOrangeDimming = { 11003, 17019, 17008, 11007 };
        /// <summary>
        /// Sums to 100: 60 + 30 + 10 after two zeros.
        /// </summary>
        public static readonly int[] DrawDailyAccuBoxProp = { 0, 0, 60, 30, 10 };
        public static readonly int[] DrawAccuGroups = { 0, 3, 6 };
        /// <summary>
        /// These three ids are the first three of RaceDrawSecondCard.
        /// </summary>
        public static readonly int[] RaceDrawFirstCard = { 11003, 17008, 11007 };
        public static readonly int[] RaceDrawSecondCount = { 30, 40 };
        public static readonly int[] RaceDrawSecondCard = { 11003, 17008, 11007, 17019, 15002, 16005, 17018, 17020 };
        public static readonly int[] RaceDrawAccuProp = { 100, 0 };
        public static readonly int[] RaceDrawAccuDimmingProp = { 100, 0 };
        public static readonly int[] ArtifactPiece = { 2, 5, 30, 50, 50, 60 };
        /// <summary>
        /// ArtifactBlessLow and ArtifactBlessHigh each hold two pairs; their first values, 1652 and
        /// 1653, are LadderBox's second and third entries.
        /// </summary>
        public static readonly int[] ArtifactBlessLow = { 1652, 100, 1743, 1 };
        public static readonly int[] ArtifactBlessHigh = { 1653, 60, 1744, 1 };
        public static readonly int[] LadderBox = { 1651, 1652, 1653 };
        /// <summary>
        /// Sums to 100: 50 + 25 + 15 + 5 + 3 + 2.
        /// </summary>
        public static readonly int[] ArtifactQuality = { 50, 25, 15, 5, 3, 2 };
        public static readonly int[] SoulStoneCount = { 0, 20, 30, 50, 50, 50 };
        public static readonly Fix64 CloseBoss2Castle = (Fix64)1f;
        /// <summary>
        /// Nine rising levels from 100 to 350.
        /// </summary>
        public static readonly int[] QuickLevelUpList = { 100, 145, 165, 185, 205, 255, 280, 315, 350 };
        public static readonly int[] MonsterAtlasDiscoveryReward = { 0, 10, 30, 50 };
        /// <summary>
        /// Two levels, 5 and 15, beside SoulStoneFirstLvPool's two ids, which equal FirstFreeDrawID
        /// and FirstTutorialDrawID.
        /// </summary>
        public static readonly int[] SoulStoneFirstLv = { 5, 15 };
        public static readonly int[] SoulStoneFirstLvPool = { 12005, 14003 };
        public static readonly Fix64 GodRegionRent = (Fix64)0.05f;
        public static readonly int[] GodRegionBoxGuarantees = { 1790, 4 };
        /// <summary>
        /// Sums to 100: 50 + 35 + 15.
        /// </summary>
        public static readonly int[] EmblemRates = { 50, 35, 15 };
        /// <summary>
        /// Six entries starting with two zeros and ending at 100; ArtifactCompound also has six
        /// entries with two leading zeros.
        /// </summary>
        public static readonly int[] EmblemComposeRate = { 0, 0, 20, 40, 70, 100 };
        /// <summary>
        /// Five indexes from 100 to 500 beside five levels from 10 to 50 in
        /// HomeGuardEndlessUnitLevel; the enemy pair below repeats the same numbers in its own
        /// arrays.
        /// </summary>
        public static readonly int[] HomeGuardEndlessUnitLevelIndex = { 100, 200, 300, 400, 500 };
        public static readonly int[] HomeGuardEndlessUnitLevel = { 10, 20, 30, 40, 50 };
        public static readonly int[] HomeGuardEndlessEnemyLevelIndex = { 100, 200, 300, 400, 500 };
        public static readonly int[] HomeGuardEndlessEnemyLevel = { 10, 20, 30, 40, 50 };
        public static readonly int[] HomeGuardReward = { 2, 3, 5 };
        public static readonly Fix64 HomeGuardCd = (Fix64)0.3f;
        public static readonly int[] HomeGuardHolyUpLevle = { 2, 3, 5 };
        public static readonly int[] HomeGuardEndlessWinReward = { 1002, 10 };
        public static readonly int[] DiceMapNormalType = { 2, 3, 19 };
        /// <summary>
        /// Six values: 10, 15, 30, 35, 60, 65.
        /// </summary>
        public static readonly int[] HalloweenBubbleAddScroe = { 10, 15, 30, 35, 60, 65 };
        public static readonly int[] HalloweenBubbleDownNum = { 4, 4, 4 };
        public static readonly int[] HalloweenBubbleStartNum = { 5, 6, 7 };
        /// <summary>
        /// Five elements, all 0 at start; HeroSpiritCompNum below also has five.
        /// </summary>
        public static readonly int[] HeroSpiritChapterCond = new int[5];
        public static readonly int[] HeroSpiritCompNum = { 32, 16, 8, 5, 3 };
        /// <summary>
        /// Each HeroSpiritBox list sums to 100; the first two have three entries and the last two
        /// have four, the same count as HeroSpiritBoxItem.
        /// </summary>
        public static readonly int[] HeroSpiritBox1 = { 78, 20, 2 };
        public static readonly int[] HeroSpiritBox2 = { 55, 40, 5 };
        public static readonly int[] HeroSpiritBox3 = { 51, 38, 10, 1 };
        public static readonly int[] HeroSpiritBox4 = { 30, 40, 25, 5 };
        public static readonly int[] HeroSpiritBoxItem = { 10, 15, 25, 50 };
        public static readonly int[] HeroSpiritTutorial = { 1300802, 1, 1200202, 1 };
        public static readonly Fix64 HeroSpiritChgPercent = (Fix64)0.33f;
        public static readonly int[] ResonanceUnitQualityLv = { 3, 8, 15 };
        /// <summary>
        /// MazePubNum, MazeShopNum and MazeHospitalNum each hold three entries.
        /// </summary>
        public static readonly int[] MazePubNum = { 1, 1, 1 };
        public static readonly int[] MazeShopNum = { 1, 0, 0 };
        public static readonly int[] MazeHospitalNum = { 1, 1, 2 };
        public static readonly int[] FaceBookReward = { 1002, 1888, 1203, 1 };
        /// <summary>
        /// Three floats: 1, 2.5 and 5.
        /// </summary>
        public static readonly float[] MazeRemainPower = { 1f, 2.5f, 5f };
        public static readonly int[] MazeRemainWeights2 = { 70, 31 };
        public static readonly int[] MazeRemainWeights3 = { 45, 45, 11 };
        /// <summary>
        /// Three falling values: 80, 50, 20.
        /// </summary>
        public static readonly int[] MazeBattlePlayerProb = { 80, 50, 20 };
        public static readonly Fix64 JobTrialBattleAddtiton = (Fix64)110f;
        /// <summary>
        /// Three speeds, and three scores in each of JumpMapGameScore1 and JumpMapGameScore2, the
        /// second list 10 higher at each position.
        /// </summary>
        public static readonly int[] JumpMapGameSpeed = { 400, 500, 550 };
        public static readonly int[] JumpMapGameScore1 = { 10, 20, 30 };
        public static readonly int[] JumpMapGameScore2 = { 20, 30, 40 };
        public static readonly int[] LuckyCodePrizes = { 1, 3, 5, 10 };
        public static readonly int[] JumpMapGameAutoScore = { 100, 400, 400, 800, 1000, 1400 };
        public static readonly int[] MergeBigWatermelonAutoScore = { 600, 800, 1200, 1600, 1800, 2400 };
        public static readonly float[] PaperKiteGift1 = { 10f, 0f, 0f };
        public static readonly float[] PaperKiteGift2 = { 10f, 8f, 12f };
        public static readonly int[] PaperKiteGiftProp = { 80, 20 };
        public static readonly int[] PaperKiteAutoScore = { 200, 400 };
        /// <summary>
        /// The same first sixteen names as CollectionSteleAttr, in the same order, followed by
        /// Score.
        /// </summary>
        public static readonly string[] OriginAltarAttr = { "Hp", "Atk", "Defend", "G_HpPercent", "G_AtkPercent", "G_DefendPercent", "Damage", "DamageReduce", "Crit", "CritResist", "PlayerDamage", "PlayerDamageDec", "ToAbnormalDamage", "AbnormalDamageReduce", "HitValue", "DodgeValue", "Score" };
        public static readonly int[] VoidClashAutoNum = { 10, 20 };
        public static readonly int[] LegionWildRoarPower1 = { 1, 2, 3, 4, 6, 8, 10, 15, 20, 25, 30 };
        public static readonly int[] LegionWildRoarPower2 = { 100000, 150000, 220000, 280000, 440000, 570000, 720000, 1000000, 1350000, 1800000, 2300000 };
        public static readonly int[] BubbleAutoScore = { 100, 600, 6000, 1000, 1200, 1600 };
        /// <summary>
        /// EngramForgeItemAttrPool0 to Pool5 hold the same 21 names in the same order, each as its
        /// own array, so a change to one pool leaves the other five as they are.
        /// </summary>
        public static readonly string[] EngramForgeItemAttrPool0 = { "G_HpPercent", "G_AtkPercent", "G_DefendPercent", "Crit", "CritResist", "DodgeValue", "HitValue", "ToAbnormalDamage", "AbnormalDamageReduce", "G_IntPercent", "G_AtnPercent", "G_ResPercent", "G_DefPercent", "Damage", "Hp", "Atk", "Defend", "Int", "Atn", "Res", "Def" };
        public static readonly string[] EngramForgeItemAttrPool1 = { "G_HpPercent", "G_AtkPercent", "G_DefendPercent", "Crit", "CritResist", "DodgeValue", "HitValue", "ToAbnormalDamage", "AbnormalDamageReduce", "G_IntPercent", "G_AtnPercent", "G_ResPercent", "G_DefPercent", "Damage", "Hp", "Atk", "Defend", "Int", "Atn", "Res", "Def" };
        public static readonly string[] EngramForgeItemAttrPool2 = { "G_HpPercent", "G_AtkPercent", "G_DefendPercent", "Crit", "CritResist", "DodgeValue", "HitValue", "ToAbnormalDamage", "AbnormalDamageReduce", "G_IntPercent", "G_AtnPercent", "G_ResPercent", "G_DefPercent", "Damage", "Hp", "Atk", "Defend", "Int", "Atn", "Res", "Def" };
        public static readonly string[] EngramForgeItemAttrPool3 = { "G_HpPercent", "G_AtkPercent", "G_DefendPercent", "Crit", "CritResist", "DodgeValue", "HitValue", "ToAbnormalDamage", "AbnormalDamageReduce", "G_IntPercent", "G_AtnPercent", "G_ResPercent", "G_DefPercent", "Damage", "Hp", "Atk", "Defend", "Int", "Atn", "Res", "Def" };
        public static readonly string[] EngramForgeItemAttrPool4 = { "G_HpPercent", "G_AtkPercent", "G_DefendPercent", "Crit", "CritResist", "DodgeValue", "HitValue", "ToAbnormalDamage", "AbnormalDamageReduce", "G_IntPercent", "G_AtnPercent", "G_ResPercent", "G_DefPercent", "Damage", "Hp", "Atk", "Defend", "Int", "Atn", "Res", "Def" };
        public static readonly string[] EngramForgeItemAttrPool5 = { "G_HpPercent", "G_AtkPercent", "G_DefendPercent", "Crit", "CritResist", "DodgeValue", "HitValue", "ToAbnormalDamage", "AbnormalDamageReduce", "G_IntPercent", "G_AtnPercent", "G_ResPercent", "G_DefPercent", "Damage", "Hp", "Atk", "Defend", "Int", "Atn", "Res", "Def" };
        /// <summary>
        /// Three names each, all present in the full pools above.
        /// </summary>
        public static readonly string[] EngramForgeItemAttrPoolEx3 = { "Hp", "Atk", "Defend" };
        public static readonly string[] EngramForgeItemAttrPoolEx4 = { "Hp", "Atk", "Defend" };
        public static readonly string[] EngramForgeItemAttrPoolEx5 = { "Hp", "Atk", "Defend" };
        /// <summary>
        /// Each weight list has 21 entries, the same count as each pool, and every list sums to
        /// 525; Hp, fifteenth in the pools, has weight 40 of 525.
        /// </summary>
        public static readonly int[] EngramForgeItemAttrWeight0 = { 15, 15, 15, 10, 10, 20, 20, 15, 15, 25, 25, 25, 25, 10, 40, 40, 40, 40, 40, 40, 40 };
        public static readonly int[] EngramForgeItemAttrWeight1 = { 15, 15, 15, 10, 10, 20, 20, 15, 15, 25, 25, 25, 25, 10, 40, 40, 40, 40, 40, 40, 40 };
        public static readonly int[] EngramForgeItemAttrWeight2 = { 15, 15, 15, 10, 10, 20, 20, 15, 15, 25, 25, 25, 25, 10, 40, 40, 40, 40, 40, 40, 40 };
        public static readonly int[] EngramForgeItemAttrWeight3 = { 15, 15, 15, 10, 10, 20, 20, 15, 15, 25, 25, 25, 25, 10, 40, 40, 40, 40, 40, 40, 40 };
        public static readonly int[] EngramForgeItemAttrWeight4 = { 15, 15, 15, 10, 10, 20, 20, 15, 15, 25, 25, 25, 25, 10, 40, 40, 40, 40, 40, 40, 40 };
        public static readonly int[] EngramForgeItemAttrWeight5 = { 15, 15, 15, 10, 10, 20, 20, 15, 15, 25, 25, 25, 25, 10, 40, 40, 40, 40, 40, 40, 40 };
        /// <summary>
        /// Six entries per level list; each list fills one more nonzero slot than the one before,
        /// from 26, 21 up to 26, 21, 16, 12, 9, 6, and Level4 and Level5 are identical.
        /// </summary>
        public static readonly int[] EngramForgeItemAttrLevel0 = { 26, 21, 0, 0, 0, 0 };
        public static readonly int[] EngramForgeItemAttrLevel1 = { 26, 21, 16, 0, 0, 0 };
        public static readonly int[] EngramForgeItemAttrLevel2 = { 26, 21, 16, 12, 0, 0 };
        public static readonly int[] EngramForgeItemAttrLevel3 = { 26, 21, 16, 12, 9, 0 };
        public static readonly int[] EngramForgeItemAttrLevel4 = { 26, 21, 16, 12, 9, 6 };
        public static readonly int[] EngramForgeItemAttrLevel5 = { 26, 21, 16, 12, 9, 6 };
        /// <summary>
        /// Six Fix64 values from 20 to 100, the same count as each level list.
        /// </summary>
        public static readonly Fix64[] EngramForgeItemEvaluation = { (Fix64)20f, (Fix64)30f, (Fix64)40f, (Fix64)50f, (Fix64)75f, (Fix64)100f };
        /// <summary>
        /// Four values: -1, 0, 1, 2.
        /// </summary>
        public static readonly int[] EngramForgeAutoQuality = { -1, 0, 1, 2 };
        public static readonly int[] EngramForgeAutoNum = { 1, 10, 50 };
        public static readonly int[] EngramForgeReBuid = { 1000, 200000 };
        /// <summary>
        /// EngramForgeFirst1 to First4 each pair a rising first value (1, 20, 100, 15000) with a
        /// second value running -1, 1, 2, 3.
        /// </summary>
        public static readonly int[] EngramForgeFirst1 = { 1, -1 };
        public static readonly int[] EngramForgeFirst2 = { 20, 1 };
        public static readonly int[] EngramForgeFirst3 = { 100, 2 };
        public static readonly int[] EngramForgeFirst4 = { 15000, 3 };
        public static readonly int[] JobTrialFreeReward = { 1321, 1 };
        public static readonly int[] JpVipJoinReward = { 1201, 10, 1002, 2000, 1203, 10 };
        public static readonly int[] JpQuestionReward = { 1002, 888, 1201, 5 };
        public static readonly int[] FirstChargeJpSkin = { 1300912, 1200611, 1400711 };
        /// <summary>
        /// Four rising prices.
        /// </summary>
        public static readonly int[] RegionSurveyRefreshPrices = { 20, 30, 50, 100 };
        /// <summary>
        /// Sums to 100: 20 + 30 + 50.
        /// </summary>
        public static readonly int[] ChallengeDungeonMatchWeights = { 20, 30, 50 };
        /// <summary>
        /// 95 and 110 give a lower and an upper value; ChallengeDungeonMatchTopPowerPercent and
        /// ChallengeDungeonMatchHighPowerPercent above are 100 and 150.
        /// </summary>
        public static readonly int[] ChallengeDungeonMatchNormalPowerPercent = { 95, 110 };
        /// <summary>
        /// Five template keys whose names end in 1 to 5.
        /// </summary>
        public static readonly string[] ChallengeDungeonThanksTemplates = { "ChallengeDungeonThanks1", "ChallengeDungeonThanks2", "ChallengeDungeonThanks3", "ChallengeDungeonThanks4", "ChallengeDungeonThanks5" };
        /// <summary>
        /// Nine rising thresholds from 0 to 100000.
        /// </summary>
        public static readonly int[] PartExNewPowers = { 0, 500, 1000, 2000, 5000, 10000, 20000, 50000, 100000 };
        public static readonly int[] TacticalTrialBuyPrices = { 50, 100, 150, 200 };
        /// <summary>
        /// TacticalTrialBuffAttrs and TacticalTrialBuffValues each hold two entries, and both
        /// values are 15.
        /// </summary>
        public static readonly int[] TacticalTrialBuffAttrs = { 3, 9 };
        public static readonly int[] TacticalTrialBuffValues = { 15, 15 };
        public static readonly Fix64 FireworksVipBossDamage = (Fix64)10f;
        /// <summary>
        /// Sixteen entries: twelve 0s, three 1s and one 2, the same 12, 3 and 1 as
        /// GoldfishKindWeights below.
        /// </summary>
        public static readonly int[] GoldfishKinds = { 1, 0, 0, 0, 0, 2, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 };
        /// <summary>
        /// Speeds, respawn ticks, body radii and both centre offsets each have three entries, the
        /// same count as GoldfishKindWeights.
        /// </summary>
        public static readonly int[] GoldfishSpeeds = { 75, 110, 140 };
        public static readonly int[] GoldfishRespawnTicks = { 40, 40, 40 };
        public static readonly int[] GoldfishBodyRadii = { 19, 18, 19 };
        public static readonly int[] GoldfishBodyCenterX = { -2, 0, 0 };
        public static readonly int[] GoldfishBodyCenterY = { 3, 6, 5 };
        /// <summary>
        /// Weights 12, 3 and 1 total 16, the length of GoldfishKinds.
        /// </summary>
        public static readonly int[] GoldfishKindWeights = { 12, 3, 1 };
        public static readonly int[] GoldfishAutoScore = { 600, 1000 };
        /// <summary>
        /// Nine rising levels from 85 to 200; 85 is also SecretMapUnlockLv's first entry.
        /// </summary>
        public static readonly int[] AreaTrainLevel = { 85, 95, 105, 115, 130, 145, 160, 180, 200 };

        /// <summary>
        /// Tells whether time has reached SpiritRealmUnlockTime. A time of 0 is replaced by
        /// ETModel.DateMgr.Game.Now, so callers cannot ask about the moment 0 itself. The int field
        /// is widened to long for the comparison. If an override sets the field to 0, every
        /// nonnegative time counts as unlocked.
        /// </summary>
        public static bool IsSpiritRealmUnlock(long time = 0)
        {
            if (time == 0)
            {
                time = ETModel.DateMgr.Game.Now;
            }
            // -1 is tested before the comparison; without this test, a field of -1 would let every
            // time from -1 upward count as unlocked.
            if (SpiritRealmUnlockTime == -1)
            {
                return false;
            }
            // The test is inclusive: with SpiritRealmUnlockTime at 1000, time 999 gives false and
            // 1000 gives true.
            return time >= SpiritRealmUnlockTime;
        }

        /// <summary>
        /// Replaces each overridable static whose key is present in the DData. The keys come from
        /// nameof, so each key is the field's own name, and renaming a field changes the key it
        /// reads. Absent keys leave the current value, so repeated calls stack: a second call
        /// changes only the fields it names. Arrays are replaced as whole objects, not merged
        /// element by element. Each of the seventeen non-readonly statics in the class has one
        /// block here.
        /// </summary>
        public static void ApplyChannelOverride(ETModel.DData over, string rail)
        {
            // A null or empty map returns before any field is touched, keeping every current
            // value.
            if (over == null || over.Count <= 0)
            {
                return;
            }
            // Each block checks ContainsKey first, so an absent key never reaches QueryInt and its
            // 0 default.
            if (over.ContainsKey(nameof(TowerBattleMaxLevel)))
            {
                TowerBattleMaxLevel = over.QueryInt(nameof(TowerBattleMaxLevel), 0);
            }
            if (over.ContainsKey(nameof(SecretMapMaxNum)))
            {
                SecretMapMaxNum = over.QueryInt(nameof(SecretMapMaxNum), 0);
            }
            if (over.ContainsKey(nameof(SpiritRealmUnlockTime)))
            {
                // An override of -1 here makes IsSpiritRealmUnlock return false for every time.
                SpiritRealmUnlockTime = over.QueryInt(nameof(SpiritRealmUnlockTime), 0);
            }
            if (over.ContainsKey(nameof(CastleTrainCampDefBuff)))
            {
                // The query method matches each array's element type: QueryFix64Array here and for
                // ChallengeDungeonBless, QueryFloatArray for GameTimeScale, and QueryIntArray for
                // MazeAssistant and GloryJourney_LevelRewardFun.
                CastleTrainCampDefBuff = over.QueryFix64Array(nameof(CastleTrainCampDefBuff), false);
            }
            if (over.ContainsKey(nameof(CastleTrainCampMaxPlayer)))
            {
                CastleTrainCampMaxPlayer = over.QueryInt(nameof(CastleTrainCampMaxPlayer), 0);
            }
            if (over.ContainsKey(nameof(CastleTrainCampMaxRoom)))
            {
                // The CastleTrainCampMaxPlayer and CastleTrainCampMaxRoom overrides are applied
                // independently; neither is checked against the other or against
                // CastleTrainCampMinPeople.
                CastleTrainCampMaxRoom = over.QueryInt(nameof(CastleTrainCampMaxRoom), 0);
            }
            if (over.ContainsKey(nameof(AreaTrainMaxRoom)))
            {
                AreaTrainMaxRoom = over.QueryInt(nameof(AreaTrainMaxRoom), 0);
            }
            if (over.ContainsKey(nameof(ChallengeDungeonBless)))
            {
                ChallengeDungeonBless = over.QueryFix64Array(nameof(ChallengeDungeonBless), false);
            }
            if (over.ContainsKey(nameof(GameTimeScale)))
            {
                GameTimeScale = over.QueryFloatArray(nameof(GameTimeScale), false);
            }
            if (over.ContainsKey(nameof(RelicCoreDrawCount)))
            {
                RelicCoreDrawCount = over.QueryInt(nameof(RelicCoreDrawCount), 0);
            }
            if (over.ContainsKey(nameof(GloryJourney_CurshPower)))
            {
                GloryJourney_CurshPower = over.QueryInt(nameof(GloryJourney_CurshPower), 0);
            }
            if (over.ContainsKey(nameof(GloryJourney_QuickPower)))
            {
                GloryJourney_QuickPower = over.QueryInt(nameof(GloryJourney_QuickPower), 0);
            }
            if (over.ContainsKey(nameof(MazeAssistant)))
            {
                MazeAssistant = over.QueryIntArray(nameof(MazeAssistant), false);
            }
            if (over.ContainsKey(nameof(UnlockAssustantZoneDan)))
            {
                UnlockAssustantZoneDan = over.QueryInt(nameof(UnlockAssustantZoneDan), 0);
            }
            if (over.ContainsKey(nameof(AssistantDailyBoss)))
            {
                AssistantDailyBoss = over.QueryInt(nameof(AssistantDailyBoss), 0);
            }
            if (over.ContainsKey(nameof(GloryJourney_MaxPower)))
            {
                GloryJourney_MaxPower = over.QueryInt(nameof(GloryJourney_MaxPower), 0);
            }
            if (over.ContainsKey(nameof(GloryJourney_LevelRewardFun)))
            {
                GloryJourney_LevelRewardFun = over.QueryIntArray(nameof(GloryJourney_LevelRewardFun), false);
            }
        }

        /// <summary>
        /// Describes the lines of a square grid whose cells are numbered 1 to size in row order.
        /// Each query returns four values: a line id, the first cell, the last cell and the step
        /// between cells of that line. A diagonal query for a cell that is not on that diagonal
        /// returns four -1 values instead. With size 25 the ids are UnitSlot 101 for the
        /// anti-diagonal, 102 to 106 for rows, 107 to 111 for columns and 112 for the main
        /// diagonal, so all twelve lines get distinct ids.
        /// </summary>
        public class RallyPuzzleGraph
        {
            /// <summary>
            /// Side length of the grid.
            /// </summary>
            private readonly int m_Rank;
            /// <summary>
            /// Cells of the main diagonal, from top-left to bottom-right.
            /// </summary>
            private readonly int[] m_Diagonal;
            /// <summary>
            /// Cells of the anti-diagonal, from top-right to bottom-left.
            /// </summary>
            private readonly int[] m_DiagonalX;

            /// <summary>
            /// The int cast truncates Math.Sqrt, so a size that is not a perfect square gives the
            /// side of the largest square below it: 24 gives 4. A size of 0 gives rank 0, and
            /// DivRem then throws DivideByZeroException.
            /// </summary>
            public RallyPuzzleGraph(int size)
            {
                m_Rank = (int)Math.Sqrt(size);
                m_Diagonal = new int[m_Rank];
                for (int i = 0; i < m_Rank; i++)
                {
                    // Main-diagonal cell i is 1 + i × (rank + 1); for rank 5 that gives 1, 7, 13,
                    // 19, 25.
                    m_Diagonal[i] = 1 + i * (m_Rank + 1);
                }
                m_DiagonalX = new int[m_Rank];
                for (int i = 0; i < m_Rank; i++)
                {
                    // Anti-diagonal cell i is rank + i × (rank − 1); for rank 5 that gives 5, 9,
                    // 13, 17, 21.
                    m_DiagonalX[i] = m_Rank + i * (m_Rank - 1);
                }
            }

            /// <summary>
            /// Answers only for anti-diagonal cells; any other index gives four -1 values. For rank
            /// 5, index 13 returns (101, 5, 21, 4): id UnitSlot, then cells 5 through 21 in steps
            /// of 4.
            /// </summary>
            public (int, int, int, int) GetDiagonalX(int index)
            {
                // Array.IndexOf scans the rank entries one by one.
                if (Array.IndexOf(m_DiagonalX, index) < 0)
                {
                    return (-1, -1, -1, -1);
                }
                return (UnitSlot, m_DiagonalX[0], m_DiagonalX[m_Rank - 1], m_Rank - 1);
            }

            /// <summary>
            /// Needs no membership check, because every index in 1 to size lies in some row. Index
            /// 7 with rank 5: DivRem gives 2 and rowStart is 5, so the result is (102 + 1 = 103, 6,
            /// 10, 1), the second row's cells 6 to 10.
            /// </summary>
            public (int, int, int, int) GetRow(int index)
            {
                // DivRem maps the last column to rank instead of 0, so index 10 gives rowStart 5,
                // not 10, and stays in the row from 6 to 10.
                int rowStart = index - DivRem(index);
                return (TrialTowerSupport1 + rowStart / m_Rank, rowStart + 1, rowStart + m_Rank, 1);
            }

            /// <summary>
            /// Index 7 with rank 5 sits in column 2, so the result is (101 + 5 + 2 = 108, 2, 2 + 20
            /// = 22, 5), covering cells 2, 7, 12, 17, 22; column ids run from 107 to 111.
            /// </summary>
            public (int, int, int, int) GetColumn(int index)
            {
                int column = DivRem(index);
                return (UnitSlot + m_Rank + column, column, column + m_Rank * (m_Rank - 1), m_Rank);
            }

            /// <summary>
            /// Answers only for main-diagonal cells; others give four -1 values. For rank 5 the
            /// result is (102 + 10 = 112, 1, 25, 6).
            /// </summary>
            public (int, int, int, int) GetDiagonal(int index)
            {
                if (Array.IndexOf(m_Diagonal, index) < 0)
                {
                    return (-1, -1, -1, -1);
                }
                // For an odd rank the centre cell, 13 when rank is 5, is in both m_Diagonal and
                // m_DiagonalX, so both diagonal queries answer for it.
                return (TrialTowerSupport1 + 2 * m_Rank, m_Diagonal[0], m_Diagonal[m_Rank - 1], m_Rank + 1);
            }

            /// <summary>
            /// Returns the 1-based position of value within its row: the remainder, except that an
            /// exact multiple of rank maps to rank rather than 0. With rank 5, 7 gives 2 and 10
            /// gives 5. C#'s % keeps the sign of the left operand, so 0 gives 5 and −3 gives −3.
            /// AggressiveInlining asks the JIT to inline this small helper.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private int DivRem(int value)
            {
                int remainder = value % m_Rank;
                return remainder != 0 ? remainder : m_Rank;
            }
        }
    }
}
