/*
 * Grants and removes a role's units, special units, items, equipment, cosmetic figure items,
 * dresses, titles, shapes and emblems, as extension methods on Role. Most adders look the class id
 * up in its config category and return early on a missing config or a non-positive amount. They
 * then change the role's container and record a reward entry and a log line, so reward and log
 * cover only what was actually stored. AddItem first passes its input through PreAddItem, which
 * can hand special ids to other systems or lower the amount. It then stacks under the config's
 * Limit within a bag of 500 used slots and spills the rest to the overflow bag. The two public
 * unit removers share RemoveUnitInternal, which clears team, link, resonance and equipment ties
 * before deleting the unit.
 */
namespace ETHotfix
{
    using ETModel;
    using System;
    using System.Collections.Generic;
    public static partial class RoleExtension
    {
        /// <summary>
        /// Creates amount special units of classId and leaves iid holding the id of the last one
        /// created. It returns false and creates nothing when amount is not positive or the config
        /// is missing. It also returns false for a non-hero unit that role.UnitContainer already
        /// holds. Example: a hero config with amount 3 runs the loop three times, giving three ids,
        /// three reward entries and three log lines, and iid ends as the third id.
        /// </summary>
        public static bool AddSpecialUnit(this Role role, ref long iid, int classId, int amount, string logFrom, int ensType, int magicType = 0, int quality = 0)
        {
            if (amount <= 0)
            {
                return false;
            }
            UnitConfig unitConfig = UnitConfigCategory.Instance.Get(classId);
            if (unitConfig == null)
            {
                return false;
            }
            // Non-hero units are unique. A duplicate is rejected, and any larger amount is cut to
            // a single copy.
            if (!unitConfig.IsHero)
            {
                if (role.UnitContainer.HasUnit(classId))
                {
                    return false;
                }
                amount = 1;
            }
            // A requested quality below the configured base quality is raised to the base, so a
            // unit is never created under its config's quality.
            if (quality.IsQualitySmaller(unitConfig.Quality))
            {
                quality = unitConfig.Quality;
            }
            for (int i = 0; i < amount; i++)
            {
                DData dData = new DData();
                iid = role.BuildIID();
                dData.Set("UnitId", classId);
                // The "Q" override is written only when the quality differs from the config, so
                // units at base quality carry no "Q" key in their DData.
                if (quality != unitConfig.Quality)
                {
                    dData.Set("Q", quality);
                }
                // The "t" key is stored only for positive ensType, so zero or negative values
                // leave the unit without it.
                if (ensType > 0)
                {
                    dData.SetInt("t", ensType);
                }
                // The unit is stored in role.SpecialUnit under iid.UID(). The reward at the next
                // line is keyed by the same iid.
                UnitEns unitEns = role.SpecialUnit.New(iid.UID(), dData) as UnitEns;
                role.AddReward(iid, classId, 1, magicType);
                // GetCount runs after New, so the logged count already includes the unit just
                // created.
                role.LogSpecialUnit(unitEns, role.SpecialUnit.GetCount(classId), 1, logFrom, true);
            }
            return true;
        }
        /// <summary>
        /// Applies the side effects of owning a unit of classId. These are the player's new-unit
        /// handling, a quality refresh, an optional resonance refresh, the unit's head icon and the
        /// first-gain push. A quality of 0 or less falls back to the config's quality. classId is
        /// expected to resolve to a UnitConfig, because the result is used without a check.
        /// </summary>
        public static void GainUnit(this Role role, int classId, int quality = 0, int num = 1, bool noRecord = false)
        {
            UnitConfig unitConfig = UnitConfigCategory.Instance.Get(classId);
            role.Player.GainNewUnit(unitConfig);
            role.Player.AfterRefreshUnitQuality(unitConfig, quality > 0 ? quality : unitConfig.Quality, noRecord);
            // The resonance level is refreshed only for Orange-or-higher units, and only when the
            // resonance unit level is already above 1.
            if (unitConfig.Quality.IsQualityGreaterOrEqual(ETModel.Quality.Orange) && role.ResonanceInfo.UnitLevel > 1)
            {
                role.RefreshResonateLevel(true);
            }
            int unitIcon = FigureItemConfigCategory.Instance.GetUnitIcon(classId);
            // Unlocks the head icon tied to this unit only if one is configured (positive id) and
            // the profile lacks it, so repeated gains do not set it again.
            if (unitIcon > 0 && !role.Profile.HasHeadIcon(unitIcon))
            {
                role.Profile.SetGotHeadIcon(unitIcon);
            }
            // The record 1509 check runs before AddRecord below, so it sees the state before this
            // call. Swapping the two would make the first-gain branch never fire. With noRecord
            // true the record is never written, so the gift-pack push can run again on later gains
            // of the same unit.
            if (!role.HasRecord(1509, classId))
            {
                GiftPackComponentSystem.TryPushHeroGain(SingleComponent<ETModel.GiftPackComponent>.Instance, role, classId);
                if (!noRecord)
                {
                    PlayerProfileSystem.AddWorldTreeFirstUnit(role.Profile, unitConfig);
                }
            }
            if (!noRecord)
            {
                role.AddRecord(1509, classId, num, null);
            }
        }
        /// <summary>
        /// Looks up the dismiss config under key 2 + quality, so quality 3 reads key 5. When that
        /// key has no config, nothing is granted at all. Otherwise the unit is registered through
        /// GainUnit with default quality and count, then three bonuses are paid from the config's
        /// DismissCoin, HeroDust and UnitExp fields.
        /// </summary>
        public static void AutoDimissUnit(this Role role, int unitId, int quality, string logFrom)
        {
            UnitDismissConfig unitDismissConfig = UnitDismissConfigCategory.Instance.Get(2 + quality);
            if (unitDismissConfig != null)
            {
                GainUnit(role, unitId);
                GiveBonus(role, 1017, unitDismissConfig.DismissCoin, logFrom, 0, 0);
                GiveBonus(role, 1239, unitDismissConfig.HeroDust, logFrom, 0, 0);
                GiveBonus(role, 1012, unitDismissConfig.UnitExp, logFrom, 0, 0);
            }
        }
        /// <summary>
        /// Full removal, which also strips the unit from saved team presets when it is a hero.
        /// </summary>
        public static void RemoveUnit(this Role role, long iid, string logFrom, bool giveBonus = true, bool rollbackHoly = true)
        {
            RemoveUnitInternal(role, iid, logFrom, giveBonus, rollbackHoly, true);
        }
        /// <summary>
        /// Same removal as RemoveUnit, but team presets keep their references to the unit.
        /// </summary>
        public static void RemoveUnitWithoutTeamPreset(this Role role, long iid, string logFrom, bool giveBonus = true, bool rollbackHoly = true)
        {
            RemoveUnitInternal(role, iid, logFrom, giveBonus, rollbackHoly, false);
        }
        /// <summary>
        /// Steps run in this order: preset cleanup, team and home-guard detach, rebirth and
        /// rollbacks, link unbinding, throne and emblem removal, resonance handling, and container
        /// removal. Detaching happens while the UnitEns still exists, and removal from
        /// UnitContainer comes last, followed by the resonance refresh and the log. An unknown iid
        /// returns with no changes.
        /// </summary>
        private static void RemoveUnitInternal(Role role, long iid, string logFrom, bool giveBonus, bool rollbackHoly, bool cleanTeamPreset)
        {
            UnitEns role_Unit = role.GetUnit(iid);
            if (role_Unit == null)
            {
                return;
            }
            // A null config makes the conditional chain yield null, which is not true, so the
            // preset cleanup is skipped instead of throwing.
            if (cleanTeamPreset && role_Unit.Config()?.UnitType.IsHero() == true)
            {
                HashSet<long> removedIids = new HashSet<long> { iid };
                foreach (TeamPresetEns entity in role.TeamPresets.Values)
                {
                    // The mapping lambda turns a reference equal to iid into the removed unit's
                    // UnitId and any other value into 0. A preset is rewritten only when changed
                    // is true. In that case its Teams are replaced, SchemaVersion is set to 2 and
                    // Version is incremented, and presets left untouched keep their version.
                    List<DData> cleaned = TeamPresetSnapshotService.RemoveUnitReferences(entity.Teams, removedIids, out bool changed, value => value == iid ? role_Unit.UnitId : 0);
                    if (changed)
                    {
                        entity.Teams = cleaned;
                        entity.SchemaVersion = 2;
                        entity.Version++;
                    }
                }
            }
            role.TeamDown(role_Unit);
            role.HomeGuardInfo.DownUnit(role_Unit.IID);
            UnitType unitType = UnitConfigCategory.Instance.GetUnitType(role_Unit.UnitId);
            // Part units skip rebirth and both rollbacks below. They still go through link,
            // throne, emblem and resonance cleanup.
            if (!unitType.IsPart())
            {
                role.Player.RebirthUnit(iid, false, true, giveBonus);
                // For a Holy-or-higher unit, the holy item is rolled back only if this is the last
                // copy of its UnitId, or if no other copy has at least this unit's quality.
                // Example: removing a Holy copy while another copy of equal or higher quality
                // exists sets flag, so nothing is rolled back. The parameter rollbackHoly is
                // reused to hold this decision.
                if (rollbackHoly && role_Unit.Quality.IsQualityGreaterOrEqual(Quality.Holy))
                {
                    rollbackHoly = false;
                    List<long> list = role.GetUnitList(role_Unit.UnitId);
                    // A count of 1 or less means the unit being removed is the only copy listed,
                    // so the rollback goes ahead.
                    if (list.Count <= 1)
                    {
                        rollbackHoly = true;
                    }
                    else
                    {
                        bool flag = false;
                        for (int i = 0; i < list.Count; i++)
                        {
                            long iID = list[i];
                            // The unit being removed is skipped, so it cannot count as a surviving
                            // copy of equal quality.
                            if (iID != iid)
                            {
                                UnitEns unit = role.GetUnit(iID);
                                if (role_Unit.Quality.IsQualitySmallerOrEqual(unit.Quality))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                        rollbackHoly = !flag;
                    }
                    if (rollbackHoly)
                    {
                        role.Player.RollbackHolyItem(role_Unit.UnitId, logFrom);
                    }
                }
                // Awaken rollback is decided apart from the holy decision. It applies to any
                // removed non-part unit of Gold or higher.
                if (role_Unit.Quality.IsQualityGreaterOrEqual(Quality.Gold))
                {
                    role.Player.RollbackAwaken(role_Unit.IID);
                }
            }
            // Link and Linked are cleared on both sides, so the partner unit no longer points at
            // the removed iid.
            if (role_Unit.Linked > 0)
            {
                UnitEns unit2 = role.GetUnit(role_Unit.Linked);
                unit2.Link = 0;
                role_Unit.Linked = 0;
            }
            if (role_Unit.Link > 0)
            {
                UnitEns unit3 = role.GetUnit(role_Unit.Link);
                unit3.Linked = 0;
                role_Unit.Link = 0;
            }
            // For spirit-realm links, the partner looked up through SpiritRealmLinked is
            // null-checked. After its back-reference is cleared, it recomputes its spirit-realm
            // link state and growth.
            if (role_Unit.SpiritRealmLinked > 0)
            {
                UnitEns unit4 = role.GetUnit(role_Unit.SpiritRealmLinked);
                role_Unit.SpiritRealmLinked = 0;
                if (unit4 != null)
                {
                    unit4.SpiritRealmLink = 0;
                    unit4.RefreshSpiritRealmLink();
                    unit4.RefreshGrow();
                }
            }
            if (role_Unit.SpiritRealmLink > 0)
            {
                UnitEns unit5 = role.GetUnit(role_Unit.SpiritRealmLink);
                unit5.SpiritRealmLinked = 0;
                role_Unit.SpiritRealmLink = 0;
            }
            // Unequips the throne and both emblem slots before the unit leaves the container,
            // passing the unit's IID to each call.
            role.Player.TakeOffThrone(role_Unit.IID, true);
            role.Player.TakeOffEmblem(role_Unit.EmblemSlot1, role_Unit.IID, true);
            role.Player.TakeOffEmblem(role_Unit.EmblemSlot2, role_Unit.IID, true);
            // Resonance membership is read before ResonateUnitDown and before removal. The hero
            // resonance refresh after removal depends on whether the unit was in resonance when
            // removal began.
            bool num = role.ResonanceInfo.UnitInResonance(iid);
            // Only units for which IsNormal holds are taken down from resonance here.
            if (role_Unit.IsNormal())
            {
                role.Player.ResonateUnitDown(iid);
            }
            role.AddExtraMessage(56);
            role.UnitContainer.Remove(iid.UID());
            // The level limit is refreshed on every removal. The heavier hero resonance refresh
            // runs only when the removed unit was in resonance.
            role.ResonanceInfo.RefreshLevelLimit();
            if (num)
            {
                role.ResonanceInfo.RefreshHeroResonance(true);
            }
            // The count is read after Remove, so the log records how many copies of this UnitId
            // remain.
            role.LogUnit(role_Unit, role.UnitContainer.GetCount(role_Unit.UnitId), 1, logFrom, false);
        }
        /// <summary>
        /// Removal for special units is shorter. The unit is only taken off its team, deleted from
        /// role.SpecialUnit and logged with the remaining count. An unknown iid is ignored.
        /// </summary>
        public static void RemoveSpecialUnit(this Role role, long iid, string logFrom)
        {
            UnitEns specialUnit = role.SpecialUnit.GetSpecialUnit(iid);
            if (specialUnit == null)
            {
                return;
            }
            role.TeamDown(specialUnit);
            role.SpecialUnit.Remove(iid.UID());
            role.LogUnit(specialUnit, role.SpecialUnit.GetCount(specialUnit.UnitId), 1, logFrom, false);
        }
        /// <summary>
        /// A non-positive amount grants nothing. Collection chips get one special case when they
        /// come from the log source compared below. If the collection already exists at max star
        /// for its quality and auto-decompose is on, the chips become the decompose item instead.
        /// Example: DItemNum 10 with amount 3 gives 30 of DItem, plus a reward entry of magic type
        /// 5 for the chips. Every other case adds the chips as ordinary items.
        /// </summary>
        public static void AddChips(this Role role, int classId, int amount, string logFrom, int magicType = 0)
        {
            if (amount > 0)
            {
                ChipType chipType = ItemConfigCategory.Instance.GetChipType(classId);
                if (chipType == ChipType.Collection)
                {
                    int pieceItemId = ItemHelper.GetPieceItemId(classId);
                    CollectionEns collectionEns = role.Collections.Get(pieceItemId);
                    if (logFrom == "遗迹抽奖" && collectionEns != null)
                    {
                        CollectionGrowConfig collectionGrowConfig = CollectionGrowConfigCategory.Instance.Get(collectionEns.GetQuality());
                        if (collectionEns.Star >= collectionGrowConfig.MaxStar && role.CollectionStele.AutoDecompose)
                        {
                            CollectionConfig collectionConfig = CollectionConfigCategory.Instance.Get(pieceItemId);
                            GiveBonus(role, collectionConfig.DItem, collectionConfig.DItemNum * amount, "收藏品分解", 1, 0);
                            role.Rewards.Add(classId, amount, 5);
                            return;
                        }
                    }
                    role.AddItem(classId, amount, logFrom, magicType);
                    return;
                }
                role.AddItem(classId, amount, logFrom, magicType);
            }
        }
        /// <summary>
        /// True only when the collection exists and its Star has reached MaxStar for its quality. A
        /// missing collection gives false.
        /// </summary>
        private static bool CheckArtifactFullStar(this Role role, int artifactId)
        {
            CollectionEns collectionEns = role.Collections.Get(artifactId);
            if (collectionEns != null)
            {
                int quality = collectionEns.GetQuality();
                CollectionGrowConfig collectionGrowConfig = CollectionGrowConfigCategory.Instance.Get(quality);
                return collectionEns.Star >= collectionGrowConfig.MaxStar;
            }
            return false;
        }
        /// <summary>
        /// Resolves itemId to its shape first. It is true only when the role owns that shape and
        /// its Star has reached the config's max.
        /// </summary>
        private static bool CheckShapeFullStar(this Role role, int itemId)
        {
            int shape = ShapesConfigCategory.Instance.GetShape(itemId);
            ShapeEns shapeEns = role.ShapeContainer.Get(shape);
            if (shapeEns != null)
            {
                ShapesConfig shapesConfig = ShapesConfigCategory.Instance.Get(shape);
                return shapeEns.Star >= shapesConfig.GetMaxStar();
            }
            return false;
        }
        /// <summary>
        /// Grants one cosmetic figure item, chosen by ChildType. Type 1 is a head icon, 2 a head
        /// frame, 3 a chat frame and 6 a title. Any other type logs an error and grants nothing.
        /// Types 1 to 3 share the reward and log tail after the switch. Type 6 returns early
        /// because AddAppellation writes its own reward and log.
        /// </summary>
        public static void AddFigureItem(this Role role, int classId, string logFrom, int magicType = 0, long seed = 0)
        {
            FigureItemConfig figureItemConfig = FigureItemConfigCategory.Instance.Get(classId);
            if (figureItemConfig == null)
            {
                Log.Error($"Bad item of {classId} when {"AddFigureItem"}");
                return;
            }
            switch (figureItemConfig.ChildType)
            {
                case 1:
                    // A duplicate head icon or chat frame is refused with a warning, so no reward
                    // entry or log is written.
                    if (role.Profile.HasHeadIcon(classId))
                    {
                        Log.Warning($"重复获得头像：{classId}");
                        return;
                    }
                    role.Profile.SetGotHeadIcon(classId);
                    DA.LogFigure(role.Player, 3, classId, 1);
                    break;
                case 2:
                    {
                        FigureItemConfig figureItemConfig2 = FigureItemConfigCategory.Instance.Get(classId);
                        // An owned head frame may be granted again only when it is time-limited.
                        // SetGotHeadFrame returning false also aborts before any reward or log.
                        if (role.Profile.HasHeadFrame(classId) && figureItemConfig2?.IsTimeLimit() != true)
                        {
                            Log.Warning($"重复获得头像框：{classId}");
                            return;
                        }
                        // seed is narrowed to int for the frame call. For titles, at case 6, the
                        // full long is passed as the time argument.
                        if (!role.Profile.SetGotHeadFrame(classId, (int)seed))
                        {
                            return;
                        }
                        DA.LogFigure(role.Player, 1, classId, 1);
                        break;
                    }
                case 3:
                    if (role.Profile.HasChatFrame(classId))
                    {
                        Log.Warning($"重复获得聊天气泡：{classId}");
                        return;
                    }
                    role.Profile.SetGotChatFrame(classId);
                    DA.LogFigure(role.Player, 2, classId, 1);
                    break;
                case 6:
                    role.AddAppellation(classId, logFrom, 0, seed);
                    return;
                default:
                    Log.Error($"Not support of {"FigureItemType"}({figureItemConfig.ChildType})");
                    return;
            }
            role.AddReward(classId, 1, magicType);
            role.LogItem(classId, 1, 1, logFrom, true);
        }
        /// <summary>
        /// Grants a dress keyed by its config's SaveKey. For a dress already owned, it pays the
        /// conversion item when ConvItem and ConvNum are both positive, and otherwise logs an
        /// error. Either way the item log is written with 2 in place of the usual 1, and the method
        /// returns before any ownership change.
        /// </summary>
        public static void AddDressItem(this Role role, int classId, string logFrom, int magicType = 0)
        {
            UnitDressConfig unitDressConfig = UnitDressConfigCategory.Instance.Get(classId);
            if (unitDressConfig == null)
            {
                Log.Error("The prop does not exist");
                return;
            }
            if (role.Profile.GetHaveDress(unitDressConfig.SaveKey))
            {
                if (unitDressConfig.ConvItem > 0 && unitDressConfig.ConvNum > 0)
                {
                    GiveBonus(role, unitDressConfig.ConvItem, unitDressConfig.ConvNum, "转化皮肤", 1, 0);
                    // magicType 1 suppresses the reward entry for the converted dress, as in the
                    // equip and emblem adders below.
                    if (magicType != 1)
                    {
                        role.AddReward(classId, 1, 8);
                    }
                }
                else
                {
                    role.LogError($"already own {"UnitDressConfig"} of {classId}");
                }
                role.LogItem(classId, 2, 1, logFrom, true);
                return;
            }
            // A new dress also unlocks its linked head icon if missing, refreshes the dress
            // attribute bonus and sends extra message 11 with 31.
            role.Profile.AddDress(unitDressConfig.SaveKey);
            int unitIcon = FigureItemConfigCategory.Instance.GetUnitIcon(classId);
            if (unitIcon > 0 && !role.Profile.HasHeadIcon(unitIcon))
            {
                role.Profile.SetGotHeadIcon(unitIcon);
            }
            role.CultivateData.RefreshDressAddtionAttr();
            role.AddExtraMessage(11, 31L);
            role.AddReward(classId, 1, magicType);
            role.LogItem(classId, 1, 1, logFrom, true);
        }
        /// <summary>
        /// Takes back a dress the profile owns and returns false when removeKey is not owned. If
        /// unit unitid has any dress set, it is reset to 0 without comparing it to removeKey. The
        /// current team's copy of that unit, when present, refreshes its dress. Ownership is then
        /// cleared and attributes refreshed, as in AddDressItem's grant path.
        /// </summary>
        public static bool RecoveryDressItem(this Role role, int removeKey, int unitid)
        {
            if (!role.Profile.GetHaveDress(removeKey))
            {
                Log.Error($"玩家{role.Guid}没有皮肤{removeKey}");
                return false;
            }
            if (role.Profile.GetDress(unitid) != 0)
            {
                role.Profile.SetDress(unitid, 0);
                TeamEns team = role.GetTeam();
                if (team != null)
                {
                    UnitEns unitByUnitId = team.GetUnitByUnitId(unitid);
                    if (unitByUnitId != null)
                    {
                        unitByUnitId.RefreshDress();
                    }
                }
            }
            PlayerProfile.HaveDress.Set(role.Profile, removeKey, false);
            role.CultivateData.RefreshDressAddtionAttr();
            role.AddExtraMessage(11, 31L);
            Log.Error($"玩家{role.Guid}回收皮肤{removeKey}成功！！！");
            return true;
        }
        /// <summary>
        /// Grants a title, rejecting any config whose ChildType is not 6. With rec true,
        /// TryRecoveryAppellation runs before ownership is checked. An owned permanent title is
        /// refused with a warning and writes no reward or log. Otherwise the method ends with the
        /// extra message, the reward and the log, even when no branch changed the title.
        /// </summary>
        public static void AddAppellation(this Role role, int classId, string logFrom, int magicType = 0, long time = 0, bool rec = true)
        {
            FigureItemConfig figureItemConfig = FigureItemConfigCategory.Instance.Get(classId);
            if (figureItemConfig == null || figureItemConfig.ChildType != 6)
            {
                Log.Error($"Bad item of {classId} when {"AddAppellation"}");
                return;
            }
            if (rec)
            {
                TryRecoveryAppellation(role);
            }
            AppellationEns appellationEns = role.Appellation.GetEns(figureItemConfig.Id);
            if (appellationEns != null)
            {
                if (!figureItemConfig.IsTimeLimit())
                {
                    Log.Warning($"重复获得无现时称号：{classId}");
                    return;
                }
                // For an owned title of TimeLimitType 1, a time between 1 and TimeLimit - 1
                // extends Time by TimeLimit - time. Example: TimeLimit 100 and time 30 add 70. A
                // time of 0 adds nothing.
                int timeLimitType = figureItemConfig.TimeLimitType;
                if (timeLimitType == 1 && time < figureItemConfig.TimeLimit && time > 0)
                {
                    appellationEns.Time += figureItemConfig.TimeLimit - (int)time;
                }
            }
            else
            {
                // For a new title, type 0 has no expiry set. Type 1 rejects a time at or beyond a
                // positive TimeLimit, then sets Time to Now + TimeLimit - time. Example: Now 1000,
                // TimeLimit 100 and time 30 give 1070. Type 2 takes Time from the config's value
                // for this player. Other types create no entity.
                switch (figureItemConfig.TimeLimitType)
                {
                    case 0:
                        appellationEns = role.Appellation.New(classId.ToString(), new DData()) as AppellationEns;
                        break;
                    case 1:
                        if (time >= figureItemConfig.TimeLimit && figureItemConfig.TimeLimit > 0)
                        {
                            Log.Error($"Bad item of {classId} when {"AddAppellation"}");
                            return;
                        }
                        appellationEns = role.Appellation.New(classId.ToString(), new DData()) as AppellationEns;
                        if (figureItemConfig.TimeLimit > 0)
                        {
                            appellationEns.Time = DateMgr.Game.Now + figureItemConfig.TimeLimit - ((time > 0) ? ((int)time) : 0);
                        }
                        break;
                    case 2:
                        appellationEns = role.Appellation.New(classId.ToString(), new DData()) as AppellationEns;
                        appellationEns.Time = (int)figureItemConfig.GetTimeLimitValue(role.Player);
                        break;
                }
            }
            role.AddExtraMessage(87);
            role.AddReward(classId, 1, magicType);
            role.LogItem(classId, 1, 1, logFrom, true);
        }
        /// <summary>
        /// Writes only a reward entry. No inventory, record or log changes are made.
        /// </summary>
        public static void AddFakeItem(this Role role, int classId, int amount, string logFrom, int magicType = 0)
        {
            role.AddReward(classId, amount, magicType);
        }
        /// <summary>
        /// Runs before AddItem stores anything. It returns 0 when the id was handled elsewhere, so
        /// AddItem stops, and otherwise returns the amount to store. Checks run in order: boxes, id
        /// 1019, activity, theme and week-card items, then ids 7062 and 7063. Id 1032 is the
        /// exception, since it triggers AddLegionActive and still returns the amount to be stored.
        /// </summary>
        private static int PreAddItem(this Role role, int classId, int amount, string logFrom, int magicType = 0)
        {
            ItemConfig itemConfig = ItemConfigCategory.Instance.Get(classId);
            if (itemConfig == null)
            {
                role.LogError($"Bad item({classId}) to add, please check!!!");
                return 0;
            }
            // A box whose config is not marked IsUse is opened at once through UseBox instead of
            // entering the bag.
            if (!itemConfig.IsUse && BoxConfigCategory.Instance.Exists(classId))
            {
                role.UseBox(classId, amount, logFrom, out var _, magicType, false);
                return 0;
            }
            if (classId == 1019)
            {
                role.AddAdventureExp(amount, logFrom, magicType);
                return 0;
            }
            if (ActivitiesConfigCategory.Instance.ContainsItem(classId))
            {
                role.AddActivityItem(classId, amount, logFrom, magicType);
                return 0;
            }
            if (ThemesConfigCategory.Instance.ContainsItem(classId))
            {
                role.AddThemeItem(classId, amount, logFrom, magicType);
                return 0;
            }
            if (ThemeWeekCardConfigCategory.Instance.ContainsItem(classId))
            {
                role.AddWeekCard(classId, amount, logFrom, magicType);
                return 0;
            }
            if (classId == 7062 || classId == 7063)
            {
                // If no handler is registered, the tokens are dropped and 0 is returned, so
                // nothing is stored.
                CampWarServiceProxy handler = PlayServiceSystem.GetHandler<CampWarServiceProxy>(SingleComponent<PlayServiceComponent>.Instance, 81);
                if (handler == null)
                {
                    return 0;
                }
                handler.AddToken(role, classId, amount, logFrom, magicType);
                return 0;
            }
            if (classId == 1032)
            {
                role.AddLegionActive(amount, logFrom);
            }
            // Id 1271 is capped at the player's maximum. Example: max 100, held 95 and amount 10
            // leave 5. If the role already holds more than the max, the result is negative and
            // AddItem's check stops the add.
            if (classId == 1271)
            {
                int maxRewardBoardPoints = role.Player.GetMaxRewardBoardPoints();
                int itemNum = role.GetItemNum(classId);
                if (itemNum + amount > maxRewardBoardPoints)
                {
                    amount = maxRewardBoardPoints - itemNum;
                }
            }
            return amount;
        }
        /// <summary>
        /// Stores an item after the review-hide check, the config check and PreAddItem. When Limit
        /// is positive, existing stacks below Limit are filled first. New stacks follow, each using
        /// one of 500 - GetUsedSpace() free slots unless NoSpace, and the rest goes to the overflow
        /// bag. Example: Limit 99, one stack at 90, amount 120 and one free slot. The old stack
        /// takes 9, a new stack takes 99 and 12 overflow, so 108 are counted as added.
        /// </summary>
        public static void AddItem(this Role role, int classId, int amount, string logFrom, int magicType = 0)
        {
            if (amount <= 0)
            {
                return;
            }
            if (SingleComponent<ItemHelper>.Instance.HideInReview(role.Player, classId))
            {
                return;
            }
            ItemConfig itemConfig = ItemConfigCategory.Instance.Get(classId);
            if (itemConfig == null)
            {
                role.LogError($"Bad item({classId}) to add, please check!!!");
                return;
            }
            amount = PreAddItem(role, classId, amount, logFrom, magicType);
            if (amount <= 0)
            {
                return;
            }
            int num = 0;
            if (itemConfig.Limit > 0)
            {
                int num2 = itemConfig.Limit;
                int num3 = amount;
                List<ItemEns> list = role.Items.FindByClassId(classId, false);
                if (list != null)
                {
                    foreach (ItemEns item in list)
                    {
                        if (item.Amount < num2)
                        {
                            int num4 = Math.Min(num3, num2 - item.Amount);
                            num3 -= num4;
                            item.Amount += num4;
                            role.AddExtraMessage(27, item.IID);
                        }
                        if (num3 <= 0)
                        {
                            break;
                        }
                    }
                }
                if (num3 > 0)
                {
                    // NoSpace items ignore the 500-slot capacity, because int.MaxValue allows as
                    // many new stacks as needed.
                    int num5 = (itemConfig.NoSpace ? int.MaxValue : (500 - role.GetUsedSpace()));
                    while (num5 > 0)
                    {
                        int num6 = Math.Min(num3, num2);
                        // Limited stacks get fresh keys from BuildGUID, so several stacks of one
                        // classId can coexist. Unlimited items below use classId.UID(), giving one
                        // entry per classId.
                        role.Items.Add(role.BuildGUID(), new DData("ClassId", classId, "num", num6));
                        num5--;
                        num3 -= num6;
                        if (num3 <= 0)
                        {
                            break;
                        }
                    }
                    if (num3 > 0)
                    {
                        role.AddToOverflowBag(classId, num3, magicType);
                    }
                }
                num = amount - num3;
            }
            else
            {
                // Without a Limit, an existing entry grows with no space check. A new entry needs
                // a free slot unless NoSpace, or the whole amount overflows.
                ItemEns item2 = role.GetItem(classId);
                if (item2 != null)
                {
                    item2.Amount += amount;
                    role.AddExtraMessage(27, item2.IID);
                    num = amount;
                }
                else if (!itemConfig.NoSpace && role.GetUsedSpace() >= 500)
                {
                    role.AddToOverflowBag(classId, amount, magicType);
                }
                else
                {
                    role.Items.Add(classId.UID(), new DData("ClassId", classId, "num", amount));
                    num = amount;
                }
            }
            // Only the amount that reached the bag earns a reward entry and a log line. Overflowed
            // quantities are passed to AddToOverflowBag with the magicType.
            if (num > 0)
            {
                role.AddReward(classId, num, magicType);
                role.LogItem(classId, role.GetItemNum(classId), num, logFrom, true);
            }
        }
        /// <summary>
        /// Adds equipment, first raising record 1001 to this item's quality if it is higher.
        /// Gold-or-higher equips are stored one entry each, so they need amount free slots. Lower
        /// equips stack through AddBagEquip, so the check needs only one slot. If free space falls
        /// short, the excess goes to overflow. Example: Gold, amount 5, 2 free slots gives 3
        /// overflowed and 2 created. Below Gold with 0 free slots, the whole amount overflows.
        /// </summary>
        public static void AddEquip(this Role role, int classId, int amount, string logFrom, int magicType = 0)
        {
            if (amount <= 0)
            {
                return;
            }
            ItemConfig itemConfig = ItemConfigCategory.Instance.Get(classId);
            if (itemConfig == null)
            {
                role.LogError($"Bad equip({classId}) to add, please check!!!");
                return;
            }
            if (itemConfig.Quality > role.GetRecord(1001))
            {
                role.SetRecord(1001, itemConfig.Quality, null);
            }
            int num = ((itemConfig.Quality.IsQualityGreaterOrEqual(Quality.Gold) ? amount : 1));
            int num2 = 500 - role.GetUsedSpace();
            if (num2 < num)
            {
                // Free space can be negative when used space exceeds 500, so it is clamped to 0
                // before computing the overflow.
                int num3 = Math.Max(num2, 0);
                role.AddToOverflowBag(classId, amount - num3, magicType);
                amount = num3;
            }
            if (amount > 0)
            {
                ETModel.Quality itemQuality = ItemConfigCategory.Instance.GetItemQuality(classId);
                for (int i = 0; i < amount; i++)
                {
                    EquipEns equipEns;
                    if (itemQuality.IsGreaterOrEqual(ETModel.Quality.Gold))
                    {
                        // Each Gold-or-higher equip gets its own generated id and starts at lv 1.
                        long key = IdGenerater.GenerateId();
                        equipEns = role.Equips.New(key.UID(), new DData("ClassId", classId, "num", 1, "lv", 1)) as EquipEns;
                    }
                    else
                    {
                        equipEns = role.AddBagEquip(classId);
                    }
                    if (magicType != 1)
                    {
                        role.Rewards.Add(equipEns.IID, equipEns.ClassId, 1, magicType);
                    }
                    // The two synthesis log sources log with kind 3, and every other source uses
                    // kind 1.
                    if (logFrom == "装备合成" || logFrom == "装备一键合成")
                    {
                        role.LogEquip(equipEns, role.Equips.GetCount(classId), 1, logFrom, 3, true);
                    }
                    else
                    {
                        role.LogEquip(equipEns, role.Equips.GetCount(classId), 1, logFrom, 1, true);
                    }
                }
                // Records and task progress are counted only for equips actually created, after
                // overflow, and not for the overflowed part.
                if (itemConfig.Quality.IsQualityGreaterOrEqual(ETModel.Quality.Gold))
                {
                    role.AddTaskRecord(1120, amount);
                }
                role.AddRecord(1502, itemConfig.Quality, amount, null);
                role.RefreshTaskProg(1050);
            }
        }
        /// <summary>
        /// Lower-quality equips share one entry per classId, keyed by classId.UID(), and a repeat
        /// grant adds 1 to Amount. isLock can only set the lock and never clears an existing one.
        /// </summary>
        public static EquipEns AddBagEquip(this Role role, int classId, bool isLock = false)
        {
            string key = classId.UID();
            EquipEns equipEns;
            if (role.Equips.Contains(key))
            {
                equipEns = role.Equips.Get(classId);
                equipEns.Amount++;
            }
            else
            {
                equipEns = (role.Equips.New(key, new DData("ClassId", classId, "num", 1)) as EquipEns);
            }
            if (isLock)
            {
                equipEns.Lock = isLock;
            }
            return equipEns;
        }
        /// <summary>
        /// Rolls amount draws from the item's random table, passing whether slot 201 is unlocked.
        /// It grants each resulting class id and count through AddItemByClassId. A null roll result
        /// grants nothing.
        /// </summary>
        public static void AddRandomItem(this Role role, int classId, int amount, string from, int magicType = 0)
        {
            if (amount > 0)
            {
                ItemConfig itemConfig = ItemConfigCategory.Instance.Get(classId);
                if (itemConfig == null)
                {
                    role.LogError($"Bad random item({classId}) to add, please check!!!");
                    return;
                }
                bool hideNature = role.IsSlotUnlock(201);
                Dictionary<int, int> randomItems = ItemConfigCategory.Instance.GetRandomItems(itemConfig, amount, null, hideNature);
                if (randomItems != null)
                {
                    foreach (KeyValuePair<int, int> item in randomItems)
                    {
                        role.AddItemByClassId(item.Key, item.Value, from, magicType, 0);
                    }
                }
            }
        }
        /// <summary>
        /// When feature 6 is locked, the shape is stored as an ordinary item. When the shape itself
        /// is not unlocked yet, it is unlocked through AddItemShape. An already unlocked shape is
        /// turned into pieces instead.
        /// </summary>
        public static void AddShape(this Role role, int classId, int amount, string from, int magicType = 0)
        {
            if (role.Player.IsUnlock(6))
            {
                ShapesConfig config = ShapesConfigCategory.Instance.GetConfig(classId);
                if (!role.ShapeContainer.IsShapeUnlock(config.Id))
                {
                    role.ShapeContainer.AddItemShape(classId);
                    role.AddReward(classId, amount, magicType);
                    return;
                }
                int pieceId = ItemHelper.GetPieceId(classId);
                int num = (int)ItemConfigCategory.Instance.GetItemQuality(classId);
                ShapeChipConfig shapeChipConfig = ShapeChipConfigCategory.Instance.Get(num);
                if (shapeChipConfig == null)
                {
                    Log.Error($"尝试使用不存在的品质形态: {classId}---{num}！");
                    return;
                }
                // The piece count is the chip config's compose number times amount. Example:
                // compose number 20 and amount 2 give 40 pieces. A missing chip config for the
                // item's quality logs an error and grants nothing.
                amount = shapeChipConfig.GetComposeNum() * amount;
                role.AddItem(pieceId, amount, from, magicType);
            }
            else
            {
                role.AddItem(classId, amount, from, magicType);
            }
        }
        /// <summary>
        /// Adds emblems one at a time, checking bag space before each. When the bag refuses one,
        /// the remaining amount - i goes to overflow with the seed. Example: amount 5, refused at i
        /// = 3, sends 2 to overflow. The emblem type decides between a fresh entity per copy and a
        /// shared, counted entity.
        /// </summary>
        public static void AddEmblem(this Role role, long seed, int classId, int amount, string from, int magicType = 0)
        {
            if (amount <= 0)
            {
                return;
            }
            ItemConfig itemConfig = ItemConfigCategory.Instance.Get(classId);
            if (itemConfig == null)
            {
                role.LogError($"Bad Emblem({classId}) to add, please check!!!");
                return;
            }
            if (amount > 0)
            {
                for (int i = 0; i < amount; i++)
                {
                    if (!role.Player.CheckBagAmount(classId, 1))
                    {
                        role.AddToOverflowBag(seed, classId, amount - i, magicType);
                        break;
                    }
                    EmblemEns emblemEns = null;
                    string purpose = "纹章";
                    EmblemConfig config = EmblemConfigCategory.Instance.GetConfig(classId);
                    switch (config.EmblemType)
                    {
                        case EmblemType.纹章:
                            {
                                // This type creates a fresh entity per copy, keyed by seed when
                                // positive and otherwise by a generated id, and then generates its
                                // data.
                                string key = ((seed > 0) ? seed : IdGenerater.GenerateId()).UID();
                                emblemEns = (role.Emblems.New(key, new DData("ClassId", classId, "num", 1)) as EmblemEns);
                                emblemEns.Generate(0, false);
                                break;
                            }
                        case EmblemType.圣痕:
                            {
                                purpose = "圣痕";
                                long num = 0L;
                                int num2 = 0;
                                int num3 = 0;
                                // A classId of 100000 or more is treated as an already built key,
                                // and its sub key is extracted from it. A smaller classId takes
                                // its sub key from the seed, or from a random skill when there is
                                // no seed, and is combined with the sub key into the stored class
                                // id.
                                if (classId >= 100000)
                                {
                                    num2 = classId;
                                    num3 = EmblemEnsExtension.GetSubKey(classId);
                                    num = num2;
                                }
                                else
                                {
                                    num3 = ((seed > 0) ? EmblemEnsExtension.GetSubKey(seed) : EmblemSkillConfigCategory.Instance.GetRandomSkill(0).Id);
                                    num2 = EmblemEnsExtension.BuildKey(classId, num3);
                                    num = ((seed > 0) ? seed : num2);
                                }
                                // Copies with the same key stack: an existing entity gains 1
                                // Amount. Only a new entity gets its skill added, at the config's
                                // SkillLv.
                                emblemEns = role.Emblems.Get(num);
                                if (emblemEns == null)
                                {
                                    emblemEns = (role.Emblems.New(num.UID(), new DData("ClassId", num2, "num", 1)) as EmblemEns);
                                    emblemEns.AddSkill(0, num3, config.SkillLv);
                                }
                                else
                                {
                                    emblemEns.Amount += 1;
                                }
                                break;
                            }
                    }
                    // magicType 1 suppresses the reward entry, but the record and both logs below
                    // are still written for each copy.
                    if (magicType != 1)
                    {
                        role.Rewards.Add(emblemEns.IID, emblemEns.ClassId, 1, magicType);
                    }
                    role.AddRecord(1538, emblemEns.ClassId, 1, null);
                    // The log kind is 2 when a seed was supplied and 1 otherwise.
                    DA.LogEmblem(role.Player, seed > 0 ? 2 : 1, emblemEns.ClassId, emblemEns.Index, emblemEns.GetQuality(), 0, emblemEns.Level, 0, role.Profile.EmblemValue, null, emblemEns.GetLogSkills(), from, purpose, 1);
                    Log_Emblem.Track(role, emblemEns.ClassId, emblemEns.Level, emblemEns.Amount, 1, from, true);
                }
            }
        }
    }
}
