namespace ETModel
{
    /// <summary>
    /// 编队预案冲突等级, a higher value sorts first.
    /// </summary>
    public enum TeamPresetConflictSeverity
    {
        Tip = 0,
        Warning = 1,
        Block = 2,
    }
}
