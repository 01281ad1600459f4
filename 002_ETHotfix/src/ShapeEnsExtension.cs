/*
 * Runs a theme balance assignment, raises the shape's star count by level, then records the new
 * star as a maximum.
 */
using ETModel;

namespace ETHotfix
{
    public static class ShapeEnsExtension
    {
        public static void AddStar(this ShapeEns self, int level = 1)
        {
            SingleComponent<ThemeComponent>.Instance.AssignBalance(self.Domain, self.ClassId);
            self.Star += level;
            self.Domain.SetMaxRecord(1051, self.Star);
        }
    }
}
