/*
 * Defines a fixed set of named string constants, one per kind of event, reward or cost source, on
 * a single class that has no other members. Most values are short Chinese text labels; GM is the
 * only one that is plain ASCII, and a few mix in ASCII such as "Boss", "boss", "2048" or a
 * trailing "m". Related constants sit together in blocks separated by blank lines, and many blocks
 * share a common text prefix in their values. The values are not unique: two constants in
 * different blocks hold the same text.
 */
namespace ETHotfix;

/// <summary>
/// The class holds only public const fields and is used through the type name, such as LogFrom.Buy,
/// never through an instance. C# const values are compile-time constants, so they can appear in
/// switch case labels and attribute arguments. Each compiled caller stores its own copy of the
/// value, so a caller built into another assembly keeps the old text after a change here until it
/// is recompiled. Renaming a field breaks callers at compile time, while editing its value does
/// not.
/// </summary>
public class LogFrom
{
    /// <summary>
    /// GM is the only value here that equals its field name and contains no Chinese text.
    /// </summary>
    public const string GM = "GM";
    public const string Repair = "修复";
    public const string AD = "广告";
    public const string Admin = "管理员";
    public const string Recovery = "系统收回";
    public const string Buy = "购买";
    public const string CreateRole = "创角";
    public const string Levelup = "升级";
    public const string Unlock = "解锁";
    public const string Charge = "充值";
    public const string Rebate = "返利";
    public const string Reservation="预约礼包";
    /// <summary>
    /// The value of MonthCard also appears inside SeasonCard, ExploreMonthCard, DiamondMonthlyCard
    /// and VipCardReward. A Contains test for MonthCard's value therefore matches all five, while
    /// an exact comparison matches MonthCard alone.
    /// </summary>
    public const string MonthCard="月卡";
    public const string SeasonCard="超级月卡";
    public const string ExploreMonthCard="探索月卡";
    /// <summary>
    /// WeekCard's value is also the ending of ExploreWeekCard, so a Contains or EndsWith test for
    /// WeekCard matches both.
    /// </summary>
    public const string ExploreWeekCard="探索周卡";
    public const string WeekCard="周卡";
    public const string BagOverflow="背包溢出";
    public const string Expired="活动过期";
    public const string MainTask="主线任务";
    /// <summary>
    /// LadderShopRefresh's value is LadderShop's value followed by more text. A StartsWith test for
    /// LadderShop therefore matches both, and only an exact comparison separates them.
    /// </summary>
    public const string LadderShop = "竞技商店";
    public const string LadderShopRefresh = "竞技商店刷新";
    public const string Shop = "商店";
    public const string DownloadBonus = "下载奖励";
    public const string DailyActive = "每日活跃";
    public const string WeeklyActive = "每周活跃";
    public const string SevenLogin = "七日登录";
    public const string Tutorial = "指引";
    public const string Balance = "关卡结算";
    public const string Tower = "黑潮之路";
    public const string SecretMap = "秘境战斗";
    public const string UseItem = "道具使用";
    public const string UseCustomBox="自选宝箱使用";
    public const string UseBox = "打开宝箱";
    public const string UseALLBox = "打开所有宝箱";
    public const string UseUnitChip = "使用英雄碎片";
    public const string BuyToken = "购买招募令";
    public const string ExchangeLadder = "兑换挑战令";
    public const string GiftCode = "兑换码";
    public const string RewardBoard = "悬赏任务";
    public const string RewardBoardSpeedUp = "悬赏任务加速";
    public const string Explore = "探索";
    public const string ExploreQuick = "快速探索";
    public const string ExploreAhead = "超前探索";
    public const string Compound = "合成";
    public const string NormalDraw = "普通抽卡";
    /// <summary>
    /// Draw's value is contained in NormalDraw, RaceDraw, DrawScoreReward, ShapeDraw and
    /// RaceDrawUnlock. A substring search for it matches all six. The recruitment-style entries in
    /// this block end with different text and are not matched.
    /// </summary>
    public const string Draw = "抽卡";
    public const string RaceDraw = "势力抽卡";
    public const string RaceDrawAccu = "晶核招募";
    public const string FriendDraw = "友情招募";
    public const string ScoreDraw = "积分招募";
    public const string DrawScoreReward = "抽卡积分奖励";
    public const string ShapeDraw = "形态抽卡";
    public const string ShapeGuide = "堡垒组装";
    public const string RaceDrawUnlock = "势力抽卡解锁";
    public const string AccuDraw = "累计招募奖励";

