namespace ETHotfix
{
    /// <summary>
    /// Kinds of a unit's dress, as the figure item table's ChildType gives them (FigureItemType).
    /// </summary>
    public static class UnitDressType
    {
        /// <summary>
        /// 皮肤
        /// </summary>
        public const int Skin = FigureItemType.Dress;
    }
}
