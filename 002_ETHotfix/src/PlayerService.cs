/*
 * Constant tables for play service types, record keys and store channel tags. PlayServiceType
 * pairs each numbered service with a display name. RecordKey groups integer keys under headed
 * sections whose values overlap, and forwards key building and status checks to ETModel.RecordKey.
 * It also keeps its own sets of keys marked as client-side. StoreType holds the channel tag
 * strings.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 玩法服务类型
    /// </summary>
    public class PlayServiceType
    {
        /// <summary>
        /// Default and Theme are the only services below the train range.
        /// </summary>
        public const int Default = 1;
        public const int Theme = 2;

        /// <summary>
        /// Reserved has no entry in s_Names, so GetName(10) falls back to the generic label.
        /// </summary>
        public const int Reserved = 10;
        /// <summary>
        /// Train values are consecutive, so the n-th train equals TrainI + n - 1 for n from 1 to
        /// 10.
        /// </summary>
        public const int TrainI = 11;
        public const int TrainII = 12;
        public const int TrainIII = 13;
        public const int TrainIV = 14;
        public const int TrainV = 15;
        public const int TrainVI = 16;
        public const int TrainVII = 17;
        public const int TrainVIII = 18;
        public const int TrainIX = 19;
        public const int TrainX = 20;

        /// <summary>
        /// GodFall values follow the same pattern, from 51 to 60.
        /// </summary>
        public const int GodFallI = 51;
        public const int GodFallII = 52;
        public const int GodFallIII = 53;
        public const int GodFallIV = 54;
        public const int GodFallV = 55;
        public const int GodFallVI = 56;
        public const int GodFallVII = 57;
        public const int GodFallVIII = 58;
        public const int GodFallIX = 59;
        public const int GodFallX = 60;

        /// <summary>
        /// CampWar stands alone at 81. Values between the groups are unused here.
        /// </summary>
        public const int CampWar = 81;

        /// <summary>
        /// Keys here must match the constants above. A constant added without an entry here still
        /// works through GetName's fallback.
        /// </summary>
        private static readonly Dictionary<int, string> s_Names = new Dictionary<int, string>()
        {
            {1, "基础服务"},
            {2, "全服活动"},

            {11, "堡垒训练营1"},
            {12, "堡垒训练营2"},
            {13, "堡垒训练营3"},
            {14, "堡垒训练营4"},
            {15, "堡垒训练营5"},
            {16, "堡垒训练营6"},
            {17, "堡垒训练营7"},
            {18, "堡垒训练营8"},
            {19, "堡垒训练营9"},
            {20, "堡垒训练营10"},

            {51, "神陨之墟1"},
            {52, "神陨之墟2"},
            {53, "神陨之墟3"},
            {54, "神陨之墟4"},
            {55, "神陨之墟5"},
            {56, "神陨之墟6"},
            {57, "神陨之墟7"},
            {58, "神陨之墟8"},
            {59, "神陨之墟9"},
            {60, "神陨之墟10"},

            {81, "余烬纷争"},
        };

        public static string GetName(int type)
        {
            // Example: GetName(81) returns the name mapped above, while an unlisted 30 returns the
            // fallback prefix followed by 30.
            return s_Names.TryGetValue(type, out var name) ? name : $"服务{type}";
        }
    }

    /// <summary>
    /// Integer keys for player records, split into sections by the comments below. Values are
    /// unique only inside a section. The daily status keys 1–3 repeat default flags, many daily
    /// keys between 1003 and 1029 repeat status keys, and weekly 1001 repeats MaxQualityEquip. The
    /// helpers at the end take only the int, so they cannot tell such keys apart.
    /// </summary>
    public static class RecordKey
    {
        //默认
        public const int FirstSetName = 1; //是否修改过名字
        /// <summary>
        /// Default flags run from FirstSetName at 1 to 30, with 9 unused, plus 99. Prologue is
        /// listed in s_Clients, so IsClient reports it as client-side.
        /// </summary>
        public const int Prologue = 2; // 新手引导
        public const int FirstReset = 3; //首次重置
        public const int FirstDraw = 4; // 首次抽卡
        /// <summary>
        /// AutoDismiss and ReportCreated below are client-side keys in s_Clients.
        /// </summary>
        public const int AutoDismiss = 5; // 自动遣散

        public const int ReportCreated = 6; // 已提交报告

        public const int QuestionBonused = 7; // 问卷调查1
        public const int FirstDrawWish = 8; // 首抽祝福抽卡
        /// <summary>
        /// Value 9 is skipped, and FirstDrawTen follows 8 with 10.
        /// </summary>
        public const int FirstDrawTen = 10; // 首次十连

        public const int PurpleShapeDraw = 11; // 图纸保底是否已发出紫色（保底计数起点为：兑换完这个delayTime）
        public const int OrangeShapeDraw = 12; // 图纸保底是否已发出橙色
        public const int FirstRaceDrawDimming = 13; // 副本三昧真火卡池：首抽
        /// <summary>
        /// Client-side key in s_Clients.
        /// </summary>
        public const int FriendUnlockRed = 14; // 紫卡：工会池解锁
        public const int FirstNormalDraw = 15; // 普通卡池首抽
        public const int QuestionBonused3 = 16; // 问卷调查3
        public const int FirstCollectPool = 17; // 药水池首抽
        public const int FirstDiceMapRoll = 18; // Key为首次通过角色唯一ID判断是否开放骰子地图
        public const int SecondDiceMapRoll = 19; // Key为主角二转判断是否开放骰子地图
        public const int SpecialTenDraw = 20; //  -赠送特权十连职业标记: 3对应魔法师，4射手，5守护，6召唤，7圣殿，0随机
        public const int SpecialTenDrawRepair = 21; // -赠送特权十连是否已经补偿同职业1级角色2级
        public const int SecondRaceDrawDimming = 22; // 副本三昧真火卡池：二抽
        public const int ThirdRaceDrawDimming = 23; // 副本三昧真火卡池：三抽
        public const int FirstFreeRollback = 24; // 是否已经颁发免费7日返还
        public const int PurpleShapeGarantee = 25; // 图纸保底抽取计数
        public const int FirstChargeBattle = 26; // 充值图纸是否已发出红色
        public const int FirstFreeRollback_10 = 27; // 是否已经颁发免费10日返还
        public const int FirstChargeBattle2 = 28; // 充值图卡集是否已发出红色
        public const int FirstChargeBattle3 = 29; // 充值图卡集兵是否已发出红色
        /// <summary>
        /// 99 sits outside the 1–30 run of this section.
        /// </summary>
        public const int DownloadBonus = 99; // 工作间下载者奖励
        /// <summary>
        /// Declared after 99, but fills slot 30 of the default run.
        /// </summary>
        public const int JpQuestionBonused = 30; // 日版绑定游戏账号奖励状态

        //图鉴（和上文不一样，是主动发奖的）
        public const int TutorialUnitGet = 502; // 新英雄首次获得
        /// <summary>
        /// This handbook section starts at 502 with TutorialUnitGet above, and 501 is unused.
        /// </summary>
        public const int Biography = 503; // 轶事
        public const int MonsterNewFlag = 504; // 怪物图鉴新标识
        public const int TutorialDeal = 505; // 新装备首次获得
        public const int HandBookReword = 506; // 图鉴奖励
        public const int FirstDrawOrange = 507; //橙卡首抽记录
        public const int FishNewFlag = 508; //钓鱼图鉴新标识
        /// <summary>
        /// ReddotFlag is client-side (in s_Clients).
        /// </summary>
        public const int ReddotFlag = 509; // 红点标记
        public const int SendMailConfig = 510; // 发送邮件配置 已发送邮件不重复发送   Value=sendMail索引从0开始

        //时状态值 DStatus
        public const int DailyDrawWish = 1; // 是否点击祝福每日出橙卡
        /// <summary>
        /// DailyDrawWish above, DailyRebirth and DailyFish repeat the values of FirstSetName,
        /// Prologue and FirstReset. Since Prologue is in s_Clients, IsClient(DailyRebirth) is also
        /// true.
        /// </summary>
        public const int DailyRebirth = 2; // 每日至少重生一次
        public const int DailyFish = 3; // 每日至少钓鱼一次

        //时状态枚举ETModel.RecordKey.Max
        public const int MaxQualityEquip = 1001; // 紫装备或红装备装备墓碑收集新次数
        /// <summary>
        /// This section starts with MaxQualityEquip at 1001, the same value as WeeklyTask.
        /// FinishBattle shares 1003 with DailyTask.
        /// </summary>
        public const int FinishBattle = 1003; // 完成关卡扫荡 在关卡记录进度
        /// <summary>
        /// Also the value of DailyActiveBonus. DrawTenCount and CastleUpgrade likewise match
        /// DailyBuyDrawToken and DailyBuyDrawTokenTen.
        /// </summary>
        public const int DrawCount = 1004; // 一抽记录（（题外：存数量用this key把value值+增量就可了，在库里一般占0.x个字段））
        public const int DrawTenCount = 1005; // 十抽记录
        public const int CastleUpgrade = 1006; // 城堡升星记录
        public const int ArmyUpgrade = 1007; // 士兵升星记录
        public const int HeroUpgrade = 1008; // 英雄升星记录
        public const int CompUpgrade = 1009; // 英雄升阶记录
        public const int CarUpgrade = 1010; // 英雄升级记录
        /// <summary>
        /// 1011 to 1016 match the daily keys DailyRedDotKey through DailyRemnantDrawCount.
        /// </summary>
        public const int CastleMaxLevel = 1011; // 城堡满星记录
        public const int ArmyMaxLevel = 1012; // 士兵满星记录
        public const int GuardMaxLevel = 1013; // 守护满星记录
        public const int HeroMaxLevel = 1014; // 英雄满星记录
        public const int CompMaxLevel = 1015; // 英雄满级记录
        public const int CarMaxLevel = 1016; // 英雄升级记录
        /// <summary>
        /// 1019 to 1021 match DailyGoldPresentNum3, DailyGoldPresentRefresh and YummyDailyDraw.
        /// </summary>
        public const int CommonLvSoulStoneUse = 1019; // 升级元素精华
        public const int CommonSoulStoneUse = 1020; // 强化元素精华
        public const int SpecialSoulStoneUse = 1021; // 强化亡灵精华
        public const int WishNotPurpleCount = 1023; // 祝福未出紫卡计数
        public const int WishNotOrangeCount = 1024; // 祝福未出橙卡计数
        public const int KillMonsterCount = 1025; // 狩猎累计消灭怪物数量
        public const int UnlockSlotBonusUnit = 1026; // 红卡槽解锁奖励宠物临时占位用
        /// <summary>
        /// 1028 and 1029 match HalloweenDrawDaily and FireworksDailyDraw.
        /// </summary>
        public const int ShapeMaxStep = 1028; // 图纸收集步数
        public const int RemnantCount = 1029; // 残碑抽取总数
        public const int PlayShopNum = 1036; // 歆玩商店操作
        public const int ExploreNum = 1039; // 探索次数
        public const int WorldSpeak = 1040; // 发送世界聊天
        public const int EquipUpgrade = 1041; // 强化装备
        public const int AchieveNum = 1042; // 成就进度
        public const int LodeMaxLv = 1043; // 各个灵脉中参加的最大等级
        public const int MineHarvest = 1044; // 采集次数
        public const int MaxHeroQuality = 1046; // 红英雄或橙英雄槽位收集新次数
        public const int ShapeLayerCount = 1050; // 图纸/三昧真火完成关卡次数
        public const int ShapeMaxStar = 1051; // 图纸/三昧真火满星次数
        public const int RelicAccu = 1053; // “十二御魂”累计抽取次数
        public const int RelicAccuGroup = 1054; // “八色鸟储奖池”累计抽取次数
        public const int LegionBossTimes = 1055;// 公会封印Boss抽卡消耗阵营券后，累计扣除优先抽取券次数
        public const int RaceTowerRefreshTime = 1056;// 试炼之塔最近刷新时间
        /// <summary>
        /// Unlike questionnaire keys 7 and 16, this one sits in the status range.
        /// </summary>
        public const int QuestionBonused2 = 1057;// 问卷2
        public const int RemnantRedCount = 1058;// 红碑抽取次数
        public const int RemnantOrangeCount = 1059;// 橙碑抽取次数
        public const int RemnantPurpleCount = 1060;// 紫碑抽取次数
        public const int RemnantLastRed = 1061;// 残碑池距离上次出红的次数
        public const int DiceMapRollTimes = 1062;// 骰子投掷达到次数
        public const int DiceMapBoxTimes = 1063;// 骰子打开宝箱达到次数
        public const int DiceMapLevel = 1064;// 骰子地图关卡数量
        public const int DiceMapMineLevel = 1065;// 骰子地图矿场等级
        public const int DiceMapBarracksLevel = 1066;// 骰子地图兵营等级
        public const int DiceMapScoreShopTimes = 1067;// 骰子地图积分商店兑换次数
        public const int DiceMapTurntableTimes = 1068;// 骰子地图转盘兑换次数
        public const int DiceMapMysteryTimes = 1069;// 骰子地图神秘塔结算
        public const int DiceMapPvpTimes = 1070;// 骰子地图竞技
        public const int PartBuildNum = 1071;// 骰子地图堡垒配件搭建次数
        public const int DiceMapMatch = 1072;// 骰子地图本轮获胜对决次数
        public const int DiceMapArrested = 1073;// 骰子地图本轮被连续拘捕次数
        public const int DiceMapMatchFlawless = 1074;// 骰子地图本轮完全胜利对决次数
        public const int DiceMapBomb = 1075;// 骰子地图本轮炸弹破坏次数
        public const int DiceMapOccupation = 1076;// 骰子地图本轮占领领地次数
        public const int DiceMapUpgradeEvent = 1077;// 骰子地图本轮占领或升级领地次数
        public const int ShapeDrawCount = 1078;//图纸体力次数
        public const int ZodiacGiftPack = 1079;// 黄道十二宫每日免费领礼包
        public const int GloryJourneyGiftPack = 1080;// 战灵转盘购买特惠礼包1 转盘领完15个奖励后领取
        /// <summary>
        /// AssistantCount is client-side (in s_Clients).
        /// </summary>
        public const int AssistantCount = 1081;// 每日助力次数
        public const int ChargerMaxLevel = 1082;// 角色等级为100级时重置
        public const int GainUnitSSS = 1083;// 获得橙色英雄时重置
        public const int DroneGiftPack = 1084;// 随机助手购买过后永久开启
        /// <summary>
        /// StoreComment is client-side.
        /// </summary>
        public const int StoreComment = 1085; // 评价商店
        public const int ResonanceDust = 1086; // 好感尘埃
        public const int HeroSpiritGiftPack = 1087;// 战灵价格礼包累计2500兑换卷时开启战灵熔炉界面
        public const int HeroSpiritFirstDraw = 1088;// 战灵共鸣抽卡
        public const int VoidClashBossLevel = 1089;// 世界BOSS挑战通关关卡
        public const int SoulBoxScore = 1090;// 战灵熔炉活动槽位积分
        public const int SoulBoxAccuGroup = 1091;// 战灵熔炉活动累计抽取次数
        public const int JpQuestionEndTime = 1092;// 新问卷的结束时间，结束时间以后可以再次提交新问卷（和3一起送第二份） DCLIENTTYPE.VALUECRC
        public const int PartBuildNumEx = 1093; // 骰子地图堡垒配件搭建次数，用于转盘和计算转盘积分
        /// <summary>
        /// Both tutorial-period keys are in s_Clients.
        /// </summary>
        public const int FireworksTutorialPeriod = 1094;// 庆典烟花玩法解锁新手引导标记 value：1 正常进行 2 关闭
        public const int GoldfishTutorialPeriod = 1095;// 庆典小金鱼玩法解锁新手引导标记 value：1 正常进行 2 关闭

        //时状态值 DClient_Type
        public const int GlobalAttr = 1501; // add global attr
        /// <summary>
        /// The client-type section runs from GlobalAttr at 1501 to 1550, with gaps, and shares no
        /// value with other sections.
        /// </summary>
        public const int EquipQuality = 1502; // 获得新装备记录  Value：CRC
        public const int DailyKey = 1504; // 每日任务16-18 的刷新记录Key使用
        public const int TaskKey = 1505; // 任务相关字典，有十个载体
        public const int BossKillCount = 1506; // 击杀 英雄老板  数量
        public const int UnitTopQuality = 1507; // unit最高品质 crc
        public const int UnitGain = 1509; // 兵种获取记录 crc
        public const int UnitMaxLevel = 1510; // 兵种满级记录 CRC
        /// <summary>
        /// SpeedNewFlag, MonsterAppear and ShapeNewFlag are all client-side keys.
        /// </summary>
        public const int SpeedNewFlag = 1511; // 媚涂图鉴新标识
        public const int MonsterAppear = 1512; // 怪物图鉴出场次数
        public const int ShapeNewFlag = 1513; // 图纸图鉴新标识
        public const int UnitMaxAdvance = 1514; // unit最大进阶等级
        public const int RaceTower = 1516; // 试炼之塔配置积累
        public const int HeroQualityAmount = 1518; // 现有每个品级英雄数量
        public const int EquipLevelAmount = 1519; // 现有每个等级装备数量
        /// <summary>
        /// AddStar on collection items writes the item's current star under this key.
        /// </summary>
        public const int CollectionStarAmount = 1520; // 现有每个星级器物数量
        public const int ShapeReinforceAmount = 1521; // 现有图纸总强化等级
        public const int JobMageQuality = 1522; // 现有每个品级代表该职业的英雄数量（与HeroQualityAmount合用一个key）
        public const int JobArcherQuality = 1523; // 现有每个品级代表该职业的英雄数量
        public const int JobGuardianQuality = 1524; // 现有每个品级代表该职业的英雄数量
        public const int JobSummonerQuality = 1525; // 现有每个品级代表该职业的英雄数量
        public const int JobVanguardQuality = 1526; // 现有每个品级代表该职业的英雄数量
        public const int HeroPictureLv = 1527; // 现有每个阶级承载兵的数量
        public const int GuardMaxQuality = 1528; // 现有每个品级承载兵的数量
        public const int LeaderMaxQuality = 1529; // 现有每个品级大将的数量
        public const int LinkUnitTopQuality = 1530; // LinkUnit最高品质 crc
        public const int TrialTimes = 1531; // 试玩次数
        public const int PartQuality = 1532; // 现有零件的品阶
        public const int ShapeUpgradeStar = 1533; // 图纸合成升星
        public const int TaskAppendRewards = 1534; // 追加任务的可领取奖励列表
        public const int ZodiacFreeReset = 1535; // 刷新免费次数
        /// <summary>
        /// UnlockActivityPopup, ChainGiftPopup and HeroBoostGiftPopup are client-side.
        /// </summary>
        public const int UnlockActivityPopup = 1536; // 解锁新活动后的CRC弹窗记录
        public const int UseBox = 1537; // 执行的宝箱数量
        public const int EmblemQualityAmount = 1538;// 现有每个等级圣徽数量
        public const int OriginDrawPool = 1539;// 记录最初一抽来源
        public const int BattleLevelCache = 1540;// 发挥的作用仅限于玩家在今次运行时真正打通的关卡缓存
        public const int UnitAwakenGiftPack = 1541;// 单位首次觉醒礼包记录
        public const int ChainGiftPopup = 1542;// 奖励弹窗记录
        public const int HeroBoostGiftPopup = 1543;// 超值推荐礼包弹窗卡计数
        public const int RewardBoardQuality = 1544;// 现有每个等级委托牌数量
        public const int PictureQualityNum = 1546;// 当前品质遗物卡槽图鉴激活数量
        public const int EngramForgeDrawNum = 1547;// 记录锻造图纸抽取的次数
        public const int HeroSpiritBoxLastRedDraw = 1548;// 战灵卡池最近一次抽红次数
        public const int HeroSpiritBoxMissCount = 1549;// 战灵卡池连续miss计数
        public const int HeroSpiritBoxNextGuard = 1550;// 战灵卡池下一次miss次数

        /// <summary>
        /// Daily keys with no comments. Many share values with the status section, for example
        /// FinishBattle, DrawCount and CastleMaxLevel.
        /// </summary>
        public const int DailyTask = 1003;
        public const int DailyActiveBonus = 1004;
        public const int DailyBuyDrawToken = 1005;
        public const int DailyBuyDrawTokenTen = 1006;
        public const int DailyRedDotKey = 1011;
        public const int DailyRemnantOne = 1012;
        public const int DailyRemnantTen = 1013;
        public const int DailyUnlockRaceDraw = 1014;
        public const int DailyShapeDrawCount = 1015;
        public const int DailyRemnantDrawCount = 1016;
        public const int DailyGoldPresentNum1 = 1017;
        public const int DailyGoldPresentNum2 = 1018;
        public const int DailyGoldPresentNum3 = 1019;
        public const int DailyGoldPresentRefresh = 1020;
        public const int YummyDailyDraw = 1021;
        public const int IceSnowDailyDraw = 1022;
        public const int SpringOutingDailyDraw = 1027;
        public const int HalloweenDrawDaily = 1028;
        public const int FireworksDailyDraw = 1029;
        /// <summary>
        /// 1601–1603 are daily keys with values of their own.
        /// </summary>
        public const int RaceTowerBattle = 1601;
        public const int RaceTowerBattleCount = 1602;
        public const int DailyLegionRedPacketTask = 1603;
        //活动任务进度
        public const int WorldLevelUseTime = 1701; // 地图关卡用时
        /// <summary>
        /// Activity progress keys 1701–1707 share no value with other sections.
        /// </summary>
        public const int BattleTime = 1702; // 战斗次数
        public const int WorldTreasureFreeTimes = 1703; // 世界宝藏免费次数（每日）
        public const int WorldTreasureBoughtTimes = 1704; // 世界宝藏购买次数（每日）
        public const int CoastGuardFishingTimes = 1705; // 海岸守卫钓鱼次数（每日）
        public const int CampWarActivity = 1706; // 阵营战活跃度（每日）
        public const int LegionDefence = 1707; // 公会防守次数（每日）

        /// <summary>
        /// Weekly keys. 1001 repeats MaxQualityEquip.
        /// </summary>
        public const int WeeklyTask = 1001;
        public const int WeeklyActiveBonus = 1002;


        /// <summary>
        /// Each of these four forwards to ETModel.RecordKey with no local logic, so the same int
        /// goes through the same call whatever section it was named in.
        /// </summary>
        public static bool IsStatus(int type) => ETModel.RecordKey.IsStatusM(type);

        public static string GetKey(int type) => ETModel.RecordKey.GetKey(type);

        public static string GetKey(int type, int subType) => ETModel.RecordKey.GetKey(type, subType);

        public static BitFlagValue GetFlagValue(int type) => ETModel.RecordKey.GetFlagValue(type);

        /// <summary>
        /// Keys counted as client-side when IsClient is called without the daily flag. Membership
        /// is by int, so any key sharing a value with one listed here matches too, such as
        /// DailyRebirth with Prologue.
        /// </summary>
        private static HashSet<int> s_Clients = new HashSet<int>()
        {
            MonsterAppear,
            Prologue,
            AutoDismiss,
            ReportCreated,
            FriendUnlockRed,
            ShapeNewFlag,
            SpeedNewFlag,
            UnlockActivityPopup,
            ChainGiftPopup,
            AssistantCount,
            HeroBoostGiftPopup,
            ReddotFlag,
            StoreComment,
            FireworksTutorialPeriod,
            GoldfishTutorialPeriod,
        };

        /// <summary>
        /// This set is empty, so IsClient(type, true) is false for every type.
        /// </summary>
        private static HashSet<int> s_DailyClients = new HashSet<int>()
        {
        };

        /// <summary>
        /// The daily flag picks which set is checked, and the two sets are never combined.
        /// </summary>
        public static bool IsClient(int type, bool daily = false)
        {
            if (!daily)
                return s_Clients.Contains(type);
            return s_DailyClients.Contains(type);
        }
    }
    /// <summary>
    /// String tags for store channels. Several tags share a payment platform, so only the tag tells
    /// them apart. Constant names differ from their values (DorneTra is "qqsy"), so match on the
    /// value.
    /// </summary>
    public class StoreType
    {
        public const string Fake = "fake";
        /// <summary>
        /// 应用市场
        /// 支付平台：酷派
        /// </summary>
        public const string YS = "ys";
        /// <summary>
        /// 支付平台：酷派
        /// </summary>
        public const string Emall = "emall";
        /// <summary>
        /// 支付平台：可可付
        /// </summary>
        public const string DorneTra = "qqsy";
        /// <summary>
        /// 支付平台：可可付
        /// </summary>
        public const string DorneTraQuick = "qqquick";
        /// <summary>
        /// 支付平台：可可付
        /// </summary>
        public const string DorneTra2 = "qqsy2";
        /// <summary>
        /// 支付平台：可可付
        /// </summary>
        public const string ZK = "zk";
        /// <summary>
        /// 支付平台：ustory
        /// </summary>
        public const string JP = "jp";
        /// <summary>
        /// 友盟
        /// 支付平台：友盟
        /// </summary>
        public const string YouMeng = "ym";
        public const string ZeLiang = "zl";
        /// <summary>
        /// 支付平台：Hive
        /// </summary>
        public const string Hive = "hive";
        /// <summary>
        /// Hive Web版
        /// </summary>
        public const string HiveWeb = "hive_web";
    }
}
