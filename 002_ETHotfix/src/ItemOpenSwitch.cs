/*
 * Global switch for ignoring item open times, with an exception list for units. The setting is
 * read once, on first access, from LoadSetting, which returns the default of true; IgnoreOpenTime
 * also requires Supported. IgnoreOpenTimeForUnit returns true only when open times are ignored and
 * the unit id is not in s_ExcludeUnits.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static class ItemOpenSwitch
    {
        public static readonly bool Supported = true; 

        private const string IgnoreOpenTimePrefsKey = "TDShooter.Debug.ItemOpen.IgnoreOpenTime";

        private static readonly bool s_DefaultSetting = true;

        /// <summary>
        /// Guards the one-time load, so later reads return the cached s_Setting.
        /// </summary>
        private static bool s_SettingLoaded;

        private static bool s_Setting;

        private static readonly HashSet<int> s_ExcludeUnits = new HashSet<int>()
        {
            17034
        };


        public static bool IgnoreOpenTimeSetting
        {
            get
            {
                if (!s_SettingLoaded)
                {
                    s_SettingLoaded = true;
                    s_Setting = LoadSetting(s_DefaultSetting);
                }

                return s_Setting;
            }
        }

        public static bool IgnoreOpenTime => Supported && IgnoreOpenTimeSetting;

        private static bool LoadSetting(bool defaultSetting)
        {
            return defaultSetting;
        }

        private static void SaveSetting(bool setting)
        {
        }

        private static bool IsExcludeUnit(int unitId)
        {
            return s_ExcludeUnits.Contains(unitId);
        }

        public static bool IgnoreOpenTimeForUnit(int unitId)
        {
            if (!IgnoreOpenTime)
            {
                return false;
            }

            return !IsExcludeUnit(unitId);
        }
    }

}
