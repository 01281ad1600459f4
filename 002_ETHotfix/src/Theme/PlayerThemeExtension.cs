using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// Player members the theme files call.
    /// </summary>
    public static class PlayerThemeExtension
    {
        /// <summary>
        /// Joins the running 神陨 round (the open ThemeGodFall's start time is the round); the
        /// area server side of the play is not in the first commit.
        /// </summary>
        public static void JoinAreaGodFall(this Player self)
        {
            Theme theme = self.Role.GetThemeGodFall();
            if (theme == null)
                return;
            self.Role.GodFallInfo.JoinVersion = theme.StartTime;
        }

        /// <summary>
        /// Unlocks the feature id at once (its own rule was checked by the caller); notify also tells
        /// the client (RET_NewUnlock), as Role.SetUnlock does.
        /// </summary>
        public static async ETTask DoUnlock(this Player self, int id, bool notify)
        {
            if (notify)
                self.Role.SetUnlock(id);
            else
                self.Role.Profile.SetUnlock(id, true);
            await ETTask.CompletedTask;
        }

        /// <summary>
        /// A paid theme step, logged as a current (not expired, not vip) theme record.
        /// </summary>
        public static void LogTheme(this Player self, int themeId, int no)
        {
            LogUtil.LogTheme(self, themeId, no, false, false);
        }

        /// <summary>
        /// The iids of the role's special units of the class.
        /// </summary>
        public static List<long> GetSpecialUnitList(this Player self, int classId)
        {
            List<long> list = new List<long>();
            foreach (UnitEns unit in self.Role.SpecialUnit.Values)
            {
                if (unit.UnitId == classId)
                    list.Add(unit.IID);
            }
            return list;
        }
    }
}
