/*
 * Provides extension methods for theme modules. The generic methods start, stop or clear module
 * data by handler ID and start time. The RallyRush methods read and write the module's working
 * data for a theme. Each role's bets are kept under its Guid as an int array: slot 0 holds
 * ProgValue2 when the record is created, slot 1 holds the last write time, and round values are
 * stored through a FragmentArray32 view. Balance credits results to the role's theme only when the
 * start time matches. GetMatchSeed reads the per-round seeds. ThemeBossData is converted to and
 * from DData, and the import reports whether any field changed.
 */
using System;
using System.Collections.Generic;
using MongoDB.Driver.Core.Connections;
using Newtonsoft.Json.Linq;
using ETModel;

#pragma warning disable CS0612
namespace ETHotfix
{
    public static partial class ThemeModuleSystem
    {
        public static void Start(this ThemeModule self, IThemeHandler handler)
        {
            self.Start(handler.ID, handler.StartTime);
        }

        public static void Stop(this ThemeModule self, IThemeHandler handler)
        {
            self.Stop(handler.ID);
        }

        /// <summary>
        /// Only the data belonging to this handler's start time is cleared. If Get returns null,
        /// nothing happens.
        /// </summary>
        public static void Clear(this ThemeModule self, IThemeHandler handler)
        {
            self.Get(handler.ID, handler.StartTime)?.Clear();
        }

        /// <summary>
        /// Writes one round's value and leaves the other rounds as they were. When the theme has no
        /// working data, the call does nothing.
        /// </summary>
        public static void SetBetting(this RallyRushModule self, Role role, Theme theme, int round, int value)
        {
            var data = self.GetWorking(theme.ID);
            if (data != null)
            {
                var betting = data.GetIntArray(role.Guid);
                if (betting == null)
                {
                    // A new record starts from the theme's current ProgValue2. Existing records
                    // keep the value they were created with.
                    betting = new int[6];
                    betting[0] = theme.ProgValue2;
                }
                // Every write stamps the current game time.
                betting[1] = DateMgr.Game.Now;
                var array = new FragmentArray32(betting, 2, 4);
                array.Set(round, value);
                data.Set(role.Guid, betting);
            }
        }
        /// <summary>
        /// Replaces all rounds at once by copying the submitted list into the stored record.
        /// </summary>
        public static void SetBetting(this RallyRushModule self, Role role, Theme theme, int[] votes)
        {
            var data = self.GetWorking(theme.ID);
            if (data != null)
            {
                var betting = data.GetIntArray(role.Guid);
                if (betting == null)
                {
                    betting = new int[6];
                    betting[0] = theme.ProgValue2;
                }
                betting[1] = DateMgr.Game.Now;
                var source = new FragmentArray32(votes, 4);
                var target = new FragmentArray32(betting, 2, 4);
                source.CopyTo(ref target);
                data.Set(role.Guid, betting);
            }
        }

        public static void Balance(this RallyRushModule self, Role role, int themeId, long time, int score)
        {
            var data = self.GetWorking(themeId);
            // Results are applied only when working data exists and the role's theme has the given
            // start time. A result from an earlier run of the theme is therefore dropped.
            if (data != null && role.GetTheme(themeId) is RallyRush theme && theme.StartTime == time)
            {
                theme.ProgValue += 1;
                theme.ProgValue2 += score;
                theme.JoinTimes++;
            }
        }

        /// <summary>
        /// round is 1-based, so round 1 reads seeds[0]. Rounds above 30, missing working data, or
        /// rounds beyond the stored seeds all give 0.
        /// </summary>
        public static int GetMatchSeed(this RallyRushModule self, int themeId, int round)
        {
            if (round > 30) { return 0; }
            var data = self.GetWorking(themeId);
            if (data == null) { return 0; }
            var seeds = data.Seeds;
            if (seeds == null || seeds.Length < round)
            {
                return 0;
            }
            return seeds[round - 1];
        }

        public static int[] GetMatchSeed(this RallyRushModule self, int themeId)
        {
            var data = self.GetWorking(themeId);
            if (data == null) { return null; }
            return data.Seeds;
        }

        /// <summary>
        /// Only step, time, damage and target are read back by ImportData; id and version are
        /// written for the receiver.
        /// </summary>
        public static DData ExportData(this ThemeBossData self)
        {
            DData data = new DData(7);
            data.SetInt("id", self.ThemeId);
            data.SetLong("version", self.StartTime);
            data.SetInt("step", self.Stage);
            data.SetLong("time", self.ServerTime);
            data.SetLong("damage", self.Damage);
            data.SetLong("target", self.TargetDamage);
            return data;
        }

        /// <summary>
        /// dirty is the OR of the four TrySet results, so it is true if any of them reports true.
        /// Every TrySet runs even after the first one returns true.
        /// </summary>
        public static bool ImportData(this ThemeBossData self, DData data)
        {
            bool dirty = false;
            dirty |= self.TrySetInt(data, "step");
            dirty |= self.TrySetLong(data, "time");
            dirty |= self.TrySetLong(data, "damage");
            dirty |= self.TrySetLong(data, "target");
            return dirty;
        }
    }
}
