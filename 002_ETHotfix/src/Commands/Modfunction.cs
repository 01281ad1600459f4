namespace ETHotfix
{
    /// <summary>
    /// Unlock ids (UnlockConfig rows, Role.IsUnlock) of the functions the client commands open
    /// with.
    /// </summary>
    public static class Modfunction
    {
        public const int OpenSwitch = 170;      // 新组件铸造
        public const int OpenQuestion = 171;    // 问卷
    }
}
