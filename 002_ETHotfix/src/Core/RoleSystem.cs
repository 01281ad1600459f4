using System;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The role's life (Awake in RoleExtension runs Prepare, the containers' Awake, Update and
    /// Init) and the forms of the role's rules its callers use besides RoleExtension's own.
    /// RoleSystem is partial: others add theirs in their own file.
    /// </summary>
    public static partial class RoleSystem
    {
        /// <summary>
        /// Before the containers wake: nothing of the role needs preparing yet.
        /// </summary>
        public static void Prepare(this Role self)
        {
        }

        /// <summary>
        /// The role catches up with the days, weeks and months that passed.
        /// </summary>
        public static void Update(this Role self)
        {
            long now = DateMgr.Game.Now;
            self.UpdateDaily(now);
            self.UpdateWeekly(now);
            self.UpdateMonthly(now);
        }

        /// <summary>
        /// After the role woke: nothing more to set.
        /// </summary>
        public static void Init(this Role self)
        {
        }

        /// <summary>
        /// After a reload of the logic (App_Reload): the role's data stays as it is.
        /// </summary>
        public static void Repair(this Role self)
        {
        }

        /// <summary>
        /// The features of an unlock kind are checked again for the role.
        /// </summary>
        public static void DoUnlock(this Role self, int kind)
        {
            SingleComponent<UnlockHelper>.Instance.DoUnlock(self.Player, kind).Coroutine();
        }

        /// <summary>
        /// notRefresh: the client is not told (the records' notify left off).
        /// </summary>
        public static void SetDailyRecord(this Role self, int type, int subType, int value, bool notRefresh)
        {
            self.SetDailyRecord(type, subType, value, null, !notRefresh);
        }

        public static void SetWeeklyRecord(this Role self, int type, int subType, int value, bool notRefresh)
        {
            self.SetWeeklyRecord(type, subType, value, null, !notRefresh);
        }
    }
}
