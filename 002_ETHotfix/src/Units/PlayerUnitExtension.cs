using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The player's unit rules: the records of a unit class gained or raised, rebirth and awaken
    /// rollback of a unit that leaves, the resonance's unlock, and the role's exp.
    /// </summary>
    public static class PlayerUnitExtension
    {
        /// <summary>
        /// A class gained for the first time is activated and counts for its job and race.
        /// </summary>
        public static void GainNewUnit(this Player self, UnitConfig config)
        {
            Role role = self.Role;
            if (config == null || role.HasRecord(RecordType.UnitActivation, config.Id))
            {
                return;
            }
            role.SetRecord(RecordType.UnitActivation, config.Id, true);
            role.AddRecord(RecordType.UnitJobCount, (int)config.UnitJob, 1);
            role.AddRecord(RecordType.UnitRaceCount, (int)config.UnitRace, 1);
        }

        /// <summary>
        /// A unit of the quality was had (unless noRecord), and the class's best quality rises
        /// to it.
        /// </summary>
        public static void AfterRefreshUnitQuality(this Player self, UnitConfig config, int quality, bool noRecord)
        {
            Role role = self.Role;
            if (!noRecord)
            {
                role.AddRecord(RecordType.UnitQualityHad, quality, 1);
            }
            if (QualityExtension.GetQualityDelta(quality, role.GetRecord(RdType.PartQualityCountTrans, config.Id)) > 0)
            {
                role.SetRecord(RdType.PartQualityCountTrans, config.Id, quality);
            }
        }

        /// <summary>
        /// The units new to the client ("newunits" of Other); first marks the first of them.
        /// </summary>
        public static void AddNewUnitIId(this Player self, long iid, bool first)
        {
            self.Other.QueryLongList("newunits", true).Add(iid);
            if (first)
            {
                self.Other.SetLong("newunit", iid);
            }
        }

        /// <summary>
        /// The classes of the job the role activated.
        /// </summary>
        public static int GetUnitJobScore(this Player self, UnitJob job)
        {
            return self.Role.GetRecord(RecordType.UnitJobCount, (int)job);
        }

        public static void InternalAddExp(this Player self, long value)
        {
            self.Profile.Exp += value;
        }

        /// <summary>
        /// The unit goes back to its first level.
        /// </summary>
        public static void RebirthUnit(this Player self, long iid, bool isCheck, bool isRemove, bool giveBonus)
        {
            UnitEns unit = self.Role.GetUnit(iid);
            if (unit != null)
            {
                unit.Level = 1;
            }
        }

        public static void RollbackAwaken(this Player self, long iid)
        {
            UnitEns unit = self.Role.GetUnit(iid);
            if (unit != null)
            {
                unit.Awaken = 0;
            }
        }

        public static bool IsUnlockResonance(this Player self)
        {
            return self.Role.IsUnlock(UnlockType.Smelt);
        }

        /// <summary>
        /// The unit leaves the resonance and its level follows.
        /// </summary>
        public static void ResonateUnitDown(this Player self, long iid)
        {
            if (self.Role.ResonanceInfo.UnitDown(iid))
            {
                self.Role.ResonanceInfo.RefreshHeroResonance(false);
            }
        }
    }
}