    public const string ArkShapeActive = "形态解锁";
    public const string ArkShapeUpgrade = "形态升星";
    public const string ArkShapeLevel = "堡垒工匠升级"; 
    public const string ArkShapeBox = "形态积分宝箱";
    public const string ArkStarFull = "形态满星转化通用碎片";
    public const string ArkDecompose = "形态碎片分解";

    public const string LabLevel = "实验室升级";
    public const string LabQuickLevel = "快速实验室";

    /// <summary>
    /// Every value in this block, CollectionActive through CollectionSteleReset, begins with the
    /// same prefix. A StartsWith test on that prefix selects all ten constants and nothing else in
    /// the class.
    /// </summary>
    public const string CollectionActive = "收藏品激活";
    public const string CollectionStar = "收藏品升星";
    public const string CollectionUpgrade = "收藏品升级";
    public const string CollectionCompound = "收藏品合成";
    public const string CollectionAttr = "收藏品属性";
    public const string CollectionChangePool = "收藏品切换";
    public const string CollectionDecompose = "收藏品分解";
    public const string CollectionAutoDecompose = "收藏品自动分解";
    public const string CollectionSteleNode = "收藏品节点激活";
    public const string CollectionSteleReset = "收藏品节点重置";

    public const string LadderBattle = "竞技场";
    public const string DestinyArena = "铁域争锋";

    /// <summary>
    /// Every value in this block begins with the same unit prefix except CastleLevel. A prefix
    /// search therefore leaves CastleLevel out even though it sits among these fields.
    /// </summary>
    public const string UnitUnlock="单位解锁";
    public const string UnitLevel="单位升级";
    public const string CastleLevel="堡垒升级";
    public const string UnitPromotion="单位进价";
    public const string UnitQuality="单位升品";
    public const string UnitStep="单位突破";
    public const string UnitQuickQuality="单位一键升品";
    public const string UnitRebirth="单位重生";
    public const string UnitCompose = "单位合成";
    public const string UnitSkillSwitch = "单位技能";
    public const string UnitBiography = "单位传记";
    public const string UnitBagCapacity="单位背包扩容";


    public const string TowerAchieve = "黑潮成就";
    public const string PowerAchieve = "战力成就";
    public const string LevelAchieve = "关卡成就";
    public const string LadderAchieve = "竞技成就";
    public const string ServerAchieve = "全服成就";
    public const string CollectAchieve = "收藏价值成就";
    public const string TeamLevel = "队伍升级";
    public const string Rename = "改名";
    public const string DailyBoss = "每日Boss";

    public const string PassLevel = "通关奖励";
    public const string LadderDaily = "竞技每日奖励";
    /// <summary>
    /// LadderDailyMail's value is LadderDaily's value plus a trailing ASCII "m". Exact comparison
    /// tells them apart, but a StartsWith test for LadderDaily matches both.
    /// </summary>
    public const string LadderDailyMail = "竞技每日奖励m";
    /// <summary>
    /// LadderWeeklyEx, defined further down, has this value followed by one more character. It
    /// behaves toward LadderWeekly the same way LadderDailyMail behaves toward LadderDaily.
    /// </summary>
    public const string LadderWeekly = "竞技每周奖励";
    public const string UnitInherit = "单位继承";
    public const string UnitResonate = "单位共鸣";
    public const string UnitDismiss = "单位遣散";
    public const string DismissShop = "遣散商店";
    public const string UnitResonateUnlock = "解锁共鸣槽位";
    public const string UnitResonateHeroCool = "英雄共鸣槽位冷却";
    public const string UnitResonateHolyCool = "圣物共鸣槽位冷却";
    public const string StarDistPageUnlock = "星盘解锁页签";
    
    public const string HomeHeroBonus = "场景英雄气泡奖励";
    public const string UnlockSlot = "槽位解锁";
    public const string RankWorship = "排行榜点赞";
    public const string Remnant = "遗迹抽奖";
    public const string RemnantBuy = "遗迹抽奖购买";
    public const string RemnantBox = "遗迹积分宝箱";
    public const string RemnantShop = "遗迹商店";

