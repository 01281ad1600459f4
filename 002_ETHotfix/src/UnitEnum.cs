namespace ETHotfix
{
    /// <summary>力量敏捷-加减-智力保留扩展准备-防御魔抗-主堡属性</summary>
    public enum UnitAttribute
    {
        /// <summary>empty</summary>
        None = 0,
        /// <summary>
        /// Every value here is written out, with gaps such as 10 to 48, 69 to 72, 88 to 93 and 120
        /// to 129. Adding a member does not move the others, but changing a number changes the int
        /// that member converts to.
        /// </summary>
        Hp = 1,
        Atk = 2,
        Num = 3,
        Atn = 4,
        /// <summary>智力</summary>
        Int = 5,
        /// <summary>防御</summary>
        Def = 6,
        /// <summary>魔抗</summary>
        Res = 7,
        /// <summary>Catapult弹道类</summary>
        Catapult = 8,
        /// <summary>BaseAtk</summary>
        BaseAtk = 9,
        /// <summary>隐藏属性_战力</summary>
        Power = 49,
        /// <summary>隐藏属性_float类型额外多一个值</summary>
        FloatValue = 50,
        /// <summary>HP加成</summary>
        HpPercent = 53,
        /// <summary>攻击力加成</summary>
        AtkPercent = 54,
        /// <summary>闪避几率</summary>
        DodgeValue = 55,
        /// <summary>伤害加成</summary>
        Damage = 56,
        /// <summary>伤害-额外增加伤害，不计入加成类型中</summary>
        DamageAppend = 57,
        /// <summary>伤害-减免伤害</summary>
        DamageReduce = 58,
        /// <summary>移动速度</summary>
        Speed = 59,
        /// <summary>攻击频率</summary>
        AtkSpeed = 60,
        /// <summary>攻击范围</summary>
        AtkArea = 61,
        /// <summary>攻击次数</summary>
        AtkCount = 62,
        /// <summary>溅射范围</summary>
        SputArea = 63,
        /// <summary>溅射伤害</summary>
        SputDamage = 64,
        /// <summary>物伤减免</summary>
        AtnReduce = 65,
        /// <summary>魔伤减免</summary>
        IntReduce = 66,
        /// <summary>英雄_暴击伤害</summary>
        CritDamage = 67,
        /// <summary>英雄_技能冷却时间</summary>
        SkillCD = 68,
        /// <summary>抵抗回合</summary>
        Resilient = 73,
        /// <summary>火焰抵抗</summary>
        FireResistValue = 75,
        /// <summary>冰冻抵抗</summary>
        FrozenResistValue = 76,
        /// <summary>闪电抵抗</summary>
        ElectricResistValue = 77,
        /// <summary>剧毒抵抗</summary>
        PoisonResistValue = 78,
        /// <summary>火焰穿透</summary>
        FireThrough = 79,
        /// <summary>冰冻穿透</summary>
        FrozenThrough = 80,
        /// <summary>闪电穿透</summary>
        ElectricThrough = 81,
        /// <summary>剧毒穿透</summary>
        PoisonThrough = 82,
        /// <summary>暴击几率</summary>
        Crit = 83,
        /// <summary>暴击抵抗</summary>
        CritResist = 84,
        /// <summary>生命周期</summary>
        LifeTime = 85,
        /// <summary>格挡几率</summary>
        Block = 86,
        /// <summary>破格穿透值</summary>
        BreakBlock = 87,
        /// <summary>地面伤害</summary>
        ToLandDamage = 94,
        /// <summary>空中伤害</summary>
        ToAirDamage = 95,
        /// <summary>BOSS伤害</summary>
        BossDamage = 96,
        /// <summary>爬塔-增加刷新位置伤害</summary>
        LadderDamageValue = 97,
        /// <summary>爬塔-增加刷新位置伤害万分比</summary>
        LadderDamage = 98,
        /// <summary>属性-命中,命中值(额外减免怪物闪避)</summary>
        HitValue = 99,
        /// <summary>物防减免</summary>
        DefThrough = 100,
        /// <summary>魔抗减免</summary>
        ResThrough = 101,
        /// <summary>治疗目标</summary>
        CureTarget = 102,
        /// <summary>护盾百分比(有大于1的情况，按照*(1+x),例如:x等于1，实际5守护=10)</summary>
        ShieldPercent = 103,
        /// <summary>召唤物加强:部位-防御-魔抗,卫士-HP-物防-魔抗,远卫-攻击-物防-魔抗,主堡-HP--魔抗</summary>
        SummonStrengthen = 104,
        /// <summary>BOSS伤害减免</summary>
        BossDamageDec = 105,
        /// <summary>地面伤害减免</summary>
        ToLandDamageReduce = 106,
        /// <summary>空中伤害减免</summary>
        ToAirDamageReduce = 107,
        /// <summary>治疗加强(等同的玩家伤害减免，只是方式不同,-10,表示治疗减半,降低治疗的时候需要用)</summary>
        Cure = 108,
        /// <summary>格挡减免</summary>
        BlockReduce = 109,
        /// <summary>玩家伤害增加</summary>
        PlayerDamage = 110,
        /// <summary>玩家伤害减免</summary>
        PlayerDamageDec = 111,
        /// <summary>异常状态伤害</summary>
        ToAbnormalDamage = 112,
        /// <summary>异常状态伤害减免</summary>
        AbnormalDamageReduce = 113,
        /// <summary>最终伤害提升</summary>
        FinalDamageEx = 114,
        /// <summary>最终伤害减免</summary>
        FinalDamageReduceEx = 115,
        /// <summary>最终治疗提升</summary>
        FinalCureEx = 116,
        /// <summary>最终治疗减免</summary>
        FinalCureDecEx = 117,
        /// <summary>最终护盾提升</summary>
        FinalShieldEx = 118,
        /// <summary>最终护盾减免</summary>
        FinalShieldDecEx = 119,
        /// <summary>召唤师对英雄伤害增加</summary>
        SummonerToDamage = 130,
        /// <summary>法师对英雄伤害增加</summary>
        MageToDamage = 131,
        /// <summary>弓手对英雄伤害增加</summary>
        ArcherToDamage = 132,
        /// <summary>辅佐对英雄伤害增加</summary>
        SupplyToDamage = 133,
        /// <summary>召唤师英雄伤害减免</summary>
        SummonerFromReduce = 134,
        /// <summary>法师英雄伤害减免</summary>
        MageFromReduce = 135,
        /// <summary>弓手英雄伤害减免</summary>
        ArcherFromReduce = 136,
        /// <summary>辅佐英雄伤害减免</summary>
        SupplyFromReduce = 137,
        /// <summary>
        /// Members named Skill start at 200, apart from the attributes below 138. The block runs
        /// 200 to 227 with no gaps, so the next free value is 228.
        /// </summary>
        SkillValue = 200,
        /// <summary>生命链接百分比</summary>
        SkillDamagePercent = 201,
        /// <summary>召唤上限增加</summary>
        SkillSummonNum = 202,
        /// <summary>召唤存活时间</summary>
        SkillSummonTime = 203,
        /// <summary>增幅持续时间</summary>
        SkillLastTime = 204,
        /// <summary>兵团半径</summary>
        SkillArea = 205,
        /// <summary>减速比例</summary>
        SkillWave = 206,
        /// <summary>击退距离</summary>
        SkillHitBack = 207,
        /// <summary>技能释放后的CD</summary>
        SkillCoolTime = 208,
        /// <summary>效果的个数</summary>
        SkillCount = 209,
        /// <summary>
        /// Lies between SkillCount (209) and SkillSummonUpper (211). Changing it would collide with
        /// one of them, because the block from 200 has no spare values.
        /// </summary>
        SkillOtherValue = 210,
        /// <summary>召唤数量上限</summary>
        SkillSummonUpper = 211,
        /// <summary>检测的时间</summary>
        SkillCheckTime = 212,
        /// <summary>检测的次数</summary>
        SkillCheckCount = 213,
        /// <summary>检测的攻击</summary>
        SkillCheckDamage = 214,
        /// <summary>开始的时间</summary>
        SkillStartTime = 215,
        /// <summary>找对象的次数</summary>
        SkillShootCount = 216,
        /// <summary>最大攻击值</summary>
        SkillMaxDamage = 217,
        /// <summary>半移型低血量(影响因子，此处英雄特有)</summary>
        SkillDeepToLowHp = 218,
        /// <summary>半移型低血量(影响距离，策略2最小有效距离/半释放范围)</summary>
        SkillDeepToLowHpValue = 219,
        /// <summary>触发值(目前给完成度用)</summary>
        SkillTriggerValue = 220,
        /// <summary>技能最大次数</summary>
        SkillMaxCountValue = 221,
        /// <summary>技能的ID(召唤用)</summary>
        SkillId = 222,
        /// <summary>技能间隔CD</summary>
        SkillInterruptCD = 223,
        /// <summary>技能召唤的目标伤害</summary>
        SkillSummonTargetDamage = 224,
        /// <summary>主堡的配置次数(爬塔主堡次数)</summary>
        SkillMaxCount = 225,
        /// <summary>召唤百分比(策略使用，范围内的比例)</summary>
        SkillSummonHpPercent = 226,
        /// <summary>最大次数</summary>
        SkillMaxValue = 227,
    }

    /// <summary>单位状态，默认：进入，离开</summary>
    public enum UnitBattleState
    {
        /// <summary>进入</summary>
        Enter = 0,
        /// <summary>离开</summary>
        Leave = 1,
        /// <summary>使用自定义AI:(待定)</summary>
        CustomAI = 2,
        /// <summary>未使用自定义AI:(待定)</summary>
        NoCustomAI = 3,
        /// <summary>禁用技能(模块名，待定)</summary>
        CantSkill,
        /// <summary>启用技能(模块名)</summary>
        NoCantSkill,
        /// <summary>影藏头顶bar(待定)</summary>
        HideOtherBar = 6,
        /// <summary>显示头顶bar(待定)</summary>
        ShowOtherBar = 7,
        /// <summary>切换到空中模式(地图可跳过变更等)</summary>
        ChangeAir = 8,
        /// <summary>切换到地面模式(地图可跳过变更等)</summary>
        ChangeLand = 9,
        /// <summary>一次性技能(释放后被杀)</summary>
        OnceSkill = 10,
        /// <summary>设置不可选择(需要点击选择的特效，播放老板键等情况使用)</summary>
        HideUnitDetail = 11,
        /// <summary>设置可以选择(需要点击选择的特效，播放老板键等情况使用)</summary>
        ShowUnitDetail,
        /// <summary>在时空锚点复活中(复活报错会使用，主要是显示头顶血条)</summary>
        InRelive,
        /// <summary>延迟复活(对英雄复活遮罩动作有效)</summary>
        DelayRelive,
        /// <summary>允许用做点击目标</summary>
        CanSelect,
        /// <summary>不允许用做点击目标</summary>
        CantSelect,
    }

    /// <summary>跳过检测方式</summary>
    public enum UnitCheckType
    {
        /// <summary>不跳过检测</summary>
        Disable = 0,
        /// <summary>机器人检测</summary>
        Robot = 1,
    }

    /// <summary>德鲁伊之石的列</summary>
    public enum UnitColumn
    {
        /// <summary>
        /// 0 is the value of an unset UnitColumn and matches no column.
        /// </summary>
        None = 0,
        Column1 = 1,
        Column2 = 2,
        Column3 = 3,
        /// <summary>
        /// Other is 9 rather than 4, so the values 4 to 8 are free between it and Column3.
        /// </summary>
        Other = 9,
    }


    /// <summary>英雄介绍需要插入的特殊英雄id</summary>
    public enum UnitEnsType
    {
        /// <summary>
        /// 0 is also the default value. The named entries run 1 to 12 without gaps, so the next
        /// free value is 13.
        /// </summary>
        None = 0,
        /// <summary>A plain unit of the role (no kind stored).</summary>
        Normal = 0,
        /// <summary>教学关</summary>
        Tutorial = 1,
        /// <summary>图鉴</summary>
        Atlas = 2,
        /// <summary>英雄入侵</summary>
        Trial = 3,
        /// <summary>兵种战略：远征</summary>
        Exercise = 4,
        /// <summary>秘境之门</summary>
        SecretMap = 5,
        /// <summary>兵种解锁：远征</summary>
        ExeprciseUnlock = 6,
        /// <summary>主城卫戍</summary>
        HomeGuard = 7,
        /// <summary>主题英雄</summary>
        ThemeHero = 8,
        /// <summary>推荐英雄</summary>
        RecommendHero = 9,
        /// <summary>英雄诗咏</summary>
        HeroPoetry = 10,
        GodFall = 11,
        Maze = 12,
    }

    /// <summary>楼层，影响收集</summary>
    public enum UnitFloor
    {

        /// <summary>
        /// Each floor's value equals its floor number (Floor1 = 1 to Floor3 = 3). 0, the default,
        /// means no floor.
        /// </summary>
        None = 0,
        /// <summary>一层</summary>
        Floor1 = 1,
        /// <summary>二层</summary>
        Floor2 = 2,
        /// <summary>三层</summary>
        Floor3 = 3,
    }

    /// <summary>兵种分类</summary>
    public enum UnitForce
    {
        /// <summary>普通(魔物，召唤物，英雄)</summary>
        Common = 1,
        /// <summary>黑雾-料理数据(公主)</summary>
        Dimming = 2,
        /// <summary>异界-魔神料理数据(公主)</summary>
        Otherworld = 3,

        /// <summary>普通类SS，用来对应勋章(魔物，召唤物，英雄)</summary>
        CommonSS = 4,
        /// <summary>秘境收集界面类SSS，专属界面(魔物，召唤物，英雄)</summary>
        CommonSSS = 5,
        /// <summary>spirit realm class,hunt</summary>
        SpiritRealm = 6
        
    }


    /// <summary>兵种介绍信息</summary>
    public enum UnitInfoType
    {
        /// <summary>
        /// None is implicitly 0, Unlock is 1 and View is 2. A member inserted above another shifts
        /// that member's value.
        /// </summary>
        None,
        /// <summary>怎么获得</summary>
        Unlock,
        /// <summary>表现力吐槽</summary>
        View,
    }

    /// <summary>兵种标签</summary>
    public enum UnitItemTag
    {
        /// <summary>兵种不显示标签</summary>
        None = 0,
        /// <summary>普通选择标签</summary>
        Common,
        /// <summary>高低品质标签</summary>
        Quality,
        /// <summary>共鸣显示标签</summary>
        Resonate,
        /// <summary>重生选择标签</summary>
        Rebirth,
        /// <summary> (神之阶==共鸣的等级)</summary>
        ResonateSL,
        /// <summary>
        /// Only None is numbered in this enum, so Dismiss is 6 by position. Inserting or moving any
        /// tag renumbers every tag after it. SpiritRealmLinkSL is currently 18.
        /// </summary>
        Dismiss,
        /// <summary>魔鬼代表衰减系数(猎人之路)</summary>
        Link,
        /// <summary>回炉再造选择神阶</summary>
        ThroneSL,
        /// <summary>回炉再造选择神力</summary>
        ThroneLV,
        /// <summary>回炉再造低品质选择</summary>
        LowRollback,
        /// <summary>回炉再造高品质选择</summary>
        HighRollback,
        /// <summary>置换标记 </summary>
        Displace,
        /// <summary>觉醒标记</summary>
        Awaken,
        /// <summary>试炼之塔的装备</summary>
        TrialTowerArmor,
        /// <summary>兵种替换时显示</summary>
        UnitReplacement,
        /// <summary>神圣标签显示</summary>
        ResonanceHoly,
        /// <summary>共鸣显示装备标签(等同共鸣)</summary>
        ResonanceEquip,
        /// <summary>spirit realm link sl</summary>
        SpiritRealmLinkSL
    }

    /// <summary>兵种职业</summary>
    public enum UnitJob
    {
        /// <summary>
        /// Only None is numbered. The other jobs take 1 to 7 by position (Guardian 4, Vanguard 5,
        /// All 6, Supply 7), so reordering them changes their values.
        /// </summary>
        None = 0,
        /// <summary>召唤师</summary>
        Summoner,
        /// <summary>法师</summary>
        Mage,
        /// <summary>弓手</summary>
        Archer,
        /// <summary>只有卫士可以使用</summary>
        Guardian,
        /// <summary>只有卫士可以使用</summary>
        Vanguard,
        /// <summary>全部职业可以使用(共享)</summary>
        All,
        /// <summary>只有部分英雄使用</summary>
        Supply,
    }

    /// <summary>兵种列表排序方式</summary>
    public enum UnitListSortType
    {
        /// <summary>等级排序</summary>
        Level,
        /// <summary>品质排序</summary>
        Quality,        
    }


    /// <summary>兵种品质</summary>
    public enum UnitQuality
    {
        /// <summary>绿</summary>
        Green = 0,
        /// <summary>蓝</summary>
        Blue,
        /// <summary>紫</summary>
        Purple,
        /// <summary>怪物品质上限//橙品质以上的需要配置到图集，材料需要从英雄身上拆</summary>
        Orange,
        /// <summary>通过查找动作获取的兵种品质</summary>
        OrangeSS,
        /// <summary>图鉴信息，查找模型所需的品质</summary>
        OrangeSSS
    }

    /// <summary>兵种种族</summary>
    public enum UnitRace
    {
        /// <summary>空的种族信息</summary>
        None = 0,
        ///   <summary> 人等等 </summary>
        Demigod = 1,
        ///   <summary> 人等等 </summary>
        Human = 2,
        ///   <summary> 人等等 </summary>
        Demon = 3,
        ///   <summary> 人等等 </summary>
        Elf = 4,
        ///   <summary> 人等等 </summary>
        Darkin = 5,
        /// <summary>
        /// MaxHero (7) is one above Machinery (6), so no value is free for another race below
        /// MaxHero.
        /// </summary>
        Machinery = 6,
        ///   <summary> 人类Max </summary>
        MaxHero = 7,
        /// <summary>异界英雄</summary>
        OtherWorld = 30,
        /// <summary>spirit realm heroes</summary>
        SpiritRealm = 31,
        /// <summary>神武英雄,料理中的普通</summary>
        Common = 40,
        /// <summary>黑雾英雄,黑雾形态</summary>
        Dimming = 41,
        ///   <summary> 召唤物 </summary>
        Summon = 50,
        ///   <summary> 召唤物种族-巨人 </summary>
        Giant = 51,
        ///   <summary> 召唤物种族-天使 </summary>
        Angel = 52,
        ///   <summary> 召唤物种族-旧匪 </summary>
        Duster = 53,
        ///   <summary> 兽人-战棍 </summary>
        Warcraft = 101,
        ///   <summary> 兽人-骑兵 </summary>
        Orc = 102,
        ///   <summary> 兽人-车队 </summary>
        Goblin = 103,
        /// <summary>
        /// The races from 101 to 109 are consecutive. MaxSummon (199) lies above all of them,
        /// leaving 110 to 198 free.
        /// </summary>
        Fairy = 104,

        Element = 105,
        Devil = 106,
        Dragon = 107,
        Machine = 108,
        /// <summary>
        /// At 109, Spider is the highest race below MaxSummon (199).
        /// </summary>
        Spider = 109,
        /// <summary> 召唤物Max </summary>
        MaxSummon = 199,
        /// <summary> 图腾 </summary>
        AbyssTotems = 200,
        /// <summary>
        /// 700 lies above both MaxHero (7) and MaxSummon (199), and below Random (997).
        /// </summary>
        Wall = 700,
        /// <summary>随机种族,等同None，主要用作卡池,关卡等种族选择使用</summary>
        Random = 997,
        /// <summary>装饰物?</summary>
        Prefab = 998,
        /// <summary>物件</summary>
        Item = 999,
    }

    /// <summary>阵型类型(目前逻辑选材料界面使用)</summary>
    public enum UnitSelectSubType
    {
        /// <summary>无阵型(没有选择英雄阵栏)</summary>
        None = 0,
        /// <summary>英雄(选中即为英雄阵型)</summary>
        Hero,
        /// <summary>图腾(选中为图腾，未选中英雄阵型)</summary>
        Part,
        /// <summary>业火圣灵(选中为业火圣灵，未选中英雄阵型)</summary>
        Guard,
        /// <summary>神圣冲锋(选中为冲锋阵型，未选中英雄)</summary>
        Charger,
        /// <summary>装备</summary>
        Armor,
    }

    /// <summary>兵种选择类型</summary>
    public enum UnitSelectType
    {
        /// <summary>无状态</summary>
        None = 0,
        /// <summary>共鸣</summary>
        Resonate,
        /// <summary>(迷雾时间)</summary>
        Throne,
        /// <summary>(迷雾的回想)低品质回滚</summary>
        RollbackLow,
        /// <summary>高品质回滚(迷雾的超越)</summary>
        RollbackHigh,
        /// <summary>试炼之塔的装备选择</summary>
        TrialTowerArmor,
        /// <summary>
        /// Implicitly 6. From TrialTowerArmor (5) down, values come only from position, with
        /// RegionSurvey at 9. Inserting a member here shifts every member after it.
        /// </summary>
        ResonateHoly,
        /// <summary>收藏-联动技能</summary>
        CollectionLink,
        /// <summary>spirit realm link skill</summary>
        SpiritRealmLink,
        /// <summary>探查模式</summary>
        RegionSurvey,
    }

    /// <summary>释放目标类型</summary>
    public static class UnitSite
    {
        ///   <summary> 空 </summary>
    public const int None = 0;

        ///   <summary> 地面 </summary>
        public const int Land = 1;

        ///   <summary> 空中 </summary>
        public const int Air = 2;

        ///   <summary> 全体 </summary>
        public const int All = 3;
        /// <summary>
        /// All equals Land | Air (1 | 2 = 3). Castle is 4, a bit of its own that All does not
        /// include. These are const ints, so their values are compiled into the code that reads
        /// them, and changing one needs that code rebuilt.
        /// </summary>
        public const int Castle = 4;
    }

    /// <summary>技能释放状态</summary>
    public enum UnitSkillState
    {
        /// <summary>残血技能类型 title_Nohit</summary>
        None,

        /// <summary> 一般技能 </summary>
        Normal,

        /// <summary> 持续技能 处理类似vision</summary>
        Loop,

        /// <summary> 长期技能，技能影响类似于无敌了，title_noselect</summary>
        Disable 
    }


    /// <summary>单位状态</summary>
    public enum UnitState
    {
        /// <summary>
        /// 0 is the default. The basic states run 1 to 5, and the extra skill states sit above
        /// Other (100), apart from Skill (4).
        /// </summary>
        None = 0,
        /// <summary>空闲，闲置</summary>
        Idle = 1,
        /// <summary>移动中，奔跑中</summary>
        Run = 2,
        /// <summary>攻击</summary>
        Attack = 3,
        /// <summary> 技能调用 </summary>
        Skill = 4,
        /// <summary> 死亡 </summary>
        Die = 5,
        /// <summary>其他(出生，胜利，失败，等特殊动作)</summary>
        Other = 100,


        /// <summary>技能2 </summary>
        Skill2 = Other + 1,
        /// <summary>技能3 </summary>
        Skill3 = Other + 2,

        /// <summary>
        /// Other + 4 gives 104, so no member takes 103 (Other + 3). Skill2 is 101 and Skill3 is
        /// 102.
        /// </summary>
        Skill4 = Other + 4,
    }

    /// <summary>单位类型(怪物，召唤，守护，永久机关)，操作顺序从小到大</summary>
    public enum UnitType
    {
        /// <summary>普通怪物</summary>
        Monster = 0,
        /// <summary>冲锋战士(patrol)</summary>
        Charger = 1,
        /// <summary>守护石</summary>
        Guard = 2,
        /// <summary>唯一英雄，勇者之塔vip</summary>
        Castle = 3,
        /// <summary>召唤和兵团类型，多出来的召唤不被整合</summary>
        Summon,
        /// <summary>兵团，多准备的召唤物类型</summary>
        Army,
        /// <summary>永久机关,可以不消耗挑战次数的单位</summary>
        Single = 6,
        /// <summary>远古兵团，弓，投石机(公会战用骷髅代替的那一份)-普通(圣器1加成)</summary>
        ArmyBase = 52,
        /// <summary>远古兵团，术士，投石机，弓(公会战用骷髅代替的那一份)-术士(圣器2加成)</summary>
        ArmyWarc = 53,
        /// <summary>远古兵团，机械炮，投石机，弓,机械恐龙(公会战用骷髅代替的那一份)-机械(免疫减速)</summary>
        ArmyMach = 54,
        /// <summary>远古兵团，哥布林(公会战用骷髅代替的那一份)-哥布林</summary>
        ArmyGoblin = 55,
        /// <summary>炮塔</summary>
        Turret = 21,
        /// <summary>装甲</summary>
        Armor = 22,
        /// <summary>增幅</summary>
        Amplifier = 23,
        /// <summary>增援</summary>
        Reinforcements = 24,
        /// <summary>英雄(选择英雄界面使用)</summary>
        Hero = 51,
        /// <summary>箭塔等机关类(挑战上限但是不消耗次数，中心点差异)</summary>
        Flag = 98,
        /// <summary>部位类(挑战上限但是不消耗次数，什么属性都没有)</summary>
        Part = 99,
    }

    /// <summary>解锁方式</summary>
    public enum UnlockType
    {
        /// <summary>
        /// Values are explicit with gaps (7 to 9, 11, 13, 27 to 96), so each kind keeps its number
        /// when new ones are added. 0, the default, is no unlock kind.
        /// </summary>
        None = 0,
        /// <summary>金币</summary>
        Gold = 1,
        /// <summary>钻石</summary>
        Diamond = 2,
        /// <summary>玩家等级</summary>
        Level = 3,
        /// <summary>世界地图章节</summary>
        MapLevel = 4,
        /// <summary>关卡id</summary>
        PassLevel = 5,
        /// <summary>副本区域</summary>
        MapChapter = 6,
        /// <summary>神器碎片解锁（神器id）</summary>
        ArtifactChip = 10,
        /// <summary>天梯分段</summary>
        LadderGrade = 12,
        /// <summary>哥布林宝箱id</summary>
        GoblinBox = 14,
        /// <summary>插槽解锁 槽数量</summary>
        SlotUnlock = 15,
        /// <summary>试炼之塔层数</summary>
        Tower = 16,
        /// <summary>空岛-冒险之路-点亮个数(等级)</summary>
        AdventureLv = 17,
        /// <summary>相对开服时间(0为服务器开服)</summary>
        ServerDay = 18,
        /// <summary>图集-评分限制(钻石也是在评分约等于2000以下时可以解锁的，都归类于图集评分)</summary>
        PictureScore = 19,
        /// <summary>图集-英雄品质(橙品质-需要配置材料与品质)</summary>
        HeroQuality = 20,
        /// <summary>图集-英雄等级(橙品质-需要配置材料与等级)</summary>
        MaxHeroLevel = 21,
        /// <summary>种族之塔层(等级)</summary>
        RaceTower = 22,
        /// <summary>公会boss通关次数</summary>
        LegionBossTimes = 23,
        /// <summary>英雄星级</summary>
        HeroStar = 24,
        /// <summary>point tour 冒险等级</summary>
        DiceMapLv = 25,
        /// <summary>图王冒险收集总星数</summary>
        MaxCollectionStar = 26,
        /// <summary>熔炼(风华共鸣)</summary>
        Smelt = 27,
        /// <summary>单位觉醒</summary>
        UnitAwaken = 28,
        /// <summary>探索定制场景图鉴</summary>
        HandBookReword = 97,
        /// <summary>探索定制场景</summary>
        Custom = 98,
        /// <summary>开发中，无状态,新功能目录解锁就可以用的(页面和钻石解锁搜寻关键字也是不可使用的Developing)</summary>
        Developing = 99,
    }

    /// <summary>WildRoar奖励类型</summary>
    public enum WildRoarBonusType
    {
        /// <summary> 天梯积分排名类型 </summary>
        RankDaily = 1,
        /// <summary> 天梯积分类型 </summary>
        ScoreDaily = 2,
        /// <summary> 联赛排名类型 </summary>
        RankWeekly = 3,
    }

    /// <summary>节点类型</summary> 
    public enum YummyDrawNodeType
    {
        /// <summary>普通节点(没有实际作用的移动节点)</summary> 
        TypeNormal,
        /// <summary>资源节点(每轮膳房核心资源增加)</summary> 
        TypeResource,
        /// <summary>食材节点(食物节点，形态2变3的一部分，1个以上才能获得食物)</summary> 
        TypeFood,
        /// <summary>形态节点(当前形态为主线，结算的时候可以为几份，影响食物数量)</summary> 
        TypeUpgrade,
        /// <summary>通心粉节点(主消耗，核心资源)</summary> 
        TypeCastle,
        /// <summary>_起点</summary> 
        TypeBegin,
    } 

    /// <summary>
    /// Starts at 1 with no 0 member, so default(ZodiacType), as in an unset field, is 0 and names
    /// no member. SubStar and SkillStar are 2 and 3 by position.
    /// </summary>
    public enum ZodiacType
    {
        /// <summary>MainStar</summary> 
        MainStar = 1, 
        /// <summary>SubStar</summary> 
        SubStar, 
        /// <summary>SkillStar</summary> 
        SkillStar, 
    }
}
