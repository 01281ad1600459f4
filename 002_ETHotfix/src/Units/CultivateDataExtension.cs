namespace ETHotfix
{
    /// <summary>
    /// The cultivation's refreshes: each source of the shared attributes (dress, appellation,
    /// vip, bless, drone) changed, so the role's power is taken again when the request ends.
    /// </summary>
    public static partial class CultivateDataExtension
    {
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