    public const string EquipDecompose = "装备分解";
    public const string EquipAllDecompose = "装备一键分解";
    public const string EquipCompose = "装备合成";
    public const string EquipGCompose = "金装合成";
    public const string EquipAllCompose = "装备一键合成";
    public const string StardustCompose = "星尘合成";
    public const string AdventurerAttr = "冒险家属性";
    public const string BossDaily = "魔物每日奖励";

    
    public const string HolyItemUpgrade = "圣物升级";
    public const string RaceTower = "势力塔";
    public const string VipDailyBonus = "冒险特权每日奖励";
    public const string QuestionBonus = "问卷奖励";
    public const string RecommendBonus = "推荐阵容奖励";
    public const string HeroTakeOnEquip = "装备穿戴";
    public const string MonsterAtlasDiscoveryReward = "收集新怪物奖励";
    public const string GetPictureScore = "绘卷激活升级";
    public const string GetPictureScoreReward = "绘卷评分奖励";
    public const string GetHandBookReward = "指挥官手册";
    public const string GetHandBookTaskReward = "指挥官手册任务";
    public const string HandBook2 = "玩法手册";
    public const string LodeRec = "矿脉领取";
    public const string LodeRecAll = "矿脉领取所有";
    public const string LodeChallenge = "矿脉挑战";
    public const string LodeChallengeBoss = "矿脉Boss";
    public const string UnitDisLink = "英雄解除共鸣";
    
    /// <summary>
    /// The values in this block use two different prefixes. LegionDonate and LegionBoss use one,
    /// and LegionCreate carries no shared prefix. A search on the prefix used by LegionSlogan
    /// therefore misses those three.
    /// </summary>
    public const string LegionCreate = "创建军团";
    public const string LegionSlogan = "军团宣言";
    public const string LegionRename = "军团改名";
    public const string LegionDonate = "公会捐献";
    /// <summary>
    /// LegionBoss ends in lowercase "boss", while DailyBoss and LodeChallengeBoss use "Boss". An
    /// ordinal, case-sensitive search for "Boss" matches only those two, and a case-insensitive
    /// search matches all three.
    /// </summary>
    public const string LegionBoss = "公会boss";
    public const string LegionAid = "军团互助";
    public const string LegionWar = "军团战";

    /// <summary>
    /// All five Throne values begin with the same prefix, and so do the five Relic values further
    /// down.
    /// </summary>
    public const string ThroneUpgrade = "契物升级";
    public const string ThroneStarUp = "契物升星";
    public const string ThroneCompose = "契物合成";
    public const string ThroneRebirth = "契物重生";
    public const string ThroneDecompose = "契物碎片分解";
    public const string Trial = "试炼山谷";

    public const string PowerChip = "动力芯片";
    public const string PowerChipLevel = "动力芯片加速";
    
    public const string ZodiacReset = "星座重置";
    public const string ZodiacUpgrade = "星座升级";
    public const string ZodiacSteleUpgrade = "星碑升级";

    public const string UnitResonateBreakThrough = "共鸣突破";
    public const string UnitRollback = "单位回退";
    public const string Exercise = "战斗演习";

    public const string RelicLevel = "至宝升星";
    public const string RelicUse = "至宝使用";
    public const string RelicDraw = "至宝探宝";
    public const string RelicDrawGuard = "至宝保底";
    public const string RelicDrawAccu = "至宝累抽";

    public const string Engine = "堡垒引擎";
    public const string Part="组件";
    public const string PartExForge="新组件铸造";
    public const string PartExDismantle="新组件分解";
    public const string PartExArtisan="新组件工匠升级";

    /// <summary>
    /// UnitDisplace holds the same string as UnitReplacement. A comparison on value alone gives the
    /// same result for both, and a switch over these constants cannot have a case label for each,
    /// because duplicate case values do not compile.
    /// </summary>
    public const string UnitDisplace = "英雄置换";
    public const string FriendPoint = "好友礼物";
    public const string Tohno = "远野之战";

    public const string Awaken = "英雄觉醒";
    public const string HeroBless = "英雄祝福";

    public const string Kuroshio = "黑潮挑战";

    public const string ChapterPassReward = "冒险嘉奖";
    public const string UnitUpGiftPack = "英雄升级升阶每日礼包";

    public const string DiamondAdventure = "钻石大冒险";

    public const string CastlePeak = "堡垒之巅";

    public const string HeroAtlasBonus = "英雄图鉴奖励";

    public const string ZoneDan = "跨服段位赛";
    public const string ZoneCup = "巅峰王者";

