namespace ETHotfix
{
    public static class FriendExtension
    {
        /// <summary>
        /// A role's figure as a friend entry shows it: name, icon, head frame and level (the figure
        /// form of Api.Figure).
        /// </summary>
        public static DData BuildFriendFigure(DData figure)
        {
            return new DData("n", figure.QueryString("n"), "ic", figure.QueryInt("ic"), "hf", figure.QueryInt("hf"), "lv", figure.QueryInt("lv"));
        }
    }
}
