namespace ETHotfix
{
    /// <summary>
    /// Constants of the role's rules.
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// The magic type of a raffle grant: no reward echo (RoleExtension.AddReward skips magic
        /// type 1) and no notice.
        /// </summary>
        public const int MagicType_Raffle = 1;

        /// <summary>
        /// The box item a time box grants per minute (amount × 60). No item of the tables is known
        /// to be it: 0 matches no box entry.
        /// </summary>
        public const int overgrowthCoinID = 0;

        /// <summary>
        /// The class ids of the currencies (the values of ItemConfig's fixed ids Gold, Diamond, Exp
        /// and UnitExp).
        /// </summary>
        public static class ItemClassId
        {
            public const int Gold = 1001;
            public const int Diamond = 1002;
            public const int Exp = 1003;
            public const int UnitExp = 1012;
        }

        /// <summary>
        /// Figure items: a limited head frame is stored under its id less LIMITED_HEAD (the head
        /// frame flags count by the frame's own id, so the offset is 0).
        /// </summary>
        public static class FItemClassId
        {
            public const int LIMITED_HEAD = 0;
        }

        /// <summary>
        /// The unlock ids (UnlockConfig): END is past the last one (SetAllUnlock sets them all).
        /// </summary>
        public static class Feature
        {
            public const int END = 256;
        }

        /// <summary>
        /// The dirty actions of the role (Role.SetActionDirty) besides the numbered ones
        /// DoFlushDirtyAction reads.
        /// </summary>
        public static class PropModified
        {
            public const int PvpPower = 12;
        }
    }
}
