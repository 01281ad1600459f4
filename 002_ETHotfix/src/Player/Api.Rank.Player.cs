namespace ETHotfix
{
    public static partial class Api
    {
        public static partial class Rank
        {
            /// <summary>
            /// Sets the role's score on the board of the rank type that counts no period (date 0).
            /// </summary>
            public static void TryInsert(Role role, int type, long score)
            {
                TryInsert(type, RadixHelper.UID(role.Guid), score, 0);
            }
        }
    }
}
