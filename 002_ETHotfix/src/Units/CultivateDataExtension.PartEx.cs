namespace ETHotfix
{
    public static partial class CultivateDataExtension
    {
        /// <summary>
        /// The part bonus is built again from the role's part nodes (the best part of each Flag
        /// class, keyed by its UnitId), and the role's power is taken again.
        /// </summary>
        public static void RefreshPartAddtionAttr(this CultivateData self)
        {
            ExtTeamAttrHelper.RefreshPartAddtionAttr(self.Groups, self.Domain.ExportPartExAdditionData());
            self.Domain.SetActionDirty();
        }

        public static DData ExportPartExAdditionData(this Role self)
        {
            DData parts = new DData();
            foreach (UnitEns unit in self.UnitContainer.GetOptimalParts(UnitType.Flag))
            {
                if (PartExConfigCategory.Instance.IsPartExNode(unit.UnitId))
                {
                    parts.Set(unit.UnitId.ToString(), unit.ExportPartExAdditionData());
                }
            }
            return parts;
        }

        public static bool CheckPartExAdditionCache(this AttrGroups self, DData currentParts, out DData difference)
        {
            return ExtTeamAttrHelper.CheckPartExAdditionCache(self, currentParts, out difference);
        }
    }
}
