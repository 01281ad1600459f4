/*
 * Blocks joining from server day 4 onward for roles whose MaxPower is below 600000; before day 4
 * anyone can join.
 */
using ETModel;
using MongoDB.Bson;

namespace ETHotfix
{
    public static partial class ThemeExtension
    {
        /// <summary>
        /// 能否参与
        /// </summary>
        public static bool CanJoin(this ThemeLuckyCode self)
        {
            if (self.Domain.Daily.ServerDay >= 4 && self.Domain.MaxPower < 600000)
            {
                return false;
            }
            return true;
        }
    }
}