    public const string CastleTrainCamp = "堡垒训练营";
    /// <summary>
    /// CampWar's own value has extra leading text. Every other value from CampWarQuickMarch through
    /// CampWarAuctionCompensation begins with the shorter shared part, so that shorter part selects
    /// all fourteen, CampWar included, while the full CampWar value selects only CampWar.
    /// </summary>
    public const string CampWar = "余烬纷争";
    public const string CampWarQuickMarch = "纷争急行军";
    public const string CampWarQuickMarchRefund = "纷争急行军返还";
    public const string CampWarElectionApply = "纷争竞选";
    public const string CampWarElectionRefund = "纷争退还";
    public const string CampWarFirstVote = "纷争首投";
    public const string CampWarFactionRank = "纷争排行";
    public const string CampWarPostRank = "纷争职阶";
    public const string CampWarAuctionBid = "纷争拍卖竞价";
    public const string CampWarAuctionBidRefund = "纷争拍卖竞价返还";
    public const string CampWarAuctionRefundClaim = "纷争拍卖退款领取";
    public const string CampWarAuctionDividend = "纷争拍卖分红";
    public const string CampWarAuctionWin = "纷争拍卖成交";
    public const string CampWarAuctionCompensation = "纷争拍卖补偿";

    public const string ShareDraw = "十连分享";

    public const string GodRegion = "跨服神域";

    public const string HolyItemRollback = "圣物回退";

    /// <summary>
    /// The Emblem values share one prefix except EmblemStar and EmblemBack, which share a different
    /// one. A search on the first prefix returns seven of the nine.
    /// </summary>
    public const string EmblemCompose = "纹章合成";
    public const string EmblemDecompose = "纹章分解";
    public const string EmblemReset = "纹章重置";
    public const string EmblemUpgrade = "纹章精炼";
    public const string EmblemSkill = "纹章技能选择";
    public const string EmblemBox = "纹章宝箱";
    public const string EmblemStar = "圣痕升星";
    public const string EmblemBack = "圣痕回退";
    public const string EmblemQuick = "纹章一键合成";

    public const string HomeGuard = "家园守卫";
    /// <summary>
    /// All eight values from DiceMap through DiceMapDaily begin with the same prefix, so a
    /// StartsWith test on it covers the whole block.
    /// </summary>
    public const string DiceMap = "骰子玩法";
    public const string DiceMapEvent = "骰子玩法事件";
    public const string DiceMapCost = "骰子玩法消耗";
    public const string DiceMapRepair = "骰子修复消耗";
    public const string DiceMapEventShop = "骰子玩法商店事件消耗";
    public const string DiceMapScoreShop = "骰子积分商店"; 
    public const string DiceMapAchieve = "骰子成就";
    public const string DiceMapDaily = "骰子每日刷新";

    public const string TrialTower = "试炼塔";

    public const string DrawLuck = "欧气榜";

    public const string GoldPresent = "金币馈赠";

    public const string RedPacketSend = "发送红包";
    public const string RedPacketReward = "领取红包";

    public const string ThemeHero = "新英雄活动";

    /// <summary>
    /// YummySynthesis is one of the few values that mixes digits into the Chinese text. Such a
    /// value is still an ordinary string and is compared like the rest.
    /// </summary>
    public const string YummySynthesis = "美味2048";

    public const string ThemeBoss = "活动Boss";

    public const string ConvUnitDress = "转化皮肤";

    public const string WorldTree = "世界树";

    public const string GloryJourney = "荣耀征途";
    public const string GloryJourneyCrush = "荣耀征途碾压";
    public const string GloryJourneySneak = "荣耀征途奇袭";
    public const string GloryJourneyQuick = "荣耀征途小助手";
    
    /// <summary>
    /// All five values in this block begin with the same equipment prefix as EquipDecompose,
    /// EquipAllDecompose, EquipCompose and EquipAllCompose above. The exception is EquipGCompose,
    /// whose value starts differently.
    /// </summary>
    public const string EquipStrength = "装备强化";
    public const string EquipStrengthBack = "装备强化返还";
    public const string EquipRefine = "装备精炼";
    public const string EquipStar = "装备升星";
    public const string EquipAwake = "装备觉醒";

    public const string OnlineReward = "在线奖励";
    public const string Abyss = "深渊裂隙";
    public const string ChallengeDungeon = "挑战之境";
    public const string ChallengeDungeonSweep = "挑战之境扫荡";
    public const string ChallengeDungeonAssist = "挑战之境小助手";

    public const string DressChange = "皮肤兑换";
    public const string Dress = "皮肤";

    public const string LadderWeeklyEx = "竞技每周奖励新";

