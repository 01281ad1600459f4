namespace ETHotfix
{
    public static class TrialInfoExtension
    {
        public static void Awake(this TrialInfo self)
        {
        }

        /// <summary>
        /// The node the role stands in is finished.
        /// </summary>
        public static bool InStandIsOver(this TrialInfo self, TrialNodeContainer nodes)
        {
            return nodes.IsOver(self.InStand);
        }
    }
}
