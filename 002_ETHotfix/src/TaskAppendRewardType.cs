using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Condition codes for TaskAppendBonus. Only ServerDay is checked without a player record.
    /// </summary>
    public class TaskAppendRewardType
    {
        public const int PassLevel = 1; //通关关卡 arg=关卡ID
        public const int ServerDay = 2; //开服第几天 arg=天数
        public const int CastleLevel = 3; //城堡第几层解锁   arg=层数
    }
}
