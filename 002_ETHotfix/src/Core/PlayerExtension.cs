/*
 * Every member forwards from a Player to self.Role, passing its arguments on unchanged and
 * returning what the role's method returns. The player adds no checks of its own. Defaults written
 * here (callback null, magicType 0, seed 0, addThemeProg true, time 0) are passed on explicitly.
 */
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The player's side of the role's rules: each call goes to the role's RoleExtension member of
    /// the same name (PlayerExtension is partial: others add theirs in their own file).
    /// </summary>
    public static partial class PlayerExtension
    {
        public static bool IsUnlock(this Player self, int id) => self.Role.IsUnlock(id);

        /// <summary>
        /// The overload is chosen by argument count: type alone, or type with subType.
        /// </summary>
        public static bool HasRecord(this Player self, int type) => self.Role.HasRecord(type);

        public static bool HasRecord(this Player self, int type, int subType) => self.Role.HasRecord(type, subType);

        public static int GetRecord(this Player self, int type) => self.Role.GetRecord(type);

        public static int GetRecord(this Player self, int type, int subType) => self.Role.GetRecord(type, subType);

        /// <summary>
        /// The flag forms return the bool the role's SetRecord returns; the int-value forms return
        /// nothing.
        /// </summary>
        public static bool SetRecord(this Player self, int type, bool flag, Action callback = null) => self.Role.SetRecord(type, flag, callback);

        public static bool SetRecord(this Player self, int type, int subType, bool flag, Action callback = null) => self.Role.SetRecord(type, subType, flag, callback);

        /// <summary>
        /// Overloads split on argument types: player.SetRecord(3, 2) sets value 2 on type 3, while
        /// player.SetRecord(3, 1, 2) sets value 2 on type 3, subType 1, and player.SetRecord(3,
        /// true) takes the flag form.
        /// </summary>
        public static void SetRecord(this Player self, int type, int value, Action callback = null) => self.Role.SetRecord(type, value, callback);

        public static void SetRecord(this Player self, int type, int subType, int value, Action callback = null) => self.Role.SetRecord(type, subType, value, callback);

        /// <summary>
        /// Adding follows the same split: AddRecord(3, 5) adds 5 to type 3, and AddRecord(3, 1, 5)
        /// adds 5 to type 3, subType 1.
        /// </summary>
        public static void AddRecord(this Player self, int type, int value, Action callback = null) => self.Role.AddRecord(type, value, callback);

        public static void AddRecord(this Player self, int type, int subType, int value, Action callback = null) => self.Role.AddRecord(type, subType, value, callback);

        /// <summary>
        /// The daily forms have the same four shapes as SetRecord, each forwarded to the role's
        /// SetDailyRecord.
        /// </summary>
        public static bool SetDailyRecord(this Player self, int type, bool flag, Action callback = null) => self.Role.SetDailyRecord(type, flag, callback);

        public static bool SetDailyRecord(this Player self, int type, int subType, bool flag, Action callback = null) => self.Role.SetDailyRecord(type, subType, flag, callback);

        public static void SetDailyRecord(this Player self, int type, int value, Action callback = null) => self.Role.SetDailyRecord(type, value, callback);

        public static void SetDailyRecord(this Player self, int type, int subType, int value, Action callback = null) => self.Role.SetDailyRecord(type, subType, value, callback);

        /// <summary>
        /// Only the single-bonus forms take a seed. The list form and the ItemType-with-amount form
        /// have no seed parameter, so none is passed on.
        /// </summary>
        public static void GiveBonus(this Player self, BonusInfo bonus, string logFrom, int magicType = 0, long seed = 0) => self.Role.GiveBonus(bonus, logFrom, magicType, seed);

        public static void GiveBonus(this Player self, IList<BonusInfo> bonus, string logFrom, int magicType = 0) => self.Role.GiveBonus(bonus, logFrom, magicType);

        /// <summary>
        /// An int first argument picks this class-id form; an ItemType first argument picks one of
        /// the two forms below.
        /// </summary>
        public static void GiveBonus(this Player self, int classId, int amount, string logFrom, int magicType = 0, long seed = 0) => self.Role.GiveBonus(classId, amount, logFrom, magicType, seed);

        public static void GiveBonus(this Player self, ItemType type, int amount, string logFrom, int magicType = 0) => self.Role.GiveBonus(type, amount, logFrom, magicType);

        public static void GiveBonus(this Player self, ItemType type, int classId, int amount, string logFrom, int magicType = 0, long seed = 0) => self.Role.GiveBonus(type, classId, amount, logFrom, magicType, seed);

        public static void CostItem(this Player self, int classId, int amount, string logFrom, bool addThemeProg = true) => self.Role.CostItem(classId, amount, logFrom, addThemeProg);

        public static ItemEns GetItem(this Player self, long iid) => self.Role.GetItem(iid);

        public static int GetItemNum(this Player self, int classId) => self.Role.GetItemNum(classId);

        /// <summary>
        /// UseDiamond takes an int while CheckDiamond takes a long. A value above int.MaxValue can
        /// be checked but not spent through this form.
        /// </summary>
        public static void UseDiamond(this Player self, int value, string logFrom) => self.Role.UseDiamond(value, logFrom);

        public static bool IsSlotUnlock(this Player self, int id) => self.Role.IsSlotUnlock(id);

        public static bool IsExercise(this Player self, int id) => self.Role.IsExercise(id);

        /// <summary>
        /// time defaults to 0 and goes on as 0; the player does not put in the current time.
        /// </summary>
        public static bool IsInMonthCard(this Player self, long time = 0) => self.Role.IsInMonthCard(time);

        public static bool CheckDiamond(this Player self, long value) => self.Role.CheckDiamond(value);

        public static bool CheckGold(this Player self, long value) => self.Role.CheckGold(value);

        /// <summary>
        /// Units and items are looked up by instance id (long), while GetItemNum counts by class id
        /// (int).
        /// </summary>
        public static UnitEns GetUnit(this Player self, long iid) => self.Role.GetUnit(iid);
    }
}
