namespace ETHotfix
{
    /// <summary>
    /// 特性作用目标（对应Model中枚举FeatureTarget）
    /// </summary>
    public enum FeatureTarget
    {

        /// <summary>
        /// 自己(施法者自身)
        /// </summary>
        Self = 0,
        /// <summary>
        /// 王座
        /// </summary>
        Castle = 1,
        /// <summary>
        /// 军团
        /// </summary>
        Army = 2,
        /// <summary>
        /// 模块
        /// </summary>
        Comp = 3,
        /// <summary>
        /// 小怪兽
        /// </summary>
        Guard = 4,
        /// <summary>
        /// 召唤物
        /// </summary>
        Summon = 5,
        /// <summary>
        /// 首领
        /// </summary>
        Leader = 6,
        /// <summary>
        /// 勇者
        /// </summary>
        Hero = 7,
        /// <summary>
        /// 炮塔
        /// </summary>
        Armor = 8,
        /// <summary>
        /// 自己(施法者自身)
        /// </summary>
        SelfReset = 10,
        /// <summary>
        /// 王座
        /// </summary>
        TeamReset = 11,
        /// <summary>
        /// 绑定到队伍
        /// </summary>
        BindTeam = 30,
        /// <summary>
        /// 绑定到目标
        /// </summary>
        BindTarget = 31,
        /// <summary>
        /// 绑定到敌方队伍
        /// </summary>
        BindEnemyTeam = 32,
        /// <summary>
        /// buff失效的怪
        /// </summary>
        EMonster = 50,
        /// <summary>
        /// buff失效的队伍（包含所有）
        /// </summary>
        ETeam = 51
    }
}
