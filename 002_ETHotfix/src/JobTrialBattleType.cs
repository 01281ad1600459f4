namespace ETHotfix
{
    /// <summary>
    /// None is 0. Type1–Type4 are 1–4.
    /// </summary>
    public class JobTrialBattleType
    {
        public const int None = 0;
        /// <summary> 基础计算 </summary>
        public const int Type1 = 1;
        /// <summary> 寒波 </summary>
        public const int Type2 = 2;
        /// <summary> 高原 </summary>
        public const int Type3 = 3;
        /// <summary> 灼热 </summary>
        public const int Type4 = 4;
        /// <summary> 两队战斗的进攻编队（TeamType） </summary>
        public const int AttackA = (int)TeamType.JobTrialAtk1;
        public const int AttackB = (int)TeamType.JobTrialAtk2;
    }
}
