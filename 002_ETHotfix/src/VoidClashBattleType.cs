namespace ETHotfix
{
    /// <summary> 战斗类型 </summary>
    public class VoidClashBattleType
    {
        /// <summary>
        /// None is 0. Type1–Type9 take codes 1–9 in order.
        /// </summary>
        public const int None = 0;
        /// <summary> 基础结算 </summary>
        public const int Type1 = 1;
        /// <summary> 基础类型 </summary>
        public const int Type2 = 2;
        /// <summary> 杀伤 </summary>
        public const int Type3 = 3;
        /// <summary> 优右 </summary>
        public const int Type4 = 4;
        /// <summary> 优左 </summary>
        public const int Type5 = 5;
        /// <summary> 控制 </summary>
        public const int Type6 = 6;
        /// <summary> 免结算 </summary>
        public const int Type7 = 7;
        /// <summary> 守备 </summary>
        public const int Type8 = 8;
        /// <summary> 最后一战 </summary>
        public const int Type9 = 9;
    }

    /// <summary> 战力购买的类型 </summary>
    public class VoidClashBuyLimit
    {
        /// <summary>
        /// None (0) means no buy limit source.
        /// </summary>
        public const int None = 0;
        /// <summary> 排行榜 </summary>
        public const int Rank = 1;
        /// <summary> 积分关卡 </summary>
        public const int Score = 2;
    }
}
