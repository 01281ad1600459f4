using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The role's feature unlocks (UnlockConfig rows): a row unlocks once its conditions (kind
    /// UnlockType with UnlockValue, UnlockType2 with UnlockValue2 — both, or either with IsOr — and
    /// PreUnlockType with PreUnlockValue) hold; DoUnlock checks the rows of one kind again when
    /// what that kind counts changed.
    /// </summary>
    public partial class UnlockHelper
    {
        public UnlockConfig GetConfig(int id, bool logMissing = true)
        {
            UnlockConfig config = UnlockConfigCategory.Instance?.Get(id);
            if (config == null && logMissing)
                Log.Warning($"no unlock config {id}");
            return config;
        }

        public bool HideInReview(Player player, int id)
        {
            return HideInReview(id, player.IsInReviewHide);
        }

        /// <summary>
        /// Under review a feature still in development (UnlockType.Developing) is hidden.
        /// </summary>
        public bool HideInReview(int id, bool isReview)
        {
            if (!isReview)
                return false;
            UnlockConfig config = GetConfig(id, false);
            return config != null && config.UnlockType == (int)UnlockType.Developing;
        }

        public async ETTask DoUnlock(Player player, int kind)
        {
            Role role = player?.Role;
            if (role == null || UnlockConfigCategory.Instance == null)
                return;
            foreach (IConfig item in UnlockConfigCategory.Instance.GetAll())
            {
                UnlockConfig config = (UnlockConfig)item;
                if (config.Disable || role.Profile.IsUnlock(config.Id))
                    continue;
                if (config.UnlockType != kind && config.UnlockType2 != kind && config.PreUnlockType != kind)
                    continue;
                if (IsReached(role, config))
                    role.SetUnlock(config.Id);
            }
            await ETTask.CompletedTask;
        }

        private static bool IsReached(Role role, UnlockConfig config)
        {
            if (config.PreUnlockType != 0 && !IsReached(role, config.PreUnlockType, config.PreUnlockValue))
                return false;
            bool first = IsReached(role, config.UnlockType, config.UnlockValue);
            if (config.UnlockType2 == 0)
                return first;
            bool second = IsReached(role, config.UnlockType2, config.UnlockValue2);
            return config.IsOr ? first || second : first && second;
        }

        /// <summary>
        /// Whether the role reached value in what the kind counts. The kinds paid for or opened by
        /// their own commands (gold, diamond, slots…) are never reached here.
        /// </summary>
        private static bool IsReached(Role role, int kind, int value)
        {
            switch (kind)
            {
                case (int)UnlockType.None:
                    return true;
                case (int)UnlockType.Level:
                    return role.Level >= value;
                case (int)UnlockType.MapLevel:
                    return role.Profile.BattleChapter >= value;
                case (int)UnlockType.Tower:
                    return role.Profile.TowerLevel >= value;
                case (int)UnlockType.ServerDay:
                    return App.GetOpenDays() >= value;
                case SUIType.trans:
                    return role.GetRecord(RdType.trans_quality).IsQualityGreaterOrEqual(value);
                case SUIType.vip:
                    return role.VipLevel >= value;
                case SUIType.relic:
                    return role.Relics.Contains(value);
            }
            return false;
        }
    }
}
