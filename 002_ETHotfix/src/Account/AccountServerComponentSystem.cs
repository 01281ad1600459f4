using System;

namespace ETHotfix
{
    public static class AccountServerComponentSystem
    {
        /// <summary>
        /// 2001: the login server asks whether userId and token are those of the account. The
        /// answer is the account's login data (User.ExportForLogin: userId, token, "_user"), or
        /// Data_Error for an unknown account or another userId or token.
        /// </summary>
        public static async ETTask<DData> VerifyLogin(this AccountServerComponent self, string account, string userId, string token)
        {
            User user = await SingleComponent<AccountUserComponent>.Instance.Get(account, false);
            if (user == null || string.IsNullOrEmpty(user.Token) || user.UserId != userId || user.Token != token)
                return ResponseUtil.CommonError(ErrType.Data_Error);
            return user.ExportForLogin();
        }

        /// <summary>
        /// 2002: the role uid of the account entered the game on dist: the account is online
        /// there from now.
        /// </summary>
        public static async ETTask ReportLogin(this AccountServerComponent self, string account, long uid, int dist)
        {
            await Change(account, true, (user, now) =>
            {
                user.LastLoginTime = now;
                user.LoginPlayer = uid;
                user.LoginDist = dist;
            });
        }

        /// <summary>
        /// 2003: the role uid of the account left the game: the time since its login counts to
        /// the day's online time (seconds) and the account is offline. A report for a role that is
        /// not the one online changes nothing.
        /// </summary>
        public static async ETTask ReportLogout(this AccountServerComponent self, string account, long uid)
        {
            await Change(account, false, (user, now) =>
            {
                if (!user.IsOnline || user.LoginPlayer != uid)
                    return;
                user.DailyOnline += (int)Math.Max(0, now - user.LastLoginTime);
                user.LoginPlayer = 0;
                user.LoginDist = 0;
            });
        }

        /// <summary>
        /// 2004: the account paid amount: it counts to the month's charge.
        /// </summary>
        public static async ETTask ReportCharge(this AccountServerComponent self, string account, int amount)
        {
            await Change(account, true, (user, now) => user.MonthlyCharge += amount);
        }

        /// <summary>
        /// 2005: a GM registers the account (made when new) with password, ID card and name. The
        /// account gets its user id (the account itself when it has none) and a new token; the
        /// answer is its login data, with which the login server's 2001 passes.
        /// </summary>
        public static async ETTask<DData> GMRegister(this AccountServerComponent self, string account, string password, string idCard, string name)
        {
            User registered = null;
            await Change(account, true, (user, now) =>
            {
                user.Password = password;
                user.IDCard = idCard;
                user.Name = name;
                if (string.IsNullOrEmpty(user.UserId))
                    user.SetString(Fields.userId, account);
                user.Token = Guid.NewGuid().ToString("N");
                user.TokenTime = now;
                registered = user;
            });
            return registered?.ExportForLogin() ?? ResponseUtil.CommonError(ErrType.Data_Error);
        }

        /// <summary>
        /// Changes the account's record (the day's and month's counters restarted first when a
        /// day or month has passed since its last change) and saves it.
        /// </summary>
        private static async ETTask Change(string account, bool create, Action<User, long> change)
        {
            AccountUserComponent users = SingleComponent<AccountUserComponent>.Instance;
            User user = await users.Get(account, create);
            if (user == null)
                return;
            long now = DateMgr.Game.Now;
            user.Update(now);
            user.LastUpdateTime = now;
            change(user, now);
            await users.Save(user);
        }
    }
}
