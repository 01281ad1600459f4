namespace ETHotfix
{
    public static class RoleActivityExtension
    {
        /// <summary>
        /// Drops the role's record of an activity (by its key, the activity id); the removal is
        /// saved with the role's next flush.
        /// </summary>
        public static void RemoveActivity(this Role self, string key)
        {
            self.Activities.Remove(key);
        }
    }
}
