/*
 * Extension methods on Role and Player that check rewards, costs and part-ex operations before
 * they are applied, plus helpers for task progress records. Bag checks take free space as 500
 * minus GetUsedSpace, subtract what the GetRequireBagCount overloads charge per reward, and return
 * an error code string or null. The part-ex path rolls a random result in TryGeneratePartExResult
 * and stores it as the role's pending result. TryValidatePartExResult checks that result against
 * config and against the live target's IID and revision, and TryPreviewPartExPower computes the
 * team power change of installing it, logging a probe record at each failure. Daily and weekly
 * task progress is packed into bit fields of per-id record values.
 */
using ETModel;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    public static partial class RoleExtension
    {
        public static bool CanAdsAllReceive(this Player self)
        {
            return self.Role.CanAdsAllReceive();
        }

        public static bool IsFreeRaceDrawUnlock(this Role self)
        {
            return false;
        }
        public static bool IsFreeRaceDrawUnlock(this Player self)
        {
            return self.Role.IsFreeRaceDrawUnlock();
        }

        public static int GetItemNum(this Role role, int classId)
        {
            return role.Items.GetItemNum(classId);
        }

        public static int GetItemNumByIID(this Role role, long iid)
        {
            return role.Items.GetItemNumByIID(iid);
        }

        /// <summary>
        /// Returns the Amount of the matching item or equip, or 0 when neither holds the iid.
        /// </summary>
        public static int GetItemOrEquipNumByIID(this Role role, long iid)
        {
            ItemEns item = role.GetItemOrEquip(iid);
            if (item != null)
            {
                return item.Amount;
            }

            return 0;
        }

        /// <summary>
        /// Searches the item bag first and falls back to equips, so an iid present in both resolves
        /// to the item.
        /// </summary>
        public static ItemEns GetItemOrEquip(this Role role, long iid)
        {
            ItemEns item = role.GetItem(iid);
            if (item != null)
            {
                return item;
            }

            return role.GetEquip(iid);
        }

        public static ItemEns GetItem(this Role role, long iid)
        {
            return role.Items.GetItem(iid);
        }

        public static EquipEns GetEquip(this Role role, long iid)
        {
            // Equips are keyed by RadixHelper.UID(iid) rather than by the raw iid, so every equip
            // lookup must go through this conversion.
            return role.Equips.Query<EquipEns>(RadixHelper.UID(iid));
        }

        public static HeroEquipEns GetHeroEquip(this Role role, long iid)
        {
            return role.HeroEquips.Get(iid);
        }

        /// <summary>
        /// Counts bag slots in use: one per item entry with a positive Amount whose config exists
        /// and is not NoSpace, one per equip and one per emblem. An item with a missing config
        /// takes no slot here, while GetRequireBagCount charges such a classId one slot per unit.
        /// </summary>
        public static int GetUsedSpace(this Role self)
        {
            int space = 0;
            foreach (ItemEns ens in self.Items.Values)
            {
                // Entries at zero Amount are skipped and take no slot.
                if (ens.Amount > 0)
                {
                    ItemConfig config = ItemConfigCategory.Instance.Get(ens.ClassId);
                    if (config != null && !config.NoSpace)
                    {
                        ++space;
                    }
                }
            }

            foreach (EquipEns equipEns in self.Equips.Values)
            {
                ++space;
            }

            // Emblems add their count directly, one slot each, with no config check.
            space += self.Emblems.Count;

            return space;
        }

        /// <summary>
        /// Wraps a single bonus in an array and reuses the list check.
        /// </summary>
        public static string CheckBonus(this Role role, BonusInfo bonus)
        {
            return role.CheckBonus(new[]
            {
                bonus
            });
        }

        /// <summary>
        /// Converts the DData list back into BonusInfo entries with BonusInfo.Restore, then runs
        /// the list check.
        /// </summary>
        public static string CheckBonus(this Role role, IList<DData> list)
        {
            return role.CheckBonus(BonusInfo.Restore(list));
        }

        /// <summary>
        /// Returns null when the rewards may be granted, or an error code. Null or empty input
        /// counts as fitting. Part-ex reward rules run before the bag check, so a rejected part-ex
        /// reward is reported even when the bag has room.
        /// </summary>
        public static string CheckBonus(this Role role, IList<BonusInfo> list)
        {
            if (list == null || list.Count <= 0)
            {
                return null;
            }

            // A non-null error from PartExRewardConfigCategory.CheckRewards is logged with the
            // role Guid and the exported reward list, then returned unchanged.
            var partExRewardError = PartExRewardConfigCategory.CheckRewards(list);
            if (partExRewardError != null)
            {
                Log.Error($"新组件奖励拒绝发放，仅记录日志：stage=CheckBonus, role={role.Guid}, error={partExRewardError}, rewards={new DData("rewards", BonusInfo.Export(list))}");
                return partExRewardError;
            }

            // The input passes through BonusInfos and is exported again, and slot needs are summed
            // over the exported entries rather than over the raw list.
            var bonuses = BonusInfos.Create().Add(list).Export();

            // Free slots start at 500 minus slots in use. Example: 497 used gives 3 free; rewards
            // needing 1 and then 3 slots take count to 2 and then -1, so the second returns
            // Bag_Full. A total need exactly equal to free space leaves 0 and passes.
            var count = 500 - role.GetUsedSpace();

            foreach (var bonusInfo in bonuses)
            {
                count -= role.GetRequireBagCount(bonusInfo);

                // Returns as soon as the running total goes negative, without summing the
                // remaining rewards.
                if (count < 0) return "Bag_Full";
            }

            return null;
        }

        /// <summary>
        /// Checks a cap that is separate from bag space. Only classId 1271 is examined and every
        /// other reward passes. Null or empty input returns null.
        /// </summary>
        public static string CheckSpecialMailBonus(this Role role, IList<BonusInfo> list)
        {
            if (list == null || list.Count <= 0)
            {
                return null;
            }

            var bonuses = BonusInfos.Create().Add(list).Export();
            foreach (var bonusInfo in bonuses)
            {
                switch (bonusInfo.ClassId)
                {
                    case 1271:
                        // The cap comes from the Player through GetMaxRewardBoardPoints, and the
                        // held amount is the item count of the same classId.
                        var maxPoints = role.Player.GetMaxRewardBoardPoints();
                        var currentPoints = role.GetItemNum(bonusInfo.ClassId);
                        // Reaching the cap is refused, not only exceeding it: with a cap of 100
                        // and 90 held, an amount of 10 gives 100 >= 100 and returns
                        // BoardPoints_Full.
                        if (currentPoints + bonusInfo.Amount >= maxPoints)
                        {
                            return "BoardPoints_Full";
                        }
                        break;
                }
            }

            return null;
        }

        /// <summary>
        /// Slot need for one reward, chosen by its ItemType. Types not listed here fall through to
        /// the classId-based overload.
        /// </summary>
        private static int GetRequireBagCount(this Role role, BonusInfo info)
        {
            switch (info.Type)
            {
                // These types take no slot at all.
                case ItemType.Token:
                case ItemType.Exp:
                case ItemType.Essence:
                case ItemType.UnitExp:
                case ItemType.ExclusiveCore:
                case ItemType.CasinoPoints:
                case ItemType.Degree:
                    return 0;
                // An item box takes one slot until IsUnlock(6) holds, and none after.
                case ItemType.ItemBox:
                    var unlock = role.IsUnlock(6);
                    if (!unlock) return 1;
                    return 0;
                // Soul rocks of Gold quality or above need one slot per unit (Amount); lower
                // qualities need a single slot however many arrive.
                case ItemType.SoulRock:
                    var quality = ItemConfigCategory.Instance.GetItemQuality(info.ClassId);
                    if (quality.IsGreaterOrEqual(Quality.Gold))
                    {
                        return info.Amount;
                    }

                    return 1;
                default:
                    return role.GetRequireBagCount(info.ClassId, info.Amount);
            }
        }

        /// <summary>
        /// Single-item bag check. A need of 0 passes even when used space is at or above 500;
        /// otherwise the need must not exceed 500 minus used space. Example: 499 used and a need of
        /// 2 gives 2 &gt; 1, so Bag_Full.
        /// </summary>
        public static string CheckBonus(this Role role, int classId, int amount)
        {
            var count = role.GetRequireBagCount(classId, amount);
            if (count > 0 && count > 500 - role.GetUsedSpace())
            {
                return "Bag_Full";
            }

            return null;
        }

        /// <summary>
        /// Slot need for count units of classId. An unknown classId charges one slot per unit;
        /// NoSpace and ExclusiveCore items need none.
        /// </summary>
        private static int GetRequireBagCount(this Role role, int classId, int count)
        {
            var config = ItemConfigCategory.Instance.Get(classId);
            if (config != null)
            {
                if (config.NoSpace || config.ItemType == ItemType.ExclusiveCore) return 0;
                var limit = config.Limit;
                var type = ItemConfigCategory.Instance.GetItemType(classId);
                // Fragments and hero fragments of Gold quality or above take one slot per unit;
                // lower ones take one slot in total.
                if (CompareUtil.Is(ItemType.Fragment, type) ||
                    CompareUtil.Is(ItemType.HeroFragment, type))
                {
                    if (config.Quality.IsQualityGreaterOrEqual(Quality.Gold))
                    {
                        return count;
                    }

                    return 1;
                }

                // Stackable case: existing stacks of this classId are topped up to limit first,
                // and only the overflow needs new slots.
                if (limit > 0)
                {
                    var items = role.Items.FindByClassId(classId, false);
                    if (items != null)
                    {
                        foreach (var item in items)
                        {
                            // Each stack absorbs its free room. Example: limit 99, stacks of 90
                            // and 99, count 30: 30 - 9 = 21, then 21 - 0 = 21, and the rounding
                            // below gives (21 + 98) / 99 = 1 new slot. With count 5 the first
                            // stack absorbs everything and 0 is returned.
                            count -= (limit - item.Amount);
                            if (count <= 0)
                            {
                                return 0;
                            }
                        }
                    }

                    // Integer ceiling of count / limit: 100 units at limit 99 with no existing
                    // stack give (100 + 98) / 99 = 2 slots.
                    return (count + limit - 1) / limit;
                }
                else
                {
                    // Without a positive limit, an existing entry of the classId absorbs any
                    // amount, and a missing one needs exactly one slot regardless of count.
                    var itemEns = role.Items.GetItem(classId);
                    if (itemEns != null) return 0;
                    return 1;
                }
            }

            return count;
        }

        /// <summary>
        /// Returns whether the role holds at least amount of classId. Negative amounts are logged
        /// and rejected. Three classIds go through their own CheckGold, CheckDiamond and
        /// CheckUnitExp checks instead of the item count.
        /// </summary>
        public static bool CheckCost(this Role self, int classId, int amount)
        {
            if (amount < 0)
            {
                Log.Error($"消耗错误：Item【{classId}】,Num:【{amount}】");
                return false;
            }
            switch (classId)
            {
                case 1001:

                    return self.CheckGold(amount);
                case 1002:
                    return self.CheckDiamond(amount);
                case 1012:
                    return self.CheckUnitExp(amount);
                default: return self.GetItemNum(classId) >= amount;
            }
        }

        /// <summary>
        /// Same checks as CheckCost, but returns an error code per case (Data_Error for a negative
        /// amount, then NotEnough_Gold, NotEnough_Diamond, NotEnough_UnitExp or NotEnough_Item) or
        /// null when the cost can be paid. Keep both switches on the same classIds so the two
        /// methods agree.
        /// </summary>
        public static string CheckCostX(this Role self, int classId, int amount)
        {
            if (amount < 0)
            {
                Log.Error($"消耗错误：Item【{classId}】,Num:【{amount}】");
                return "Data_Error";
            }

            switch (classId)
            {
                case 1001:
                    if (!self.CheckGold(amount))
                    {
                        return "NotEnough_Gold";
                    }

                    break;
                case 1002:
                    if (!self.CheckDiamond(amount))
                    {
                        return "NotEnough_Diamond";
                    }

                    break;
                case 1012:
                    if (!self.CheckUnitExp(amount))
                    {
                        return "NotEnough_UnitExp";
                    }

                    break;
                default:
                    if (self.GetItemNum(classId) < amount)
                    {
                        return "NotEnough_Item";
                    }

                    break;
            }


            return null;
        }

        /// <summary>
        /// Builds a reward of product * count of classId 1001, where product comes from explore
        /// config 1 at the player's current chapter and level. A product of zero or less yields an
        /// empty box.
        /// </summary>
        public static RewardInfos GetCoinBox(this Player self, int count, bool isShop)
        {
            RewardInfos box = new RewardInfos();
            var config = ExploreConfigCategory.Instance.GetConfig(1);
            var (chapter, level) = self.ExploreInfo.GetChapterLevel();
            var product = config.GetProduct(chapter, level);
            if (product > 0)
            {
                var value = count * product;
                box.Add(1001, value, 0);
            }

            return box;
        }

        /// <summary>
        /// Same pattern as GetCoinBox with explore config 3, paying product * count of classId
        /// 1012.
        /// </summary>
        public static RewardInfos GetUnitExpBox(this Player self, int count)
        {
            RewardInfos box = new RewardInfos();
            var config = ExploreConfigCategory.Instance.GetConfig(3);
            var (chapter, level) = self.ExploreInfo.GetChapterLevel();
            var product = config.GetProduct(chapter, level);
            if (product > 0)
            {
                box.Add(1012, product * count, 0);
            }

            return box;
        }

        /// <summary>
        /// Same pattern with explore config 2, paying product * count of classId 1003.
        /// </summary>
        public static RewardInfos GetExpBox(this Player self, int count)
        {
            RewardInfos box = new RewardInfos();
            var config = ExploreConfigCategory.Instance.GetConfig(2);
            var (chapter, level) = self.ExploreInfo.GetChapterLevel();
            var product = config.GetProduct(chapter, level);
            if (product > 0)
            {
                box.Add(1003, product * count, 0);
            }

            return box;
        }

        /// <summary>
        /// Unlike the other boxes, the amount is scaled by 60 / interval, where interval comes from
        /// config.GetInterval for the role, and the result is truncated to int.
        /// </summary>
        public static RewardInfos GetDustBox(this Player self, int count)
        {
            RewardInfos box = new RewardInfos();
            var config = ExploreConfigCategory.Instance.GetConfig(4);
            var (chapter, level) = self.ExploreInfo.GetChapterLevel();
            var product = config.GetProduct(chapter, level);
            if (product > 0)
            {
                var interval = config.GetInterval(self.Role, false);
                // Example: product 5, count 2 and interval 30 give 5 * 2 * 60 / 30 = 20 of classId
                // 1239.
                box.Add(1239, (int)(product * count * 60 / interval), 0);
            }

            return box;
        }

        /// <summary>
        /// Extra power for one part-ex quality, read from CommonConfig.PartExNewPowers at index
        /// quality - 1. A quality outside 1..9 or past the array end, a null array and a
        /// non-positive entry all give 0. Example: quality 3 reads powers[2]; if that entry is -5
        /// the result is 0.
        /// </summary>
        private static long GetPartExQualityExtraPower(int quality)
        {
            var powers = CommonConfig.PartExNewPowers;
            if (quality < 1 || quality > 9 || powers == null || quality > powers.Length)
            {
                return 0;
            }

            var power = powers[quality - 1];
            return power > 0 ? power : 0;
        }

        /// <summary>
        /// Sums the quality extra power of every optimal Flag part that is a part-ex node. A null
        /// role or UnitContainer gives 0. TryPreviewPartExPower uses this sum as the starting point
        /// of both its before and after totals.
        /// </summary>
        public static long GetPartExExtraPower(this Role role)
        {
            if (role?.UnitContainer == null)
            {
                return 0;
            }

            long extraPower = 0;
            foreach (var unit in role.UnitContainer.GetOptimalParts(UnitType.Flag))
            {
                if (PartExConfigCategory.Instance.IsPartExNode(unit.UnitId))
                {
                    extraPower += GetPartExQualityExtraPower(unit.PartExQuality);
                }
            }

            return extraPower;
        }

        /// <summary>
        /// 严格复刻主线队伍战力公式，并把候选结果临时代入替换目标的任意合法属性。
        /// 不修改服务端缓存、队伍战力或客户端数据；失败时只返回安全错误。
        /// </summary>
        public static bool TryPreviewPartExPower(this Role role, long resultId, out DData preview, out string error)
        {
            // These locals are declared before the try so that the Probe closure can report
            // whatever state was reached when a stage fails, including after an exception.
            preview = null;
            error = null;
            TeamEns mainTeam = null;
            DData pending = null;
            UnitEns target = null;
            var currentParts = new DData();
            var heroPowers = new List<DData>();
            DData cacheDifference = null;
            var activeHeroIid = 0L;
            long? calculatedBefore = null;
            long? calculatedAfter = null;
            Exception previewException = null;

            // The local function captures the locals above and reads their current values at each
            // call, so a probe logged at a late stage includes the parts, hero powers and totals
            // gathered so far.
            void Probe(string stage, string probeError)
            {
                var groupsOk = role?.CultivateData?.Groups != null;
                var cacheUnitsOk = role?.CacheUnits != null;
                PartExPowerPreviewProbe(role, stage, mainTeam != null, groupsOk, cacheUnitsOk, mainTeam != null && groupsOk && cacheUnitsOk, pending != null, target != null, probeError, currentParts, DData.ListToObj(heroPowers), cacheDifference, activeHeroIid, calculatedBefore, calculatedAfter, previewException);
            }

            try
            {
                // A preview needs the main team, the cultivate groups and the cached units; if any
                // one is missing, the preview stops at role_not_ready.
                mainTeam = role?.GetTeam(TeamType.Main);
                if (mainTeam == null || role.CultivateData?.Groups == null || role.CacheUnits == null)
                {
                    error = "主线队伍尚未就绪";
                    Probe("role_not_ready", error);
                    return false;
                }

                // The pending result is validated in full, including that its target IID and
                // revision still match the live unit.
                if (!TryGetPartExPendingResult(role, out pending, out target, out error))
                {
                    error ??= "主线队伍尚未就绪";
                    Probe("pending_result_invalid", error);
                    return false;
                }

                // The caller's resultId must equal the pending rid, so a preview requested for an
                // older result fails instead of describing the current one. A resultId of 0 or
                // below is rejected.
                if (resultId <= 0 || pending.QueryLong("rid", 0) != resultId || target == null)
                {
                    error = "战力预览对应的待选组件已变化";
                    Probe("pending_target_changed", error);
                    return false;
                }

                // Two maps keyed by the UnitId string are built in one pass: currentParts holds
                // each node's live addition data, and pendingParts holds the same data except that
                // the target node gets a clone of the pending result.
                var pendingParts = new DData();
                var targetFound = false;
                foreach (var unit in role.UnitContainer.GetOptimalParts(UnitType.Flag))
                {
                    if (!PartExConfigCategory.Instance.IsPartExNode(unit.UnitId))
                    {
                        continue;
                    }

                    var isTarget = unit.IID == target.IID;
                    targetFound |= isTarget;
                    var currentPart = unit.ExportPartExAdditionData();
                    currentParts.Add(unit.UnitId.ToString(), currentPart);
                    pendingParts.Add(unit.UnitId.ToString(), isTarget ? PartExResultData.Clone(pending) : currentPart);
                }

                // If the loop never met the target's IID, the target is not among the optimal Flag
                // part-ex nodes and the preview stops.
                if (!targetFound)
                {
                    error = "待替换组件不在十五个养成节点内";
                    Probe("target_not_in_nodes", error);
                    return false;
                }

                // The live node data must agree with the part-ex addition cache in the cultivate
                // groups; on disagreement cacheDifference receives the reported difference and the
                // probe logs it.
                if (!role.CultivateData.Groups.CheckPartExAdditionCache(currentParts, out cacheDifference))
                {
                    error = "组件属性缓存与存档不一致，请重新登录后重试";
                    Probe("cache_mismatch", error);
                    return false;
                }

                // Both totals start from the part-ex quality bonus; the after total swaps the
                // target's current quality bonus for the bonus of the pending quality "q".
                // Example: bonuses of 40 for the old quality and 70 for the new one on a sum of
                // 200 give 200 - 40 + 70 = 230.
                var extraPower = role.GetPartExExtraPower();
                var simulatedExtraPower = extraPower
                        - GetPartExQualityExtraPower(target.PartExQuality)
                        + GetPartExQualityExtraPower(pending.QueryInt("q", 0));
                // Walks every unit in the main team slots and adds its power to both totals. Units
                // that are missing or not of UnitEnsType.Normal are skipped.
                foreach (var heroIid in mainTeam.IID2Slot.Keys)
                {
                    var unit = role.GetUnit(heroIid);
                    if (unit == null || unit.Type != (int)UnitEnsType.Normal) continue;
                    // Heroes get separate before and after values from the cached hero with the
                    // pending parts. activeHeroIid is set first so that a failing probe names the
                    // hero being processed.
                    if (unit.IsHero())
                    {
                        var hero = role.CacheUnits.GetHero(heroIid);
                        activeHeroIid = heroIid;
                        if (hero?.Unit == null || hero.Groups == null)
                        {
                            error = $"英雄属性缓存缺失或未初始化：iid={heroIid}, unitId={unit.UnitId}, slot={mainTeam.IID2Slot[heroIid]}";
                            Probe("hero_cache_missing", error);
                            return false;
                        }

                        if (!hero.TryPreviewPartExPower(role.CultivateData.Groups, pendingParts, out var before, out var after))
                        {
                            error = $"英雄战力预览与正式缓存不一致：{heroIid}";
                            Probe("hero_baseline_mismatch", error);
                            return false;
                        }

                        // Per-hero before and after pairs are kept for the probe log and are not
                        // put into the preview.
                        var heroPower = new DData();
                        heroPower.SetLong("iid", heroIid);
                        heroPower.SetLong("before", before);
                        heroPower.SetLong("after", after);
                        heroPowers.Add(heroPower);
                        extraPower += before;
                        simulatedExtraPower += after;
                    }
                    else if (!unit.IsCastle())
                    {
                        // Other units that are not castles add their configured power unchanged to
                        // both totals; castles add nothing.
                        var normalPower = UnitPowerConfigCategory.Instance.GetPower(unit.UnitId, unit.Quality);
                        extraPower += normalPower;
                        simulatedExtraPower += normalPower;
                    }
                }

                // The before total must equal the team's cached TotalPower.Power exactly.
                // Otherwise the preview is refused rather than returning an after value built on a
                // different base.
                var before64 = extraPower;
                calculatedBefore = before64;
                calculatedAfter = simulatedExtraPower;
                if (role.Team?.TotalPower == null || before64 != role.Team.TotalPower.Power)
                {
                    error = "主线战力缓存尚未同步";
                    Probe("team_baseline_mismatch", error);
                    return false;
                }
                var after64 = simulatedExtraPower;
                // Negative totals are rejected as out of range.
                if (before64 < 0 || after64 < 0)
                {
                    error = "战力超出当前算法支持范围";
                    Probe("power_out_of_range", error);
                    return false;
                }

                // Besides the two totals, the preview carries rid, the target IID ti and the
                // revision tr, which identify the pending result and target state it was computed
                // for.
                preview = new DData();
                preview.SetLong("rid", resultId);
                preview.SetLong("ti", target.IID);
                preview.SetInt("tr", target.PartExRevision);
                preview.SetLong("before", before64);
                preview.SetLong("after", after64);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception becomes a generic error for the caller; the exception itself is
                // passed only to the probe log.
                error = "组件战力暂时无法计算";
                previewException = ex;
                Probe("preview_failed", error);
                return false;
            }
        }

        /// <summary>
        /// Packs the preview state into one DData and writes it through Log.DebugPartExDiag1.
        /// before and after appear only once computed, and error, parts, heroPowers,
        /// cacheDifference and exception details appear only when present. role and owner fall back
        /// to 0 for a null role.
        /// </summary>
        private static void PartExPowerPreviewProbe(Role role, string stage, bool mainTeamOk, bool groupsOk, bool cacheUnitsOk, bool roleReady, bool pendingOk, bool targetFound, string error, DData currentParts, object heroPowers, DData cacheDifference, long activeHeroIid, long? calculatedBefore, long? calculatedAfter, Exception exception = null)
        {
            var probe = new DData();
            probe.SetString("stage", stage);
            probe.SetLong("role", role?.Id ?? 0L);
            probe.SetLong("owner", role?.DomainZone() ?? 0L);
            probe.SetBool("mainTeam", mainTeamOk);
            probe.SetBool("groups", groupsOk);
            probe.SetBool("cacheUnits", cacheUnitsOk);
            probe.SetBool("roleReady", roleReady);
            probe.SetBool("pendingResult", pendingOk);
            probe.SetBool("target", targetFound);
            probe.SetLong("activeHeroIid", activeHeroIid);
            if (calculatedBefore.HasValue) probe.SetLong("before", calculatedBefore.Value);
            if (calculatedAfter.HasValue) probe.SetLong("after", calculatedAfter.Value);
            if (!string.IsNullOrEmpty(error)) probe.SetString("error", error);
            if (currentParts != null) probe.Add("parts", currentParts);
            if (heroPowers != null) probe.Add("heroPowers", heroPowers);
            if (cacheDifference != null) probe.Add("cacheDifference", cacheDifference);
            if (exception != null)
            {
                probe.SetString("exception", exception.GetType().FullName);
                probe.SetString("detail", exception.ToString());
            }
            Log.DebugPartExDiag1($"[PartEx] preview_probe={probe}");
        }

        /// <summary>
        /// Rolls one random part-ex result without storing it. The steps run in a fixed order: save
        /// check, forge and artisan level configs, a weighted pick of the part config among
        /// unlocked slots, level, quality capped by maxQuality, base attributes, quality config,
        /// the current target unit and then refine attributes. Each failure returns false with
        /// result left null.
        /// </summary>
        public static bool TryGeneratePartExResult(this Role role, out DData result, out string error, long taskId = 0, int sequence = 0, Dictionary<string, int> installedAttrCounts = null, int maxQuality = 9)
        {
            result = null;
            error = null;

            if (role?.PartExInfo == null)
            {
                error = "新组件系统存档未初始化";
                return false;
            }

            var levelConfig = PartExForgeLevelConfigCategory.Instance.GetLevelConfig(role.PartExInfo.ForgeLevel);
            if (levelConfig == null)
            {
                error = $"缺少铸造机等级配置：{role.PartExInfo.ForgeLevel}";
                return false;
            }

            var artisanConfig = PartExArtisanLevelConfigCategory.Instance.GetLevelConfig(role.PartExInfo.ArtisanLevel);
            if (artisanConfig == null)
            {
                error = $"缺少工匠等级配置：{role.PartExInfo.ArtisanLevel}";
                return false;
            }

            if (!TrySelectPartExConfig(role, levelConfig.Id, out var selectedConfig, out error))
            {
                return false;
            }

            // Level and quality are rolled independently; a level of 0 or below, or
            // PartExQuality.None, aborts the roll.
            var level = levelConfig.SelectPartLevel();
            var quality = SelectPartExForgeQuality(artisanConfig, maxQuality);
            if (level <= 0 || quality == PartExQuality.None)
            {
                error = $"组件等级或品质生成失败：level={level}, quality={quality}";
                return false;
            }
            var baseConfig = PartExBaseAttrConfigCategory.Instance.GetLevelConfig(level);
            if (baseConfig == null || !baseConfig.SelectBaseAttrs(quality, out var atk, out var defend, out var hp))
            {
                error = $"组件基础属性生成失败：level={level}, quality={quality}";
                return false;
            }

            var qualityConfig = PartExQualityConfigCategory.Instance.GetQualityConfig(quality);
            if (qualityConfig == null)
            {
                error = $"缺少组件品质配置：{quality}";
                return false;
            }

            // The target is the existing unit of the chosen UnitId, or null when there is none. It
            // is looked up before the refine roll so that its own attributes can be taken out of
            // installedAttrCounts.
            if (!TryGetPartExTarget(role, selectedConfig.UnitId, out var targetUnit, out error))
            {
                return false;
            }

            // installedAttrCounts is replaced by an adjusted copy that leaves out the attributes
            // of the unit being replaced; null stays null.
            installedAttrCounts = GetPartExReplacementRefineAttrCounts(installedAttrCounts, targetUnit);
            var refineCount = qualityConfig.SelectRefineCount();
            if (refineCount < 0 || !TryGeneratePartExRefineAttrs(quality, refineCount, out var refineAttrs, out error, installedAttrCounts))
            {
                return false;
            }

            var baseAttrs = new DData();
            baseAttrs.SetFix64("Atk", atk);
            baseAttrs.SetFix64("Defend", defend);
            baseAttrs.SetFix64("Hp", hp);
            // The result records the target IID and revision, both 0 without a target;
            // TryValidatePartExResult later compares them with the live unit, so the result is
            // rejected once the target changes. It also stores taskId, sequence, the quality
            // config's DismantleEssence and the current game time.
            result = PartExResultData.Create(IdGenerater.GenerateId(), selectedConfig.UnitId, level, (int)quality, baseAttrs, refineAttrs, 0, qualityConfig.DismantleEssence, targetUnit?.IID ?? 0L, targetUnit?.PartExRevision ?? 0, taskId, sequence, DateMgr.Game.Now);
            return true;
        }

        /// <summary>
        /// Rolls a result and stores PartExResultData.Clone(result) as the role's PendingResult. It
        /// refuses while a pending result exists or the pending queue is non-empty, so a call never
        /// overwrites an unresolved result. A failed roll leaves PendingResult unchanged.
        /// </summary>
        public static bool TryCreatePartExPendingResult(this Role role, out DData result, out string error, long taskId = 0, int sequence = 0)
        {
            result = null;
            error = null;
            if (role?.PartExInfo == null)
            {
                error = "新组件系统存档未初始化";
                return false;
            }

            var queue = role.PartExInfo.PendingResultQueue;
            if (role.PartExInfo.PendingResult != null || (queue != null && queue.Length > 0))
            {
                error = "已经存在待处理的新组件结果";
                return false;
            }

            if (!role.TryGeneratePartExResult(out result, out error, taskId, sequence))
            {
                return false;
            }

            role.PartExInfo.PendingResult = PartExResultData.Clone(result);
            return true;
        }

        /// <summary>
        /// Validates the stored PendingResult against config and the live target; on success result
        /// is a PartExResultData.Clone of the stored data.
        /// </summary>
        public static bool TryGetPartExPendingResult(this Role role, out DData result, out UnitEns target, out string error)
        {
            return TryValidatePartExResult(role, role?.PartExInfo?.PendingResult, out result, out target, out error);
        }

        /// <summary>
        /// Checks each field of a result against current config and the live target. On failure
        /// result still refers to source, and is null only when source is null, so callers must
        /// rely on the return value rather than on result.
        /// </summary>
        private static bool TryValidatePartExResult(Role role, DData source, out DData result, out UnitEns target, out string error)
        {
            result = source;
            target = null;
            error = null;

            if (result == null)
            {
                error = "当前没有待处理的新组件结果";
                return false;
            }
            // Only structure version 1 is accepted.
            if (result.QueryInt("v", 0) != 1)
            {
                error = $"待处理组件结构版本不匹配：{result.QueryInt("v", 0)}";
                return false;
            }

            var unitId = result.QueryInt("uid", 0);
            var partExConfig = PartExConfigCategory.Instance.GetByUnitId(unitId);
            var unitConfig = UnitConfigCategory.Instance.Get(unitId);
            // uid must name both a part-ex config and a unit config whose UnitType is a part.
            if (partExConfig == null || unitConfig == null || !unitConfig.UnitType.IsPart())
            {
                error = $"待处理结果不是有效的新组件：{unitId}";
                return false;
            }

            var level = result.QueryInt("lv", 0);
            if (level <= 0 || PartExBaseAttrConfigCategory.Instance.GetLevelConfig(level) == null)
            {
                error = $"待处理组件等级无效：{level}";
                return false;
            }

            var quality = (PartExQuality)result.QueryInt("q", 0);
            var qualityConfig = PartExQualityConfigCategory.Instance.GetQualityConfig(quality);
            if (qualityConfig == null)
            {
                error = $"待处理组件品质无效：{quality}";
                return false;
            }

            var baseAttrs = result.QueryData("ba");
            if (baseAttrs == null || baseAttrs.QueryFix64("Atk") < Fix64.zero || baseAttrs.QueryFix64("Defend") < Fix64.zero || baseAttrs.QueryFix64("Hp") < Fix64.zero)
            {
                error = "待处理组件的基础属性无效";
                return false;
            }

            // A missing ra array counts as zero refine attributes, which passes only when the
            // quality's minimum is 0. Example: a minimum of 1 and a maximum of 3 accept 1 to 3
            // entries.
            var refineAttrs = result.QueryDataArray("ra", false) ?? Array.Empty<DData>();
            var minRefineCount = PartExQualityConfigCategory.GetMinRefineCount(quality);
            var maxRefineCount = PartExQualityConfigCategory.GetMaxRefineCount(quality);
            if (refineAttrs.Length < minRefineCount || refineAttrs.Length > maxRefineCount)
            {
                error = $"待处理组件的洗练条数无效：{refineAttrs.Length}";
                return false;
            }

            for (var i = 0; i < refineAttrs.Length; i++)
            {
                var refineAttr = refineAttrs[i];
                var refineId = refineAttr?.QueryInt("id", 0) ?? 0;
                var attr = refineAttr?.QueryString("a", null);
                var value = refineAttr?.QueryFix64("v") ?? Fix64.zero;
                var refineConfig = PartExRefineAttrConfigCategory.Instance.Get(refineId);
                // Each entry's id must resolve to a refine config whose Attr equals the stored a,
                // a must be non-empty, and v must be non-negative. A null entry always fails,
                // since its attr reads as null.
                if (refineConfig == null || refineConfig.Attr != attr || string.IsNullOrEmpty(attr) || value < Fix64.zero)
                {
                    error = $"待处理组件的第{i + 1}条洗练属性无效";
                    return false;
                }
            }

            // Both a positive result id rid and a positive dismantle value de are required.
            if (result.QueryLong("rid", 0) <= 0 || result.QueryInt("de", 0) <= 0)
            {
                error = "待处理组件缺少结果编号或分解收益";
                return false;
            }

            if (!TryGetPartExTarget(role, unitId, out target, out error))
            {
                return false;
            }

            // Without a live target both sides must be 0. A target that was added, removed,
            // replaced by another IID or moved to another revision since the roll fails here.
            var targetIid = target?.IID ?? 0L;
            var targetRevision = target?.PartExRevision ?? 0;
            if (targetIid != result.QueryLong("ti", 0) || targetRevision != result.QueryInt("tr", 0))
            {
                error = $"目标组件已变化：iid={targetIid}, revision={targetRevision}";
                return false;
            }

            result = PartExResultData.Clone(result);
            return true;
        }

        /// <summary>
        /// Weighted pick among the part-ex configs of forgeLevel. BuildPool fills parallel config
        /// and weight lists and returns their total; entries whose slot is locked are removed from
        /// both lists, and their weight is taken off the total.
        /// </summary>
        private static bool TrySelectPartExConfig(Role role, int forgeLevel, out PartExConfig selectedConfig, out string error)
        {
            selectedConfig = null;
            error = null;
            var configs = new List<PartExConfig>();
            var weights = new List<int>();
            var weight = PartExConfigCategory.Instance.BuildPool(forgeLevel, configs, weights);
            // Walking backward means RemoveAt only shifts entries that were already checked, so
            // the two lists stay aligned.
            for (var i = configs.Count - 1; i >= 0; i--)
            {
                var unitId = configs[i].UnitId;
                if (!IsPartExForgeSlotUnlock(role, unitId))
                {
                    weight -= weights[i];
                    configs.RemoveAt(i);
                    weights.RemoveAt(i);
                }
            }

            // Any index outside the remaining list is reported as having no usable pool.
            var index = RandomX.I.Select(weights, weight);
            if (index < 0 || index >= configs.Count)
            {
                error = $"铸造机等级{forgeLevel}没有可用的新组件奖池";
                return false;
            }

            selectedConfig = configs[index];
            return true;
        }

        /// <summary>
        /// Army, Turret and Armor units map to slots 301, 302 and 304; any other unit type, a
        /// missing config or a null role counts as locked.
        /// </summary>
        private static bool IsPartExForgeSlotUnlock(this Role role, int unitId)
        {
            var unitConfig = UnitConfigCategory.Instance.Get(unitId);
            if (role == null || unitConfig == null)
            {
                return false;
            }
            var slotId = unitConfig.UnitType switch
            {
                UnitType.Army => 301,
                UnitType.Turret => 302,
                UnitType.Armor => 304,
                _ => 0
            };
            return slotId != 0 && role.IsSlotUnlock(slotId);
        }

        /// <summary>
        /// Returns a copy of installedAttrCounts with one taken off each attribute the target
        /// already carries. Counts never drop below 0, attributes absent from the dictionary are
        /// ignored, and the caller's dictionary is not modified. Example: {Crit: 2} and a target
        /// holding Crit give {Crit: 1}.
        /// </summary>
        private static Dictionary<string, int> GetPartExReplacementRefineAttrCounts(Dictionary<string, int> installedAttrCounts, UnitEns target)
        {
            if (installedAttrCounts == null || target == null)
            {
                return installedAttrCounts;
            }

            var counts = new Dictionary<string, int>();
            foreach (var pair in installedAttrCounts)
            {
                counts[pair.Key] = pair.Value;
            }

            var refineAttrs = target.PartExRefineAttrs;
            if (refineAttrs != null)
            {
                foreach (var refineAttr in refineAttrs)
                {
                    var attr = refineAttr?.QueryString("a", null);
                    if (!string.IsNullOrEmpty(attr) && counts.TryGetValue(attr, out var count) && count > 0)
                    {
                        counts[attr] = count - 1;
                    }
                }
            }

            return counts;
        }

        /// <summary>
        /// Rolls count refine attributes one at a time, and each Select receives the configs
        /// already chosen in this roll together with installedAttrCounts. A count of 0 returns an
        /// empty array. A single failed pick or value roll discards the whole roll and sets
        /// refineAttrs to null.
        /// </summary>
        private static bool TryGeneratePartExRefineAttrs(PartExQuality quality, int count, out DData[] refineAttrs, out string error, Dictionary<string, int> installedAttrCounts = null)
        {
            error = null;
            var selected = new List<PartExRefineAttrConfig>(count);
            var list = new List<DData>(count);
            for (var i = 0; i < count; i++)
            {
                var refineConfig = PartExRefineAttrConfigCategory.Instance.Select(quality, selected, installedAttrCounts);
                if (refineConfig == null || !refineConfig.SelectValue(quality, out var value))
                {
                    refineAttrs = null;
                    error = $"品质{quality}无法生成第{i + 1}条洗练属性";
                    // The extra hint is appended only when installed counts were supplied.
                    if (installedAttrCounts != null)
                    {
                        error += "，请检查MaxHaveNum、品质权重及重复/互斥配置；本次未扣费";
                    }
                    return false;
                }
                selected.Add(refineConfig);
                list.Add(PartExResultData.CreateRefineAttr(refineConfig.Id, refineConfig.Attr, value));
            }
            refineAttrs = list.ToArray();
            return true;
        }

        /// <summary>
        /// Finds the single live unit of unitId. A null unit list, or a list with no live unit,
        /// returns true with target null; two or more live units fail, because a result can name
        /// only one target.
        /// </summary>
        private static bool TryGetPartExTarget(this Role role, int unitId, out UnitEns target, out string error)
        {
            target = null;
            error = null;
            var iids = role.UnitContainer.GetUnitList(unitId);
            if (iids == null)
            {
                return true;
            }
            foreach (var iid in iids)
            {
                var candidate = role.UnitContainer.GetUnit(iid);
                if (candidate == null)
                {
                    continue;
                }
                if (target != null)
                {
                    error = $"同一个新组件节点存在多个实体：unitId={unitId}";
                    return false;
                }
                target = candidate;
            }
            return true;
        }

        /// <summary>
        /// Progress is the field read by GetBitsValue(1, 16) of the daily record for id;
        /// SetDailyTaskBonus and IsDailyTaskBonus use bit 0 of the same record.
        /// </summary>
        public static int GetDailyTaskProg(this Role self, int id)
        {
            var record = self.GetDailyRecord(DailyRecordType.DailyTaskSubProg, id);
            return record.GetBitsValue(1, 16);
        }

        /// <summary>
        /// Adds prog to the stored progress and caps it at 65535, the largest value 16 bits can
        /// hold. Example: 65530 + 10 gives 65540, which is stored as 65535.
        /// </summary>
        public static void AddDailyTaskProg(this Role self, int id, int prog = 1)
        {
            var record = self.GetDailyRecord(DailyRecordType.DailyTaskSubProg, id);
            prog += record.GetBitsValue(1, 16);
            if (prog > 65535) prog = 65535;

            self.SetDailyRecord(DailyRecordType.DailyTaskSubProg, id, record.SetBitsValue(1, 16, prog), notRefresh: false);
        }

        /// <summary>
        /// Sets progress to 1 only while it is still 0, so existing progress is left alone.
        /// </summary>
        public static void SetDailyTaskProg(this Role self, int id)
        {
            var record = self.GetDailyRecord(DailyRecordType.DailyTaskSubProg, id);
            var bits = record.GetBitsValue(1, 16);
            if (bits == 0)
                self.SetDailyRecord(DailyRecordType.DailyTaskSubProg, id, record.SetBitsValue(1, 16, 1), notRefresh: false);
        }

        /// <summary>
        /// Sets bit 0 of the record, the flag that IsDailyTaskBonus reads, and writes the record
        /// back.
        /// </summary>
        public static void SetDailyTaskBonus(this Role self, int id)
        {
            var record = self.GetDailyRecord(DailyRecordType.DailyTaskSubProg, id);
            record.SetBit(0, true);

            self.SetDailyRecord(DailyRecordType.DailyTaskSubProg, id, record);
        }

        public static bool IsDailyTaskBonus(this Role self, int id)
        {
            var record = self.GetDailyRecord(DailyRecordType.DailyTaskSubProg, id);
            return record.CheckBit(0);
        }

        public static void SetDailyActiveBonus(this Role self, int id)
        {
            self.SetDailyRecord(DailyRecordType.DailyTaskActiveSubPack, id);
        }

        /// <summary>
        /// The active-pack record is compared as a single value rather than bits: every id at or
        /// below the stored value counts as given.
        /// </summary>
        public static bool IsDailyActiveBonus(this Role self, int id)
        {
            return id <= self.GetDailyRecord(DailyRecordType.DailyTaskActiveSubPack);
        }

        public static void RefreshDailyTaskProg(this Role self, int id)
        {
            self.AddExtraMessage(68, id);
        }

        /// <summary>
        /// The record index is the task id minus 1000, so id 1005 uses index 5; the Set, Max and
        /// Get helpers below use the same offset.
        /// </summary>
        public static void AddTaskRecord(this Role self, int id, int value)
        {
            var type = id - 1000;
            self.AddRecord(RecordType.TaskSubProg, type, value);
        }

        public static void SetTaskRecord(this Role self, int id, int value)
        {
            var type = id - 1000;
            self.SetRecord(RecordType.TaskSubProg, type, value);
        }

        /// <summary>
        /// Writes only when value exceeds the stored one, so the record keeps the largest value
        /// seen.
        /// </summary>
        public static void SetTaskMaxRecord(this Role self, int id, int value)
        {
            var type = id - 1000;
            if (value > self.GetRecord(RecordType.TaskSubProg, type))
            {
                self.SetRecord(RecordType.TaskSubProg, type, value);
            }
        }

        public static int GetTaskRecord(this Role self, int id)
        {
            var type = id - 1000;
            return self.GetRecord(RecordType.TaskSubProg, type);
        }

        public static void RefreshTaskProg(this Role self, int id = 0)
        {
            self.AddExtraMessage(67, id);
        }

        public static int GetWeeklyTaskProg(this Role self, int id)
        {
            var record = self.GetWeeklyRecord(WeeklyRecordType.WeeklyTaskSubProg, id);
            return record.GetBitsValue(1, 16);
        }

        /// <summary>
        /// Weekly counterpart of AddDailyTaskProg, using the same field and the same 65535 cap.
        /// </summary>
        public static void AddWeeklyTaskProg(this Role self, int id, int prog = 1)
        {
            var record = self.GetWeeklyRecord(WeeklyRecordType.WeeklyTaskSubProg, id);
            prog += record.GetBitsValue(1, 16);
            if (prog > 65535) prog = 65535;

            self.SetWeeklyRecord(WeeklyRecordType.WeeklyTaskSubProg, id, record.SetBitsValue(1, 16, prog), notRefresh: false);
        }

        /// <summary>
        /// Sets weekly progress to 1 only while it is still 0.
        /// </summary>
        public static void SetWeeklyTaskProg(this Role self, int id)
        {
            var record = self.GetWeeklyRecord(WeeklyRecordType.WeeklyTaskSubProg, id);
            var bits = record.GetBitsValue(1, 16);
            if (bits == 0)
                self.SetWeeklyRecord(WeeklyRecordType.WeeklyTaskSubProg, id, record.SetBitsValue(1, 16, 1), notRefresh: false);
        }
    }
}
