using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static class RoleItemExtension
    {
        /// <summary>
        /// An activity's item counts toward the first activity of the role that uses it, as a
        /// theme's item does (AddThemeItem); nothing is granted when no such activity is open.
        /// </summary>
        public static void AddActivityItem(this Role self, int classId, int amount, string logFrom, int magicType = 0)
        {
            List<int> ids = ActivitiesConfigCategory.Instance.GetIDByItem(classId);
            if (ids == null)
                return;
            foreach (int id in ids)
            {
                Activity activity = self.GetActivity(id);
                if (activity == null)
                    continue;
                activity.AddProgressValue(amount);
                self.AddReward(classId, amount, magicType);
                self.LogItem(classId, activity.ProgressValue, amount, logFrom);
                return;
            }
        }
    }
}
