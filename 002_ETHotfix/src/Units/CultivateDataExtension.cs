namespace ETHotfix
{
    /// <summary>
    /// The cultivation's refreshes: each source of the shared attributes (parts, dress,
    /// appellation, vip, bless, drone) changed, so the role's power is taken again when the
    /// request ends.
    /// </summary>
    public static class CultivateDataExtension
    {
        public static void RefreshPartAddtionAttr(this CultivateData self)
        {
            self.Domain.SetActionDirty();
        }

        public static void RefreshDressAddtionAttr(this CultivateData self)
        {
            self.Domain.SetActionDirty();
        }

        public static void RefreshAppellationAddtionAttr(this CultivateData self)
        {
            self.Domain.SetActionDirty();
        }

        public static void RefreshVIPAttr(this CultivateData self)
        {
            self.Domain.SetActionDirty();
        }

        public static void RefreshBlessAttr(this CultivateData self)
        {
            self.Domain.SetActionDirty();
        }

        public static void RefreshDrone(this CultivateData self)
        {
            self.Domain.SetActionDirty();
        }
    }
}
