namespace ETModel
{
    /// <summary>
    /// 编队预案冲突类型. None marks no conflict (the result refuses it); the checks that raise
    /// conflicts give their own values.
    /// </summary>
    public enum TeamPresetConflictCode
    {
        None = 0,
    }
}