    public const string HeroPoetry = "英雄诗篇";
    public const string ZoneLegionCup = "军团争霸";

    public const string FirstChargeBattle = "首充演习";
    public const string DiamondMonthlyCard = "钻石月卡";

    /// <summary>
    /// UnitReplacement duplicates UnitDisplace's value, so anything keyed by the string, such as a
    /// dictionary, would collide on these two. Adding both as keys throws ArgumentException from
    /// Dictionary.Add.
    /// </summary>
    public const string UnitReplacement = "英雄置换";

    /// <summary>
    /// Every Fishing value begins with the same prefix except FishingSell. A StartsWith test on
    /// that prefix returns seven of the eight.
    /// </summary>
    public const string Fishing = "钓鱼";
    public const string FishingSell = "卖鱼";
    public const string FishingJunk = "钓鱼杂物兑换";
    public const string FishingBuy = "钓鱼购买鱼饵";
    public const string FishingRodLv = "钓鱼升级鱼竿";
    public const string FishingRodStar = "钓鱼升星鱼竿";
    public const string FishingBait = "钓鱼免费鱼饵";
    public const string FishingTask = "钓鱼任务";

    public const string TitleTask = "头衔任务";
    public const string TitleUpgrade = "头衔升级";

    public const string Drone = "无人机";
    public const string WildRoar = "荒野狂飙";

    public const string HolyVault = "圣物宝库";
    public const string LegionRedPacket = "军团红包";
    public const string LegionBargain = "军团砍价";

    public const string Rift = "时空裂隙";
    public const string TowerCompetition = "黑潮竞逐";

    public const string LadderWorship = "竞技膜拜";

    public const string TrialTowerRank = "试炼塔前十";
    public const string TrialTowerRankAll = "试炼塔全服";

    public const string PropSynthesis = "新道具合成";

    public const string LimitBox = "限制宝箱";
    public const string Emall = "离线商城";
    public const string RedPacketRain = "红包雨";

    public const string VipCardReward = "月卡头像框气泡";
    public const string BubbleDragon = "泡泡龙";

    /// <summary>
    /// HeroSpirit through HeroSpiritSwitch share one prefix, which is HeroSpirit's whole value. A
    /// StartsWith test for HeroSpirit selects these six and not the GodFall constant that follows.
    /// </summary>
    public const string HeroSpirit = "英魂";
    public const string HeroSpiritReset = "英魂重置";
    public const string HeroSpiritAuto = "英魂自动合成";
    public const string HeroSpiritDraw = "英魂招募";
    public const string HeroSpiritDrawAccu = "英魂宝盒累开";
    public const string HeroSpiritSwitch = "英魂方案切换";
    public const string GodFall = "神之陨落";

    public const string ResonanceHeroCore = "圣物共鸣核心";

    public const string Maze = "迷宫";
    public const string WelcomeBack = "回归活动";

    public const string JobTrial = "职业试炼";
    /// <summary>
    /// JumpMapGmae is spelled as shown. Callers refer to it by that exact identifier.
    /// </summary>
    public const string JumpMapGmae = "跳一跳";

    public const string MergeBigWatermelon = "周年庆英雄叠叠乐";

    public const string NewSpringSign="新春签到"; 

    public const string OriginAltarNode = "起源圣坛节点激活";
    public const string OriginAltarReset = "起源圣坛节点重置";

    public const string VoidClash = "魔渊鏖战";
    /// <summary>
    /// All ten values from EngramForgeDraw through EngramForgeCustomAuto begin with the same
    /// prefix, while VoidClash, placed just above them, does not. Within the block,
    /// EngramForgeCustomReset and EngramForgeCustomAuto start with EngramForgeCustom's full value,
    /// so a StartsWith test on EngramForgeCustom matches three constants.
    /// </summary>
    public const string EngramForgeDraw = "机魂芯片抽取";
    public const string EngramForgeDecompose = "机魂芯片分解";
    public const string EngramForgeUpStar = "机魂芯片升星";
    public const string EngramForgeBattleAwaken = "机魂战斗核心觉醒";
    public const string EngramForgeBattleLevel = "机魂战斗核心升级";
    public const string EngramForgeCustom = "机魂天赋树";
    public const string EngramForgeCustomReset = "机魂天赋树重置";
    public const string EngramForgeRebuild = "机魂芯片洗炼";
    public const string EngramForgeDrawAuto = "机魂芯片自动抽";
    public const string EngramForgeCustomAuto = "机魂天赋树自动";
}
