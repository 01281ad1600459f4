/*
 * Lookup and aggregate helpers for drones held in a DroneContainer, keyed by class ID. Drones can
 * be created on demand within the configured level range, and levels are summed or averaged over
 * every key in the drone config.
 */
using ETModel;
using System;
using System.Runtime.CompilerServices;

namespace ETHotfix
{
    public static class DroneEnsExtension
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DroneEns GetDrone(this DroneContainer self, int classId, bool create = false)
        {
            var ens = self.Query<DroneEns>(classId);
            // Creation needs create set and classId in 1..MaxId of the level config; otherwise a
            // missing drone stays null.
            if (ens == null && create && classId > 0 && classId <= DroneLevelConfigCategory.Instance.MaxId)
            {
                ens = self.New(classId.ToString(), new DData()) as DroneEns;
            }
            return ens;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool HasDrone(this DroneContainer self, int classId)
        {
            return self.Contains(classId);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DroneLevelConfig GetLevelConfig(this DroneEns self)
        {
            return DroneLevelConfigCategory.Instance.GetConfig(self.ClassId, self.Level);
        }

        public static int GetTotalLevel(this DroneContainer self)
        {
            var lv = 0;
            var keys = DroneConfigCategory.Instance.GetKeys();
            foreach(var k in keys)
            {
                // Drones not yet owned add 0.
                lv += self.GetDrone(k)?.Level ?? 0;
            }
            return lv;
        }

        public static int GetAverageLevel(this DroneContainer self)
        {
            var keys = DroneConfigCategory.Instance.GetKeys();
            if (keys.Length == 0)
                return 0;
            // Integer division over all configured drones, owned or not: a total of 7 over 3 keys
            // gives 2.
            return self.GetTotalLevel() / keys.Length;
        }
    }
}
