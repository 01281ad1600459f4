namespace ETHotfix
{
    /// <summary>
    /// 魔渊鏖战的阶段：1 到 3 是三段战斗（每段 3 个首领），之后活动进入结束阶段（排名、商店）。
    /// </summary>
    public static class VoidClashBattleState
    {
        public const int BattleStages = 3;

        public static bool IsOver(int stage)
        {
            return stage > BattleStages;
        }
    }
}
