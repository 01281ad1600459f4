namespace ETHotfix
{
    public static class AccountUserComponentSystem
    {
        /// <summary>
        /// Redis.USER key of an account's record: the prefix and the game account.
        /// </summary>
        public const string USER_PREFIX = "user:";

        /// <summary>
        /// The account's record, loaded from Redis.USER when it is not held yet; with create, a new
        /// record for an account never saved, else null.
        /// </summary>
        public static async ETTask<User> Get(this AccountUserComponent self, string account, bool create)
        {
            if (string.IsNullOrEmpty(account))
                return null;
            if (self.Users.TryGetValue(account, out User user))
                return user;
            DData data = await Redis.USER.LoadDDataAsync(USER_PREFIX + account);
            // Another request may have loaded it meanwhile: that copy stays the only one.
            if (self.Users.TryGetValue(account, out user))
                return user;
            if (data == null && !create)
                return null;
            user = User.Restore(account, data, data == null);
            self.Users.Add(account, user);
            return user;
        }

        /// <summary>
        /// Writes the record's changed keys to Redis.USER.
        /// </summary>
        public static async ETTask Save(this AccountUserComponent self, User user)
        {
            DData dirty = user.ExportToSync();
            if (dirty != null && dirty.Count > 0)
                await Redis.USER.SafeUpdateDDataAsync(USER_PREFIX + user.Index, dirty);
        }

        /// <summary>
        /// Saves what is left unsaved and lets the accounts go.
        /// </summary>
        public static async ETTask Unload(this AccountUserComponent self)
        {
            foreach (User user in self.Users.Values)
                await self.Save(user);
            Log.Event($"account users unloaded: {self.Users.Count}");
            self.Users.Clear();
        }
    }
}
