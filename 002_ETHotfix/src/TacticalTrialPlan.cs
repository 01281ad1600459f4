/*
 * Builds battle team snapshots for the tactical trial and holds its rules for chances, purchases,
 * opponents, settlement and stage unlocking. Attack, preview and formation snapshots each start
 * from a byte-level copy of a persisted team. When the player does not field their own current
 * hero, AddSystemHero appends a virtual hero: its quality, level and awaken come from an optional
 * linked hero, and its equipment, emblems and throne come from one recommended growth config.
 * GetSystemThrone later reads that throne back from the battle team data. The rules class keeps no
 * state and works on the TacticalTrial passed in, and the tutorial builder assembles a battle from
 * stage level teams and a hero pool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    // Self-heroes fight with their own growth; system heroes use recommended growth.
    public static class TacticalTrialGrowth
    {
        /// <summary>
        /// Base of the system hero's virtual IIDs: its equipment uses this value minus 10 to 13 and
        /// its emblems minus 20 to 23, so all nine IIDs differ.
        /// </summary>
        public const long SystemHeroIid = 9223372036854774306L; // virtual IID, never a player IID

        // Builds the attack snapshot from a fresh copy of the persisted team. Without the player's own hero, the system
        // hero is added on the requested slot, inheriting from the linked hero and using its recommended growth.
        public static DData BuildAttack(Role role, TacticalTrial trial, TacticalTrialActivityConfig activity, int systemSlot)
        {
            // The current hero's UnitId, compared below with each slot entry's UnitId.
            int hero = TacticalTrialConfig.GetBattleHero(trial);
            TeamEns team = role.GetTeam(TeamType.TacticalTrialAttack);
            // The team object is only checked for existence; the snapshot itself is read from the
            // persisted team db on the next line.
            if (team == null) throw new ArgumentException("英雄争锋进攻队伍尚未编组");
            // The bytes round trip gives a new DData, so the edits made here and in AddSystemHero
            // are not made to the persisted team object.
            DData bytes = DData.FromBytes(role.Player.GetTeamDb(TeamType.TacticalTrialAttack).ToBytes());
            DData teamData = bytes.QueryData("team");
            List<DData> units = teamData.QueryList<DData>("SlotInfos", false);
            if (units == null) throw new ArgumentException("英雄争锋编队无效");
            // With the own-hero option the team must contain the current hero by UnitId and is
            // returned unchanged, without a system hero.
            if (trial.UseOwnHero)
            {
                if (!units.Any(x => x.QueryInt("UnitId", 0) == hero)) throw new ArgumentException("必须上阵当期自有英雄");
                return bytes;
            }
            // A missing or unparsable LinkedUnitId leaves linkedIid at 0, which means no link
            // source.
            long.TryParse(trial.LinkedUnitId, out long linkedIid);
            UnitEns linked = linkedIid > 0 ? role.UnitContainer.GetUnit(linkedIid) : null;
            // The system hero would duplicate the player's current hero or the link source it
            // inherits from, so neither may already be in the team.
            if (units.Any(x => x.QueryInt("UnitId", 0) == hero || (linked != null && x.QueryLong("IID", 0) == linked.IID)))
                throw new ArgumentException("系统英雄不能与当期自有英雄或链接来源同时上阵");
            UnitConfig unit = UnitConfigCategory.Instance.Get(hero);
            bool guard = unit.UnitType == UnitType.Guard;
            // Guards need a slot from 101 to 106 and chargers slot 201; every other unit type is
            // rejected. Example: a charger with systemSlot 103 fails, and a guard with 103 passes.
            if (guard ? systemSlot < 101 || systemSlot > 106 : unit.UnitType != UnitType.Charger || systemSlot != 201)
                throw new ArgumentException("系统英雄站位无效");
            // The chosen slot must still be empty in the persisted team.
            if (units.Any(x => x.QueryInt("Slot", 0) == systemSlot)) throw new ArgumentException("系统英雄站位已被占用");
            return AddSystemHero(role, bytes, hero, linked, systemSlot);
        }

        // Read-only preview: keeps only the base of the hero-match team and adds the system hero, inheriting from the
        // optional link source.
        public static DData BuildPreview(Role role, int hero, long sourceIid)
        {
            // sourceIid 0 means no link source; any other value must name a hero in the role's
            // unit container.
            UnitEns source = sourceIid == 0 ? null : role.UnitContainer.GetUnit(sourceIid);
            if (sourceIid != 0 && (source == null || !source.IsHero())) throw new ArgumentException("链接候选不存在");
            DData bytes = DData.FromBytes(role.Player.GetTeamDb(TeamType.HeroMatch).ToBytes());
            DData team = bytes.QueryData("team");
            // Only entries on slot 10000 are kept, so slots 101 and 201 picked below are free.
            team.Set("SlotInfos", team.QueryList<DData>("SlotInfos", false).Where(x => x.QueryInt("Slot", 0) == 10000).ToArray());
            bytes.SetBoolean("tacticalTrialReadonly", true);
            // Chargers go to 201 and every other type to slot 101.
            int systemSlot = UnitConfigCategory.Instance.Get(hero).UnitType == UnitType.Charger ? 201 : 101;
            return AddSystemHero(role, bytes, hero, source, systemSlot);
        }

        // Replaces the heroes of the persisted attack team with the drafted formation; a system hero entry in the
        // formation is added through AddSystemHero.
        public static DData BuildFormationPreview(Role role, TacticalTrial trial,
            TacticalTrialActivityConfig activity, DData[] formation)
        {
            DData bytes = DData.FromBytes(role.Player.GetTeamDb(TeamType.TacticalTrialAttack).ToBytes());
            DData teamData = bytes.QueryData("team");
            // Dress entries are added per drafted hero below; a missing DressData starts empty.
            DData dress = bytes.QueryData("DressData") ?? new DData();
            // Every hero entry of the persisted team is dropped and every non-hero entry is kept,
            // so the drafted heroes replace the saved ones.
            var units = teamData.QueryList<DData>("SlotInfos", false).Where(x =>
                !UnitConfigCategory.Instance.Get(x.QueryInt("UnitId", 0)).UnitType.IsHero()).ToList();
            foreach (DData chosen in formation)
            {
                long iid = chosen.QueryLong("iid", 0);
                // The system hero entry is skipped here and added after the loop, once the
                // player's heroes are in place.
                if (iid == SystemHeroIid) continue;
                UnitEns unit = role.UnitContainer.GetUnit(iid);
                if (unit == null || !unit.IsHero()) throw new ArgumentException("进攻草稿英雄不存在");
                // A full export of the player's hero, with only its slot taken from the draft
                // entry.
                DData full = DData.FromBytes(unit.ExportFull().ToBytes());
                full.SetInt("Slot", chosen.QueryInt("slot", 0));
                units.Add(full);
                dress.SetInt(unit.UnitId.ToString(), role.Player.Profile.GetDress(unit.UnitId));
                // Emblems is read from the snapshot on each pass and written back, so the entries
                // of earlier heroes accumulate; emblem slots 0 to 3 are copied, keyed by each
                // emblem's Index.
                DData emblems = bytes.QueryData("Emblems") ?? new DData();
                for (int slot = 0; slot < 4; slot++)
                {
                    var emblem = unit.GetEmblemEns(slot);
                    if (emblem != null) emblems.Set(emblem.Index, DData.FromBytes(emblem.GetReadOnlyData().ToBytes()));
                }
                bytes.Set("Emblems", emblems);
            }
            bytes.Set("DressData", dress);
            teamData.Set("SlotInfos", units); bytes.Set("team", teamData);
            // Without a system hero entry the snapshot holds only the player's drafted heroes.
            DData system = formation.FirstOrDefault(x => x.QueryLong("iid", 0) == SystemHeroIid);
            if (system == null) return bytes;
            // The link source comes from LinkedUnitId and the slot from the draft entry as given.
            long.TryParse(trial.LinkedUnitId, out long linkedIid);
            return AddSystemHero(role, bytes, TacticalTrialConfig.GetBattleHero(trial), role.UnitContainer.GetUnit(linkedIid), system.QueryInt("slot", 0));
        }

        /// <summary>
        /// Appends the system hero to the snapshot's SlotInfos and writes its holy item, equipment,
        /// emblems, throne and resonance data, throwing InvalidOperationException when a needed
        /// config is missing. The snapshot is edited in place and returned, so callers pass a copy.
        /// </summary>
        private static DData AddSystemHero(Role role, DData snapshot, int hero, UnitEns linked, int systemSlot)
        {
            DData teamData = snapshot.QueryData("team");
            List<DData> units = teamData.QueryList<DData>("SlotInfos", false);
            // Without a link the hero starts at quality 3, level 1 and awaken 0; with a link it
            // starts from the linked hero's full export, so its other exported fields carry over
            // too.
            DData unit = linked == null
                ? new DData("Quality", 3, "Level", 1, "Awaken", 0)
                : DData.FromBytes(linked.ExportFull().ToBytes());
            // The inherited quality is mapped onto the system hero's force table by MapQuality.
            int quality = MapQuality(hero, unit.QueryInt("Quality", 0));
            int level = linked == null ? 1 : linked.Level;
            unit.SetInt("Quality", quality);
            // Level is capped at the maximum for the mapped quality; for example, a linked level
            // 80 hero whose mapped quality allows 60 gives level 60.
            unit.SetInt("Level", Math.Min(level, UnitQualityConfigCategory.Instance.GetMaxLevelByQuality(hero, quality)));
            // The awaken level inherited from the linked hero must have a config for the system hero.
            int awaken = unit.QueryInt("Awaken", 0);
            if (awaken > 0 && UnitAwakenHeroConfigCategory.Instance.GetCongfig(hero, awaken) == null)
                throw new InvalidOperationException("系统英雄缺少继承觉醒配置");
            // These overwrite the linked export's identity, so the entry becomes the virtual
            // system hero and not a copy of the player's unit.
            unit.SetLong("IID", SystemHeroIid); unit.SetInt("UnitId", hero); unit.SetInt("Slot", systemSlot);
            unit.SetInt("Type", (int)EntityType.TacticalTrialSystemHero);
            // Exactly one non-development config may match hero and quality: SingleOrDefault
            // throws if several match, and no match gives the error below.
            TacticalTrialGrowthConfig growth = TacticalTrialGrowthConfigCategory.Instance.Values.SingleOrDefault(x =>
                !x.DevelopmentOnly && x.Hero == hero && x.Qualities != null && x.Qualities.Contains(quality));
            if (growth == null) throw new InvalidOperationException("系统英雄缺少推荐养成配置");
            MapEquipment(unit, growth); SetRecommendations(snapshot, unit, growth);
            DData holyItems = snapshot.QueryData("HolyItems") ?? new DData();
            // Holy item level is inherited from the linked hero's UnitId and capped at the system
            // hero's max; without a link it is 0.
            int holyLevel = linked == null ? 0 : role.Player.GetHolyItemLevel(linked.UnitId);
            holyItems.Set(hero.ToString(), new DData("lv", Math.Min(holyLevel, HolyItemConfigCategory.Instance.GetHolyItemMaxLevelForUnit(hero))));
            snapshot.Set("HolyItems", holyItems);
            // In p7 the system hero is removed and is added back only if the linked hero was
            // listed. In the p21 slots a slot holding the linked hero's UnitId is switched to the
            // system hero, and any other slot holding the system hero is cleared.
            DData resonance = snapshot.QueryData("resonance");
            if (resonance != null)
            {
                List<int> p7 = resonance.QueryIntList("p7", false);
                bool fullElement = linked != null && p7 != null && p7.Contains(linked.UnitId);
                if (p7 != null) { p7.Remove(hero); if (fullElement) p7.Add(hero); }
                DData p21 = resonance.QueryData("p21");
                if (p21 != null)
                {
                    // Scans the first 20 slot keys of the simple resonance type.
                    for (int i = 0; i < 20; i++)
                    {
                        string key = ResonanceInfoExtension.GetSlotKey((int)UnitRelationSimpleType.SL_RESONANCE_SIMPLE, i);
                        int value = p21.QueryInt(key, 0);
                        if (fullElement && value == linked.UnitId) p21.SetInt(key, hero);
                        else if (value == hero) p21.Remove(key);
                    }
                }
            }
            // The hero entry joins SlotInfos once every config has been resolved, and the team is
            // written back into the same snapshot that is returned.
            units.Add(unit); teamData.Set("SlotInfos", units); snapshot.Set("team", teamData); return snapshot;
        }

        /// <summary>
        /// Keeps the quality if the hero's force has a config for it. Otherwise it returns the
        /// first quality in that force's table with the same star count, and throws if there is
        /// none.
        /// </summary>
        private static int MapQuality(int hero, int quality)
        {
            UnitForce force = UnitConfigCategory.Instance.Get(hero).GetUnitForce();
            Dictionary<int, UnitQualityConfig> configs = UnitQualityConfigCategory.Instance.GetConfigs(force);
            if (configs.ContainsKey(quality)) return quality;
            int star = SingleComponent<CollectionUtil>.Instance.GetHeroQualityStar(quality);
            UnitQualityConfig target = configs.Values.FirstOrDefault(x =>
                SingleComponent<CollectionUtil>.Instance.GetHeroQualityStar(x.Quality) == star);
            if (target == null) throw new InvalidOperationException("系统英雄缺少对应星级配置");
            return target.Quality;
        }

        private static void MapEquipment(DData unit, TacticalTrialGrowthConfig growth)
        {
            // refs and types pair by index: we with Weapon, ce with Pants, se with Helmet, he with
            // Necklace; GoldItems must follow the same order.
            string[] refs = { "we", "ce", "se", "he" };
            if (growth.GoldItems == null || growth.GoldItems.Length != refs.Length)
                throw new InvalidOperationException("系统英雄推荐装备必须完整配置四个部位");
            DData equipments = new DData();
            EquipType[] types = { EquipType.Weapon, EquipType.Pants, EquipType.Helmet, EquipType.Necklace };
            for (int index = 0; index < refs.Length; index++)
            {
                // Index 0 gets SystemHeroIid - 10, and index 3 gets SystemHeroIid - 13.
                long iid = SystemHeroIid - 10 - index;
                DData item = new DData("ClassId", growth.GoldItems[index], "lv", 0, "st", 0);
                // Each item's er field points back to the system hero, and each item starts at lv
                // 0.
                item.SetLong("er", SystemHeroIid);
                equipments.Set(types[index].ToString(), item);
                unit.SetLong(refs[index], iid);
            }
            unit.Set("eqs", equipments);
        }

        // Recommended emblems use consecutive virtual IIDs below the system hero's and each carries its recommended skill.
        private static void SetRecommendations(DData snapshot, DData unit, TacticalTrialGrowthConfig growth)
        {
            // Emblems and EmblemSkills must each have exactly four entries, one per emblem slot.
            if (growth.Emblems == null || growth.Emblems.Length != 4 || growth.EmblemSkills == null || growth.EmblemSkills.Length != 4)
                throw new InvalidOperationException("系统英雄推荐纹章与圣痕配置不完整");
            DData emblems = snapshot.QueryData("Emblems") ?? new DData();
            for (int index = 0; index < 4; index++)
            {
                // Emblem IIDs run from SystemHeroIid - 20 to - 23 and are stored on the unit as
                // es1 to es4; the Emblems entries are keyed by iid.UID().
                long iid = SystemHeroIid - 20 - index;
                emblems.Set(iid.UID(), new DData("ClassId", growth.Emblems[index], "er", SystemHeroIid,
                    "s", new[] { growth.EmblemSkills[index] }));
                unit.SetLong("es" + (index + 1), iid);
            }
            snapshot.Set("Emblems", emblems);
            // Throne id and level stay on the snapshot for GetSystemThrone to read back.
            snapshot.Set("tacticalTrialSystemThrone", new DData("id", growth.Throne, "lv", growth.ThroneLevel));
        }

        // Returns the recommended throne of the system hero stored in the battle team data.
        public static ThroneEns GetSystemThrone(BattleTeamData team, long iid)
        {
            // Only the virtual system hero IID has a recommended throne; a null team, missing data
            // or a missing throne entry also gives null.
            if (iid != SystemHeroIid) return null;
            DData info = team?.Data?.QueryData("tacticalTrialSystemThrone");
            if (info == null) return null;
            // The throne is built with the system hero as its only entry in us.
            return ThroneEns.Create(null, info.QueryInt("id", 0).ToString(), new DData("lv", info.QueryInt("lv", 0),
                "us", new[] { SystemHeroIid }), false);
        }
    }

    // Shared rules for chances, purchases, opponents, settlement times and stage unlocking.
    public static class TacticalTrialRules
    {
        /// <summary>
        /// Ranks run from 1 to RankCapacity; the range methods also accept rank 0.
        /// </summary>
        public const int RankCapacity = 250;
        /// <summary>
        /// Daily free chances after a reset, and also the per-day step of the grant at unlock.
        /// </summary>
        public const int DailyFreeTimes = 5;
        /// <summary>
        /// Purchases allowed per day; valid bought counts are 0 to 11.
        /// </summary>
        public const int DailyBuyLimit = 12;

        public static long GetEntryOpenRemainingSeconds(long now)
        {
            // Seconds until a fixed opening time, or 0 once it has passed.
            long openTime = DateMgr.Game.GetTime("20261031000000", "yyyyMMddHHmmss") - now;
            return openTime <= 0 ? 0L : openTime;
        }

        public static int GetUnlockFreeTimes(long startDay, long today)
        {
            // Free chances at unlock grow with whole days since startDay, capped at three extra
            // days: 0 days gives 5, 2 days 15 and 5 days 20. A today before startDay counts as 0
            // days.
            long elapsedDays = Math.Max(0, (today - startDay) / 86400);
            long chances = DailyFreeTimes * (long)(1 + Math.Min(3, elapsedDays));
            return (int)chances;
        }

        public static void RefreshTimes(TacticalTrial trial, long now, long today, long startDay, bool unlocked)
        {
            if (trial == null) return;
            // Outside the trial's window nothing changes; EndTime 0 means there is no end.
            if (now < trial.StartTime || (trial.EndTime > 0 && now >= trial.EndTime)) return;
            // The first refresh after unlocking grants the accumulated free chances, clears paid
            // and bought counts and stamps the unlock; a trial that is still locked stays
            // untouched.
            if (trial.UnlockTime == 0)
            {
                if (!unlocked) return;
                trial.FreeTimes = GetUnlockFreeTimes(startDay, today);
                trial.PaidTimes = 0; trial.BuyTimes = 0; trial.DailyRefreshTime = today; trial.UnlockTime = now; return;
            }
            // After that the reset runs once per day: when DailyRefreshTime is before today, free
            // chances return to DailyFreeTimes and paid chances and purchases are cleared, so
            // unused paid chances do not carry over.
            if (trial.DailyRefreshTime >= today) return;
            trial.FreeTimes = DailyFreeTimes; trial.PaidTimes = 0; trial.BuyTimes = 0;
            trial.DailyRefreshTime = today;
        }

        public static int GetBuyPrice(int bought, int[] prices)
        {
            // Gives -1 for a bought count outside 0 to 11, a missing price table or any
            // non-positive price. Past the table's end the last price repeats: with prices {10,
            // 20, 50} and bought 5 the price is 50.
            if (bought < 0 || bought >= DailyBuyLimit || prices == null || prices.Length == 0) return -1;
            foreach (int price in prices) if (price <= 0) return -1;
            return prices[Math.Min(bought, prices.Length - 1)];
        }

        public static int GetBuyTotalPrice(int bought, int count, int[] prices)
        {
            // Adds up the prices of the next count purchases as a long, giving -1 on overflow or
            // when count exceeds what is left of the daily limit. Example: prices {10, 20, 50},
            // bought 1 and count 3 give 20 + 50 + 50 = 120, while bought 10 and count 3 give -1.
            if (bought < 0 || bought >= DailyBuyLimit || count <= 0 || count > DailyBuyLimit - bought) return -1;
            long total = 0;
            for (int i = 0; i < count; i++)
            {
                int price = GetBuyPrice(bought + i, prices);
                if (price <= 0) return -1;
                total += price;
            }
            return total <= int.MaxValue ? (int)total : -1;
        }

        public static bool CanBuy(TacticalTrial trial, long quotedDay, int quotedBought, int quotedPrice, int[] prices)
        {
            // Overload for a single purchase.
            return CanBuy(trial, quotedDay, quotedBought, quotedPrice, 1, prices);
        }

        public static bool CanBuy(TacticalTrial trial, long quotedDay, int quotedBought, int quotedPrice, int count, int[] prices)
        {
            // A purchase needs an unlocked trial with no free chances left. The quote must match
            // the current day, the current bought count and the recomputed total, so a quote made
            // before a refresh or before another purchase is rejected.
            return trial != null && trial.UnlockTime > 0 && trial.FreeTimes == 0
                && trial.DailyRefreshTime == quotedDay && trial.BuyTimes == quotedBought && quotedPrice > 0
                && GetBuyTotalPrice(trial.BuyTimes, count, prices) == quotedPrice;
        }

        // Free chances are consumed before purchased ones.
        public static bool ConsumeTimes(TacticalTrial trial)
        {
            // Gives false when no chances are left; trial must not be null.
            if (trial.FreeTimes > 0) { trial.FreeTimes--; return true; }
            if (trial.PaidTimes > 0) { trial.PaidTimes--; return true; }
            return false;
        }

        // Rank 0 faces ranks 200-250 and rank 1 faces ranks 1-10. Other ranks face a span of ranks directly above them.
        public static void GetOpponentRange(int rank, out int first, out int last)
        {
            // Ranks outside 0 to RankCapacity throw.
            if (rank < 0 || rank > RankCapacity) throw new ArgumentOutOfRangeException(nameof(rank));
            if (rank == 0) { first = 200; last = RankCapacity; return; }
            if (rank == 1) { first = 1; last = 10; return; }
            // Example: rank 37 has span 15 and faces ranks 22 to 36; rank 5 has span 3 and faces
            // ranks 2 to 4; rank 2 faces only rank 1, because first is clamped to 1.
            int span = rank > 100 ? 50 : rank > 50 ? 30 : rank > 20 ? 15 : rank > 10 ? 5 : 3;
            first = Math.Max(1, rank - span);
            last = rank - 1;
        }

        public static bool CanChallenge(int rank, int target)
        {
            // Rank 1 has no one above it and is refused even though GetOpponentRange gives it 1 to
            // 10; rank 0 may challenge ranks 200 to 250.
            if (rank < 0 || rank > RankCapacity || rank == 1 || target < 1 || target > RankCapacity) return false;
            GetOpponentRange(rank, out int first, out int last); return target >= first && target <= last;
        }

        // Ranks 1-10 face all of the top ten. Otherwise the top of the range is always chosen and up to four more
        // opponents are drawn from the rest of the range by the given tickets.
        public static int[] SelectOpponentRanks(int rank, int[] tickets)
        {
            // Ranks 1 to 10 always get ranks 1 to 10, which includes their own rank.
            if (rank >= 1 && rank <= 10) { var all = new int[10]; for (int i = 0; i < all.Length; i++) all[i] = i + 1; return all; }
            GetOpponentRange(rank, out int first, out int last);
            // Min keeps the count within the size of the range.
            int count = Math.Min(5, last - first + 1);
            var selected = new int[count]; selected[0] = first;
            var remaining = new List<int>(); for (int r = first + 1; r <= last; r++) remaining.Add(r);
            for (int route = 1; route < count; route++) {
                // Ticket route - 1 indexes the ranks not yet taken, and each pick is removed, so
                // the indices refer to a shrinking list; a missing or out-of-range ticket throws.
                // Example: rank 37 has range 22 to 36, and tickets {0, 0, 11, 1} select 22, then
                // 23, 24, 36 and 26.
                int ticket = tickets != null && tickets.Length >= route ? tickets[route - 1] : -1;
                if (ticket < 0 || ticket >= remaining.Count) throw new ArgumentOutOfRangeException(nameof(tickets));
                selected[route] = remaining[ticket]; remaining.RemoveAt(ticket);
            }
            return selected;
        }

        public static int GetRefreshRemaining(long generatedAt, long now, int cooldown)
        {
            // Seconds left of the cooldown, clamped to 0 through int.MaxValue: generated at 1000
            // with cooldown 300 gives 100 at 1200 and 0 from 1300 on. No cooldown or no generation
            // time gives 0.
            if (cooldown <= 0 || generatedAt <= 0) return 0;
            return (int)Math.Min(int.MaxValue, Math.Max(0, generatedAt + cooldown - now));
        }

        /// <summary>
        /// Battles can be created from start until 10800 seconds before end; a zero start, or an
        /// end not after start, always refuses.
        /// </summary>
        public static bool CanCreateBattle(long start, long end, long now)
        { return start > 0 && end > start && now >= start && now < end - 10800; }

        // Daily settlement times after 'after', up to now and before the end; the first one is a day after startDay.
        public static long[] GetDailyBalanceTimes(long startDay, long end, long after, long now)
        {
            // An end at or before startDay yields no times.
            if (end <= startDay) return Array.Empty<long>();
            var list = new List<long>();
            long time = startDay + 86400;
            // Jumps to the first daily step strictly after 'after'. With after = startDay + 2 days
            // + 500 s, time moves from startDay + 1 day to startDay + 3 days; when after falls
            // exactly on a step, the next step is used.
            if (after >= time) time += (after - time) / 86400 * 86400 + 86400;
            // Times are kept up to now inclusive and strictly before end.
            while (time < end && time <= now) { list.Add(time); time += 86400; }
            return list.ToArray();
        }

        // Keys are in stage order; a stage opens once it is completed or every earlier stage is completed.
        public static bool IsStageUnlocked(int contentKey, int[] orderedKeys, int[] completedKeys)
        {
            // Non-positive keys, an empty order list and keys missing from the list are locked;
            // only the first occurrence of the key is checked.
            if (contentKey <= 0 || orderedKeys == null || orderedKeys.Length == 0) return false;
            var completed = new HashSet<int>(completedKeys ?? Array.Empty<int>());
            for (int i = 0; i < orderedKeys.Length; i++)
            {
                if (orderedKeys[i] != contentKey) continue;
                // A completed stage stays open even if an earlier stage is not completed.
                return completed.Contains(contentKey) || i == 0 || AllPreviousCompleted(i, orderedKeys, completed);
            }
            return false;
        }

        /// <summary>
        /// Checks the first count keys of the order.
        /// </summary>
        private static bool AllPreviousCompleted(int count, int[] orderedKeys, HashSet<int> completed)
        {
            for (int index = 0; index < count; index++) if (!completed.Contains(orderedKeys[index])) return false;
            return true;
        }
    }

    // Builds the tutorial battle from the stage's level teams and the heroes chosen from the stage pool.
    public static class TacticalTrialTutorial
    {
        public static DData Build(TacticalTrialActivityConfig activity, TacticalTrialStageConfig stage, DData[] formation)
        {
            TacticalTrialHeroConfig[] heroes = TacticalTrialConfig.GetHeroes(stage);
            // Between one and stage.HeroCount heroes may be chosen.
            if (formation == null || formation.Length == 0 || formation.Length > stage.HeroCount) throw new ArgumentException("教学上阵人数无效");
            var slots = new HashSet<int>(); var pool = new HashSet<int>(); var rules = new List<DData>();
            // Both teams come from LevelHelper level teams for the stage's SelfLevel and
            // EnemyLevel.
            DData self = SingleComponent<LevelHelper>.Instance.GetLevelTeam(
                SingleComponent<LevelHelper>.Instance.GetLevel(110000, stage.SelfLevel));
            DData enemy = SingleComponent<LevelHelper>.Instance.GetLevelTeam(
                SingleComponent<LevelHelper>.Instance.GetLevel(110000, stage.EnemyLevel));
            if (self == null || enemy == null) throw new InvalidOperationException("教学阵容组不存在");
            // Works on copies, so the edits below are not made to the objects LevelHelper
            // returned.
            self = DData.FromBytes(self.ToBytes()); enemy = DData.FromBytes(enemy.ToBytes());
            enemy.SetString("Name", stage.NameKey); enemy.SetBoolean("isLocalName", true);
            var teamData = self.QueryData("team"); var template = teamData.QueryList<DData>("SlotInfos", false);
            // The self template must hold exactly one slot 10000 entry; it is the only template
            // entry kept, and the chosen heroes are added after it.
            var base0 = template?.Where(x => x.QueryInt("Slot", 0) == 10000).ToArray();
            if (base0 == null || base0.Length != 1) throw new InvalidOperationException("教学我方组必须包含唯一堡垒");
            var units = new List<DData> { new DData(base0[0]) };
            var holyItems = new DData();
            foreach (DData chosen in formation)
            {
                int slot = chosen.QueryInt("slot", 0);
                // Each formation entry names a pool hero by its config Id in pool, plus a slot. A
                // slot or UnitId used twice, or an Id outside the pool, is rejected.
                var hero = heroes.FirstOrDefault(x => x.Id == chosen.QueryInt("pool", 0));
                if (hero == null || !slots.Add(slot) || !pool.Add(hero.UnitID))
                    throw new ArgumentException("教学英雄重复或不在池内");
                UnitConfig config = UnitConfigCategory.Instance.Get(hero.UnitID);
                // Same slot rule as for the system hero: guards use 101 to 106, chargers use 201,
                // and other types are refused.
                bool slotMatches = config.UnitType == UnitType.Guard ? slot >= 101 && slot <= 106
                    : config.UnitType == UnitType.Charger ? slot == 201
                    : false;
                if (!slotMatches) throw new ArgumentException("教学英雄与槽位不匹配");
                var unit = new DData("Slot", slot, "UnitId", hero.UnitID, "Level", hero.Level);
                if (hero.Other != null) unit.Copy(hero.Other);
                units.Add(unit);
                if (hero.HolyLevel > 0) holyItems.Set(hero.UnitID.ToString(), new DData("lv", hero.HolyLevel));
                if (hero.SelfRules != null) foreach (DData rule in hero.SelfRules)
                {
                    var copy = new DData(rule);
                    // Rules without a UnitId are bound to the hero that brought them.
                    if (!copy.ContainsKey("UnitId")) copy.SetInt("UnitId", hero.UnitID);
                    rules.Add(copy);
                }
            }
            // The activity's current hero must be among the chosen heroes.
            if (!pool.Contains(activity.Hero)) throw new ArgumentException("教学必须上阵当期英雄");
            if (!HeroDrillPresentationRules.Validate(rules.ToArray(), "SelfRules", out string error)) throw new ArgumentException(error);
            // IIDs are numbered from 1 across our entries first and then the enemy's, so they are
            // unique in the battle. With a base and two heroes, ours get 1 to 3 and the enemy
            // starts at 4.
            long iid = 1;
            foreach (var unit in units) unit.SetLong("IID", iid++);
            foreach (var unit in enemy.QueryData("team").QueryList<DData>("SlotInfos", false)) unit.SetLong("IID", iid++);
            teamData.Set("SlotInfos", units); self.Set("team", teamData); self.Set("HolyItems", holyItems);
            self.SetBoolean("IsRobot", true); enemy.SetBoolean("IsRobot", true);
            // The fill data carries the map, battle length, stage id and both rule sets; the seed
            // is fixed at 0.
            return new DData("type", (int)BattleType.TacticalTrial, "seed", 0L, "team", self, "eteam", enemy,
                "fill", new DData("map", stage.Map, "seconds", activity.BattleSeconds, "stage", stage.Id,
                "selfRules", rules.ToArray(), "enemyRules", stage.EnemyRules));
        }
    }
}
