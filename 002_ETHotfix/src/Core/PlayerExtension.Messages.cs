namespace ETHotfix
{
    public static partial class PlayerExtension
    {
        /// <summary>
        /// The values the role reached for the global (collection) attributes, by requirement.
        /// </summary>
        public static void SetGlobalAttrRecord(this Player self, GlobalAttrRequire require, int value)
        {
            self.Role.Record.SetInt(GlobalAttrKey(require), value);
        }

        public static void AddGlobalAttrRecord(this Player self, GlobalAttrRequire require, int value, System.Action callback = null)
        {
            string key = GlobalAttrKey(require);
            self.Role.Record.SetInt(key, self.Role.Record.GetInt(key) + value);
            callback?.Invoke();
        }

        private static string GlobalAttrKey(GlobalAttrRequire require) => "ga" + (int)require;

        /// <summary>
        /// The refusal of a battle request: the error key as a reply, or the battle server's own
        /// failed reply as it is.
        /// </summary>
        public static DData CommonError(this Player self, BattleType battleType, string errKey) => ResponseUtil.CommonError(errKey);

        public static DData CommonError(this Player self, BattleType battleType, DData reply) => reply;

        /// <summary>
        /// A text (a localisation key) shown to the player alone: a notice horn (HornType.Notice).
        /// </summary>
        public static void Notice(this Player self, string key)
        {
            self.SendMessage(IMSGID.MSG_G2G_HORN_ROLE, Api.Horn.Build(HornType.Notice, key));
        }

        /// <summary>
        /// A horn of the player to every player of this server.
        /// </summary>
        public static void Horn(this Player self, HornType type, params object[] args)
        {
            SingleComponent<PlayerComponent>.Instance?.Broadcast(IMSGID.MSG_G2G_HORN_ROLE, Api.Horn.Build(type, args));
        }

        /// <summary>
        /// The tower horn: every tenth floor of the tower passed is announced (HornType.TowerPass).
        /// </summary>
        public static void HornTowerLevel(this Player self, int level)
        {
            if (level > 0 && level % 10 == 0)
                Api.Horn.SendDist(HornType.TowerPass, self.Role.Name, level);
        }

        /// <summary>
        /// The mails (MailConfig) that the role's new map chapter or passed level brings.
        /// </summary>
        public static void CheckMails(this Player self, UnlockType kind)
        {
            int value = kind == UnlockType.MapChapter ? self.Profile.BattleChapter : self.TotalPassLevel;
            MailConfigCategory.Instance?.CheckMails((int)kind, value, RadixHelper.UID(self.Guid));
        }
    }
}
