namespace ETHotfix
{
    /// <summary>
    /// A unit's rules over its class config: its kind, its quality change, the refreshes that its
    /// attributes need after a link, grow or dress change, and the task counts of its equipment.
    /// </summary>
    public static partial class UnitEnsExtension
    {
        extension(UnitEns self)
        {
            /// <summary>
            /// The kind of the entity: Unit for a plain unit of the role (no UnitEnsType stored),
            /// else the stored kind's number.
            /// </summary>
            public UnitType Type => self.EnsType > 0 ? (UnitType)self.EnsType : UnitType.Unit;
        }

        public static UnitConfig Config(this UnitEns self)
        {
            return UnitConfigCategory.Instance.Get(self.UnitId);
        }

        public static bool IsNormal(this UnitEns self)
        {
            return self.Type == UnitType.Unit;
        }

        public static bool IsHero(this UnitEns self)
        {
            return self.Config()?.IsHero == true;
        }

        public static bool IsCastle(this UnitEns self)
        {
            return self.Config()?.UnitType == UnitType.Castle;
        }

        /// <summary>
        /// Sets the quality; with isCheck a quality the unit already has or one above the class's
        /// top quality is refused (false).
        /// </summary>
        public static bool SetQuality(this UnitEns self, int quality, bool isCheck = true)
        {
            if (isCheck && (quality == self.Quality || quality.IsQualityGreater(UnitQualityConfigCategory.Instance.GetMaxQuality(self.UnitId))))
            {
                return false;
            }
            self.Quality = quality;
            self.Domain.SetActionDirty();
            return true;
        }

        /// <summary>
        /// The spirit realm link, the grow, the dress and the throne change the unit's attributes: its power
        /// is taken again when the request ends.
        /// </summary>
        public static void RefreshSpiritRealmLink(this UnitEns self)
        {
            self.Domain.SetActionDirty();
        }

        public static void RefreshGrow(this UnitEns self)
        {
            self.Domain.SetActionDirty();
        }

        public static void RefreshDress(this UnitEns self)
        {
            self.Domain.SetActionDirty();
        }

        public static void RefreshThrone(this UnitEns self)
        {
            self.Domain.SetActionDirty();
        }

        /// <summary>
        /// A level a linked or resonating unit takes from another unit, kept within the grow
        /// table (at least 1, at most its top level).
        /// </summary>
        public static int ClampInheritedLevel(this UnitEns self, int level)
        {
            return System.Math.Clamp(level, 1, UnitGrowFactorConfigCategory.Instance.GetMax().Level);
        }

        /// <summary>
        /// A level step taken from another unit (never below 0; GetConfig(level, step) falls back
        /// to the level's last row for a step the level lacks).
        /// </summary>
        public static int ClampInheritedLevelStep(this UnitEns self, int step)
        {
            return System.Math.Max(step, 0);
        }

        /// <summary>
        /// Only a plain unit of the role may be assigned (a unit added as another kind may not).
        /// </summary>
        public static bool CanAssign(this UnitEns self)
        {
            return self.IsNormal();
        }

        /// <summary>
        /// The part's forged attributes as the part bonus reads them: "ba" its base attributes,
        /// "ra" its refine entries.
        /// </summary>
        public static DData ExportPartExAdditionData(this UnitEns self)
        {
            return new DData("ba", self.PartExBaseAttrs?.Clone() ?? new DData(), "ra", self.PartExRefineAttrs ?? new DData[0]);
        }

        /// <summary>
        /// The equipment the unit wears.
        /// </summary>
        public static int GetEquipAmount(this UnitEns self)
        {
            int count = 0;
            foreach (HeroEquipEns equip in self.Domain.HeroEquips.Values)
            {
                if (equip.Equiper == self.IID)
                {
                    ++count;
                }
            }
            return count;
        }
    }
}
