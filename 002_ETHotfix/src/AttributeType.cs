namespace ETHotfix
{
    /// <summary>
    /// Attribute source codes. Some are int and some are long. A switch on an int cannot use the
    /// long ones as case labels without a cast, because a long constant never converts implicitly
    /// to int.
    /// </summary>
    public class AttributeType
    {
        //战队换算的属性来源类型
        public const long Team = 1;

        /// <summary>
        /// 追忆数值
        /// </summary>
        public const int Collection = 11;

        /// <summary>
        /// 英雄属性加成计算
        /// </summary>
        public const long Battle = 12;
        
        public const long VipLevel = 13;

        /// <summary>
        /// 庇佑等级属性
        /// </summary>
        public const int BlessLevel = 14;

        /// <summary>
        /// 星环值换算属性来源类型
        /// </summary>
        public const int Shape = 15;
        /// <summary>
        /// 命座增加的属性值
        /// </summary>
        public const int Appellation = 16;

        public const long Kuroshio = 17;

        public const int Zodiac = 18;
        

        public const long UnitToTeam = 19;

        public const long Abyss = 20;

        public const long CastlePeakGod = 21;

        /// <summary>
        /// hotfix中不存在此类型属性计算，是为model周边系统注入的属性，具体在ModelHelper
        /// </summary>
        public const long Picture = 22;

        public const int RaceBonus = 23;

        public const int PlayerImage = 24;

        public const long LegionBoss = 25;

        public const long PartAddtion = 26;

        public const long EngineAddtion = 27;

        public const long ShapeFetter = 28;

        /// <summary>
        /// Other is 29 and sits in the middle of the range. Every code above it names a specific
        /// source.
        /// </summary>
        public const long Other = 29;

        /// <summary>
        /// 角色属性
        /// </summary>
        public const long Unit = 30;

        /// <summary>
        /// 神装属性
        /// </summary>
        public const long TeamDress = 31;

        /// <summary>
        /// 防战
        /// </summary>
        public const long HomeGuardTeam = 32;

        /// <summary>
        /// 房间一开始的人
        /// </summary>
        public const long TeamInit = 33;

        /// <summary>
        /// 竞技场属性
        /// </summary>
        public const long RaceTower = 34;

        /// <summary>
        ///  试炼遗迹
        /// </summary>
        public const long TrialRemains = 35;

        /// <summary>
        /// 秘境
        /// </summary>
        public const long SecretMap = 36;

        /// <summary>
        /// 春野秘境
        /// </summary>
        public const long BattleField = 37;

        /// <summary>
        /// 世界树属性
        /// </summary>
        public const long WorldTree = 38;

        /// <summary>
        /// 王座羁绊属性
        /// </summary>
        public const long ThroneFetter = 39;

        /// <summary>
        /// 核心赋能属性
        /// </summary>
        public const long EngineTalent = 40;

        /// <summary>
        /// 钓鱼
        /// </summary>
        public const long Fishing = 41;

        /// <summary>
        /// 角色上装备鱼生效属性
        /// </summary>
        public const long Fishs = 42;

        //2-2 钓鱼系统-渔竿属性加成
        public const long FishRod = 43;

        //无人机属性
        public const long Drone = 44;

        //3-6 星环烙印属性
        public const int HeroSpirit = 46;

        //3-9 封印碑属性
        public const int CollectionStele = 47;

        // 3-36 召唤玩法 - 仪式殿
        public const int JobTrial = 48;

        //3-61 起源祭坛
        public const int OriginAltar = 49;

        /// <summary>
        /// Listed out of numeric order after 46–49. Check all blocks before reusing a value; the
        /// first unused code above the 50s block is 54.
        /// </summary>
        public const int TitleLevel = 45;

        /// <summary> 锻造神机相关加成 </summary>
        public const long EngramForge = 50;
        /// <summary> 锻造神机组件加成 </summary>
        public const long EngramForgeItem = 51;
        /// <summary> 锻造神机定制加成 </summary>
        public const long EngramForgeCustom = 52;
        /// <summary> 雕刻神机加成 </summary>
        public const long EngramForgeDraw = 53;
        #region 根据AttributeDefine创建
        /// <summary>
        /// 技能计算出的属性（固定值（SkillFix）
        /// 例如 3-1 皮肤属性
        /// AlterAttr({UnitAttrId}0,{PropId},{Amount})}//类型增减//单位属性//属性ID//量值
        /// </summary>
        public const int Skill = 100;

        /// <summary>
        /// 技能在某于某状态时的额外属性（固定值（SkillFix）
        /// </summary>
        public const int Buff = 101;


        /// <summary>
        /// 角色属性类型最小值--基础属性--通过招募/头像框等加属性
        /// </summary>
        public const long UnitMinType = 110;

        /// <summary>
        /// 角色装备加成属性--装备手环/芯片等
        /// </summary>
        public const long UnitEquip = 111;

        /// <summary>
        /// 角色圣物加成属性--通过装备圣物芯片
        /// </summary>
        public const long HolyItem = 112;

        /// <summary>
        /// 角色上阵王座加成属性--通过在神机上佩戴王座
        /// </summary>
        public const long Throne = 113;

        /// <summary>
        /// 角色上阵新皮肤加成属性--通过在神机上佩戴更换新皮肤
        /// </summary>
        public const long Dress = 114;

        /// <summary>
        /// 角色上阵觉醒加成属性--通过在神机上镶入核心以及未镶入核心 用于显示
        /// </summary>
        public const long Awaken = 115;

        /// <summary>
        /// [废弃]纹章
        /// </summary>
        public const long Emblem = 116;

        /// <summary>
        /// 角色上阵觉醒属性--通过在神机上镶入核心属性
        /// </summary>
        public const long HolyCore = 117;
        /// <summary>
        /// 118 is the highest code defined below UnitMaxType.
        /// </summary>
        public const long SpiritRealmLink = 118;//神机脉冲属性来源
        /// <summary>
        /// The unit-side sources 111–118 lie between UnitMinType (110) and this bound. A new unit
        /// source at 119 or above would coincide with or pass it.
        /// </summary>
        public const long UnitMaxType = 119;//角色属性类型最大值

        #endregion

        /// <summary>
        /// 守备基本属性加成
        /// </summary>
        public const int HomeGuard = 201;
        /// <summary>
        /// 守备装备芯片加成
        /// </summary>
        public const int HomeGuardEquip = 202;
        /// <summary>
        /// 守备建造基础值加成
        /// </summary>
        public const int HomeGuardBase = 203;
    }
}
