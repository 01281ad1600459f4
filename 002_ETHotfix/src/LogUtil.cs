/*
 * Forwards game records to the Log_* trackers and, for some of them, also to DA. The records cover
 * castle level-ups, currencies, items, equipment, units, artifacts, relics, activities, themes,
 * logins, charges and rebates. Each method passes its arguments on, or derives a value from them
 * first, and returns nothing.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public static class LogUtil
    {
        /// <summary>
        /// Sends the level change to DA under the "castle" tag, then records the role through
        /// Log_Level.Track.
        /// </summary>
        public static void CastleLevelUp(Player player, int beforeLevel, int level)
        {
            DA.LogLevelUp(player, "castle", beforeLevel, level);
            Log_Level.Track(player.Role);
        }

        public static void UnitLevelUp(Player player, UnitEns unit, int unitLevel, int upLevel, bool isBreak = false)
        {
        }

        public static void UnitRebirth(Player player, UnitEns unit, int unitLevel)
        {
        }

        public static void UnitQualityUp(Player player, UnitEns unit, int beforeQuality)
        {
        }

        public static void ArtifactActive(Player player, CollectionEns artifact)
        {
        }

        public static void ArtifactStarUp(Player player, CollectionEns artifact, int collect)
        {
            DA.LogArtifactStarUp(player, artifact);
        }

        public static void LogGold(Role role, long current, long delta, string logFrom, bool isGot = true)
        {
            Log_Gold.Track(role, current, delta, logFrom, isGot);
        }
        public static void LogUnitExp(Role role, long current, long delta, string logFrom, bool isGot = true)
        {
        }
        public static void LogDiamond(Role role, long current, long delta, string logFrom, bool isGot = true)
        {
            Log_Diamond.Track(role, current, delta, logFrom, isGot);
            // DA receives the balance before the change, worked back from current and delta:
            // gaining 100 to reach 500 gives 400, spending 100 to reach 500 gives 600. Log_Diamond
            // gets current and delta unchanged.
            DA.LogCurrency(role.Player, 1002, isGot ? current - delta : current + delta, delta, current, logFrom);
        }
        public static void LogVoucher(Role role, long current, long delta, string logFrom, bool isGot = true)
        {
            Log_Voucher.Track(role, current, delta, logFrom, isGot);
        }

        /// <summary>
        /// Extension on Role, so callers can write role.LogItem(...); the same arguments go to
        /// Log_Item and to DA for role.Player.
        /// </summary>
        public static void LogItem(this Role role, int classId, int current, int delta, string logFrom, bool isGot = true)
        {
            Log_Item.Track(role, classId, current, delta, logFrom, isGot);
            DA.LogItem(role.Player, classId, current, delta, logFrom, isGot);
        }

        /// <summary>
        /// Log_Equip gets the numeric class id and level, while DA gets the class id as a string
        /// together with the equip's Index and the caller's type.
        /// </summary>
        public static void LogEquip(this Role role, EquipEns equip, int current, int delta, string logFrom, int type, bool isGot)
        {
            Log_Equip.Track(role, equip.ClassId, equip.Level, current, delta, logFrom, isGot);
            DA.LogEquip(role.Player, type, equip.ClassId.ToString(), equip.Index, delta, logFrom);

        }

        /// <summary>
        /// DA gets isGot mapped to 1 or 2 plus a fixed 1, while the counts, level and quality go to
        /// Log_Unit.
        /// </summary>
        public static void LogUnit(this Role role, UnitEns unit, int current, int delta, string logFrom, bool isGot = true, int tag = 1)
        {
            DA.LogUnit(role.Player, unit, isGot ? 1 : 2, 1, logFrom);
            Log_Unit.Track(role, unit.UnitId, unit.Level, unit.Quality, current, delta, logFrom, isGot);
        }

        public static void LogSpecialUnit(this Role role, UnitEns unit, int current, int delta, string logFrom, bool isGot = true)
        {
        }

        public static void LogArtifact(Role role, int classId, int current, int delta, string logFrom, bool isGot = true)
        {
            Log_Artifact.Track(role, classId, current, delta, logFrom, isGot);
        }

        public static void LogRelic(Role role, int classId, int current, int delta, string logFrom, bool isGot = true)
        {
            Log_Relic.Track(role, classId, current, delta, logFrom, isGot);
        }

        public static void LogActivity(Player player, int type, int no, bool expired, bool vip)
        {
            Log_Activity.Track(player.Role, type, no, expired, vip);
        }

        public static void LogTheme(Player player, int type, int no, bool expired, bool vip)
        {
            Log_Theme.Track(player.Role, type, no, expired, vip);
        }

        public static void LogLogin(Player player, int type)
        {
            Log_Login.Track(player, type);
        }

        /// <summary>
        /// Reads billNo, orderId, product, giftt, gifti, currency, paid and state from the order
        /// and logs them through the instance that LogBase&lt;Log_Charge&gt;.Create() returns.
        /// </summary>
        public static void LogCharge(Role role, DData order)
        {
            LogBase<Log_Charge>.Create().Log(role, order.QueryString("billNo"), order.QueryString("orderId"), order.QueryString("product"),
                               order.QueryString("giftt"), order.QueryInt("gifti"), order.QueryString("currency"),
                               order.QueryInt("paid"), order.QueryInt("state"));
        }

        /// <summary>
        /// Same order fields as the Role overload, logged against an OrderComponent.Owner instead.
        /// </summary>
        public static void LogCharge(OrderComponent.Owner owner, DData order)
        {
            LogBase<Log_Charge>.Create().Log(owner, order.QueryString("billNo"), order.QueryString("orderId"), order.QueryString("product"),
                               order.QueryString("giftt"), order.QueryInt("gifti"), order.QueryString("currency"),
                               order.QueryInt("paid"), order.QueryInt("state"));
        }

        public static void LogRebate(Role role, int id)
        {
            Log_Rebate.Track(role, id);
        }
    }
}
