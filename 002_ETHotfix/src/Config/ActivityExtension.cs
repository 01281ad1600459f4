namespace ETHotfix
{
    public static class ActivityExtension
    {
        /// <summary>
        /// The loop type whose rows an activity table gives the role's activity. The activity keeps
        /// no loop count of its own, so it reads the rows of loop type 0, as a missing activity does.
        /// </summary>
        public static int GetLoopsType(this Activity self)
        {
            return 0;
        }
    }
}
