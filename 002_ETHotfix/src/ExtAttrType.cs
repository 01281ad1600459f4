namespace ETHotfix
{
    public enum ExtAttrType
    {
        /// <summary>
        /// Values group by hundreds: 1000xx race, 1001xx job, 1002xx sex and monster rank, 1003xx
        /// unit type, 1004xx attack range, 1005xx land or air, 1006xx physics or magic.
        /// </summary>
        None = 0,

        Race_Demigod = 100001,   //种族 - 半神族 Demigod
        Race_Human = 100002,   //种族 - 人类 Human
        Race_Demon = 100003,   //种族 - 魔族 Demon
        Race_Elf = 100004,   //种族 - 精灵族  Elf
        Race_Darkin = 100005,   //种族 - 暗裔 Darkin
        Race_Machinery = 100006,   //种族 - 机械族 Machinery
        Race_OtherWorld = 100007,   //种族 - 异界 
        /// <summary>
        /// 100008 is unused; races continue at 100009.
        /// </summary>
        Race_Giant = 100009,   //种族 - 巨人 
        Race_Angel = 100010,   //种族 - 天使 
        Race_Duster = 100011,   //种族 - 地灵
        Race_Warcraft = 100012,   //种族 - 兽族
        Race_Orc = 100013,   //种族 - 兽人
        Race_Goblin = 100014,   //种族 - 哥布林
        Race_Fairy = 100015,   //种族 - 妖精
        Race_Element = 100016,   //种族 - 元素族
        Race_Devil = 100017,   //种族 - 恶魔族
        Race_Dragon = 100018,   //种族 - 龙族  
        /// <summary>
        /// Race_Machine and Race_Machinery carry the same label but are separate keys.
        /// </summary>
        Race_Machine = 100019,   //种族 - 机械族
        Race_Spider = 100020,   //种族 - 蜘蛛族
        Race_AbyssTotems = 100021,   //种族 - 图腾
        Race_Wall = 100022,   //种族 - 墙
        Race_Random = 100023,   //种族 - 全种族
        Race_Prefab = 100024,   //种族 - 机械制品
        Race_Item = 100025,   //种族 - 物品
        Race_SpiritRealm = 100026,   //种族 - 精灵种族
        // 这个大类别，目前是猪脚变种是哪个类别使用的
        Job_Summoner = 100101,   //职业 - 召唤
        Job_Mage = 100102,   //职业 - 法师
        Job_Archer = 100103,   //职业 - 弓手
        Job_Guardian = 100104,   //职业 - 守卫
        Job_Vanguard = 100105,   //职业 - 先锋
        Job_Supply = 100106,   //职业 - 辅助
        Sex_Male = 100201,   //职业 - 男性
        Sex_Female = 100202,   //职业 - 女性
        MonsterType_Orchin = 100211,  //怪物 - 弱鸡
        MonsterType_Elite = 100212,  //怪物 - 精英
        MonsterType_Boss = 100213,  //怪物 - BOSS
        Type_Monster = 100301,  //类型 - 怪物 - 弃用
        Type_Charger = 100302,  //类型 - 攻击物 - 弃用
        Type_Guard = 100303,  //类型 - 挂件 - 弃用
        Type_Castle = 100305,  //类型 - 城堡
        Type_Army = 100306,  //类型 - 军团
        Type_Single = 100307,  //类型 - 个体
        Type_Turret = 100308,  //类型 - 炮台
        Type_Armor = 100309,  //类型 - 装甲
        Type_Amplifier = 100310, //类型 - 电容
        Type_Hero = 100311, //类型 - 英雄
        Type_Flag = 100312, //类型 - 旗子
        Type_Part = 100313, //类型 - 模块
        Type_ArmyBase = 100314, //类型 - 种族军团（其他军团）
        Type_ArmyWarc = 100315, //类型 - 兽族军团
        Type_ArmyMach = 100316, //类型 - 机械军团
        Type_ArmyGoblin = 100317, //类型 - 小怪兽军团
        AtkKind_Close = 100401, //类型 - 近程
        AtkKind_Remote = 100402, //类型 - 远程
        // 用在战斗冲突的怪物加速度使用
        US_Land = 100501, //类型 - 陆地
        US_Air = 100502, //类型 - 浮空
        // 这两个大类别，目前是猪脚变种是哪个类别使用的
        // 并非用作属性主键
        UAT_Physics = 100601, //类型 - 物理
        UAT_Magic = 100602, //类型 - 魔法

        /// <summary>
        /// SP_Summon (109001) is below MaxSingle, so it falls in the single-unit range.
        /// </summary>
        SP_Summon = 109001, //特殊 - 召唤物
        
        /// <summary>
        /// Keys up to this mark are single-unit types; the castle floor and column entries start
        /// above it at 110000.
        /// </summary>
        MaxSingle = 109999, //【此处标志，用于单体类型的属性设置的分界】

        /// <summary>
        /// Floor and column entries step by 10000, e.g. UF_Floor1 110000 and UF_Floor2 120000;
        /// 140000 and 150000 are unused.
        /// </summary>
        UF_Floor1 = 110000, //城堡地板 - 1:属性-加成*10%
        UF_Floor2 = 120000,
        UF_Floor3 = 130000,
        UC_Column1 = 160000, // 城堡瓶子 - 1:属性-1
        UC_Column2 = 170000,
        UC_Column3 = 180000,
        UC_Other = 190000, //城堡瓶子 - 200000:属性-50000

        //1:属性-100000     ‘+’计算单位为 % == 1
        //1:属性-1          ‘+’计算单位为 数字 == 1
        //现在属性偶发性的不同配置到不同的表中，这里会导致 两种匹配方式冲突  
        //所以，这些属性只能在一个表中配置，且配置成第一种格式

         //---以下形状属性 仅用于形状属性的判断（不到用作属性的key）

        ShapeWarfare    = 201000,//形状 == 鏖战（弃）
        /// <summary>
        /// Shapes step by 1000 from 201000; entries marked 弃 keep their numbers so later shapes do
        /// not move.
        /// </summary>
        ShapeShip       = 202000,//形状 == 船（弃）
        ShapeLion       = 203000,//形状 == 狮子
        ShapeTank       = 204000,//形状 == 坦克（弃）
        ShapeDream      = 205000,//形状 == 幻梦（弃）
        ShapeElephant   = 206000,//形状 == 大象（弃）
        ShapeTooth      = 207000,//形状 == 牙齿
        ShapeDemon      = 208000,//形状 == 恶魔
        ShapeMachinery  = 209000,//形状 == 机械
        ShapeElf        = 210000,//形状 == 精灵
        ShapeHuman      = 211000,//形状 == 人类
        ShapeDarkin     = 212000,//形状 == 暗裔
        ShapeViolence   = 213000,//形状 == 暴乱
        ShapeSanctuary  = 214000,//形状 == 庇护所
        ShapeDragon     = 215000,//形状 == 龙族
        ShapeFrozen     = 216000,//形状 == 冰封
        /// <summary>
        /// ShapeMax is one step past ShapeFrozen (216000 + 1000) and names no shape.
        /// </summary>
        ShapeMax        = 217000,//形状 == 最大值（非具体形状）
    }
}
