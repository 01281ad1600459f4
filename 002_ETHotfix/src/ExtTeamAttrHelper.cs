/*
 * Turns many kinds of game progress (collections, map nodes, levels, stars, equipped parts, and
 * per-feature attribute dictionaries) into attribute values inside numbered groups of an
 * AttrGroups container. Some methods write straight into a group through GetGroup, Clear, AddAttr
 * or SetAttr. Others fill an AttribCfg and hand it to GlobalAttrHelper.Invoke through RefreshAttr.
 * Values stored in configs as percentages are divided by 100 unless GetAttrIsInt or IsValue marks
 * the attribute as a plain number. The part-system methods share one builder,
 * BuildPartExAdditionAttrs, so the live refresh and the cache check compute identical values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    public class ExtTeamAttrHelper
    {
        /// <summary>
        /// Adds a collection item's attributes through the caller's cfg. Inactive items, items
        /// without a CollectionConfig and disabled configs add nothing. Any exception is logged
        /// with the item id and name rather than thrown.
        /// </summary>
        public static void RefreshCollection(AttrGroups groups, AttribCfg cfg, CollectionEns collection, Func<GlobalAttrRequire, int> attrCallback)
        {
            try
            {
                if (!collection.IsActive)
                    return;

                CollectionConfig config = CollectionConfigCategory.Instance.Get(collection.ID);
                if (config == null || config.Disable)
                    return;

                // BaseAttr and FixedAttr go through the same routine with the same star and level,
                // so both lists land in whatever group cfg already targets.
                RefreshCollectionAttr(groups, cfg, config.BaseAttr, collection.Star, collection.Level, attrCallback);
                RefreshCollectionAttr(groups, cfg, config.FixedAttr, collection.Star, collection.Level, attrCallback);
            }
            catch (Exception ex)
            {
                Log.Error($"收藏品[{collection.ID}_{SingleComponent<ItemHelper>.Instance.GetItemName(collection.ID)}]刷新属性错误\n{ex}");
            }
        }

        /// <summary>
        /// Pushes a single named value through RefreshAttr, logging instead of throwing if the
        /// attribute handler fails.
        /// </summary>
        public static void RefreshCollectValue(AttrGroups groups, AttribCfg cfg, Fix64 value, string attr)
        {
            try
            {
                RefreshAttr(groups, cfg, value, attr);
            }
            catch (Exception e)
            {
                Log.Error($"收藏品[{attr}_{value}]刷新属性错误\n{e}");
            }
        }

        /// <summary>
        /// Walks a list of collection attribute ids and adds each resulting value. Ids with no
        /// CollectionAttrConfig are skipped, as are attributes IsPlayerAttr reports.
        /// </summary>
        private static void RefreshCollectionAttr(AttrGroups groups, AttribCfg cfg, int[] attrIds, int star, int level, Func<GlobalAttrRequire, int> attrCallback)
        {
            if (attrIds == null || attrIds.Length == 0)
                return;

            foreach (int id in attrIds)
            {
                if (CollectionAttrConfigCategory.Instance.Get(id) is not CollectionAttrConfig attrCfg)
                    continue;

                if (PlayerAttrConfigCategory.Instance.IsPlayerAttr(attrCfg.Attr))
                    continue;

                // The base value comes from the config's level and star table; condition-type
                // attributes are then scaled by a multiplier.
                Fix64 value = attrCfg.GetValue(level, star);
                if (attrCfg.Type == ArtifactAttrType.Condition)
                    value = CalculateConditionAttr(star, value, attrCfg, attrCallback);

                // A condition whose multiplier is 0 yields 0 here, so nothing is added for it;
                // negative results are dropped the same way.
                if (value > 0)
                    RefreshAttr(groups, cfg, value, attrCfg.Attr);
            }
        }

        /// <summary>
        /// Resolves a stele map key to its node type, loads that node's attribute pairs and adds
        /// each one through cfg. Failures are logged with the map, x and y that the extension
        /// methods extract from the key.
        /// </summary>
        public static void RefreshCollectionStele(AttrGroups groups, AttribCfg cfg, int key)
        {
            try
            {
                int nodeType = CollectionSteleMapConfigCategory.Instance.GetMapNodeType(key);
                CollectionSteleNodeConfig nodeConfig = CollectionSteleNodeConfigCategory.Instance.Get(nodeType);
                var attrs = nodeConfig.GetAttrs();

                foreach (var attr in attrs)
                    RefreshAttr(groups, cfg, attr.Value, attr.Key);
            }
            catch (Exception ex)
            {
                Log.Error($"收藏品方碑节点:[{CollectionSteleExtension.GetMap(key)}_{CollectionSteleExtension.GetX(key)}_{CollectionSteleExtension.GetY(key)}]刷新属性错误\n{ex}");
            }
        }

        /// <summary>
        /// Multiplies value by an integer count from GlobalAttrHelper.GetMultiply, based on the
        /// condition referenced by attrCfg.Cond, the config's Require and the star-dependent limit.
        /// For example, a value of 5 with a multiply of 3 returns 15, and a multiply of 0 returns
        /// 0.
        /// </summary>
        public static Fix64 CalculateConditionAttr(int star, Fix64 value, CollectionAttrConfig attrCfg, Func<GlobalAttrRequire, int> attrCallback)
        {
            GlobalAttrRequire require = CollectionConditionConfigCategory.Instance.GetCollectionCondition(attrCfg.Cond);

            int multiply = 0;
            // With no callback the helper's own overload is used; otherwise the caller's callback
            // is passed along to evaluate the requirement.
            if (attrCallback == null)
                multiply = SingleComponent<GlobalAttrHelper>.Instance.GetMultiply(require, attrCfg.Require, attrCfg.GetLimit(star));
            else
                multiply = SingleComponent<GlobalAttrHelper>.Instance.GetMultiply(require, attrCfg.Require, attrCfg.GetLimit(star), attrCallback);

            value *= multiply;
            return value;
        }
        /// <summary> 刷新形态属性 </summary>
        public static void RefreshShapeAttr(AttrGroups groups, long attribType, Dictionary<string, Fix64> attrs)
        {
            // An empty or null dictionary returns before the clear, so any earlier values in that
            // group are kept.
            if (attrs == null || attrs.Count == 0)
                return;

            groups.Clear(attribType);
            // One AttribCfg is reused for every entry and disposed when the loop ends; RefreshAttr
            // only overwrites SubKey, Value and KeyStr on it.
            using (AttribCfg cfg = AttribCfg.Create())
            {
                cfg.AttribType = attribType;
                cfg.IsEvent = true;
                foreach (var kv in attrs)
                    RefreshAttr(groups, cfg, kv.Value, kv.Key);
            }
        }

        /// <summary>
        /// Adds the battle attributes of the AdventureConfig for this level into group 13, routed
        /// through GlobalAttrHelper with events enabled. A missing config or empty list adds
        /// nothing, and the group is not cleared here.
        /// </summary>
        public static void RefreshVipAttr(AttrGroups groups, int level)
        {
            AdventureConfig adventureConfig = AdventureConfigCategory.Instance.Get(level);
            if (adventureConfig != null)
            {
                List<AttrInfo> attrs = adventureConfig.GetBattleAttrs();
                if (attrs != null && attrs.Count > 0)
                {
                    using (AttribCfg cfg = AttribCfg.Create())
                    {
                        cfg.AttribType = 13L;
                        cfg.IsEvent = true;
                        foreach (var value in attrs)
                        {
                            RefreshAttr(groups, cfg, value.Value, value.Attr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds group 14 from the level alone: flat stats scale linearly, and percent stats
        /// step up every 25 levels.
        /// </summary>
        public static void RefreshBlessAttr(AttrGroups groups, int level)
        {
            AttrGroup attrGroup = groups.GetGroup(14L, true);
            attrGroup.Clear();

            attrGroup.SetAttr("Hp", level * 300);
            attrGroup.SetAttr("Atk", level * 20);
            attrGroup.SetAttr("Def", level * 20);
            attrGroup.SetAttr("Res", level * 20);

            // Integer division happens first. Level 60 gives 60/25 = 2, then 2/100f = 0.02; level
            // 24 gives 0, so the percent attributes are not set at all.
            float per = level / 25 / 100f;
            if (per > 0)
            {
                attrGroup.SetAttr("G_AtkPercent", per);
                attrGroup.SetAttr("G_DefendPercent", per);
                attrGroup.SetAttr("G_HpPercent", per);
            }
        }

        /// <summary>
        /// Adds zodiac attributes for a group and level into the given group. Each key is prefixed
        /// with the UnitJob value's name, and non-integer values are divided by 100 (250 becomes
        /// 2.5). The target group is not cleared first.
        /// </summary>
        public static void RefreshZodiac(AttrGroups attrGroups, long attributeType, UnitJob job, int group, int level)
        {
            var config = ZodiacAttrConfigCategory.Instance.GetConfig(group, level);
            if (config.Infos != null)
            {
                AttrGroup attrGroup = attrGroups.GetGroup(attributeType, true);
                foreach (var item in config.Infos)
                {
                    bool isInt = SingleComponent<GlobalAttrHelper>.Instance.GetAttrIsInt(item.Attr);
                    attrGroup.AddAttr($"{job}{item.Attr}", isInt ? item.Value : item.Value / 100f);
                }
            }
        }

        /// <summary>
        /// Same as the job overload but every key gets the fixed prefix "Hero".
        /// </summary>
        public static void RefreshZodiac(AttrGroups attrGroups, long attributeType, int group, int level)
        {
            var config = ZodiacAttrConfigCategory.Instance.GetConfig(group, level);
            if (config.Infos != null)
            {
                AttrGroup attrGroup = attrGroups.GetGroup(attributeType, true);
                foreach (var item in config.Infos)
                {
                    bool isInt = SingleComponent<GlobalAttrHelper>.Instance.GetAttrIsInt(item.Attr);
                    attrGroup.AddAttr($"Hero{item.Attr}", isInt ? item.Value : item.Value / 100f);
                }
            }
        }

        #region 华丽外观属性
        /// <summary> 刷新华丽外观属性 </summary>
        public static void RefreshPictureAttr(AttrGroups attrs, Dictionary<string, Fix64> picture)
        {
            // Null leaves group 22 untouched; an empty dictionary clears it.
            if (picture == null)
                return;

            AttrGroup group = attrs.GetGroup(22L, true);
            group.Clear();
            foreach (var kv in picture)
                group.AddAttr(kv.Key, kv.Value);
        }
        #endregion

        #region 圣坛节点属性
        /// <summary>
        /// Same flow as the stele refresh but over the origin altar map and node configs, logging
        /// map, x and y from the key on failure.
        /// </summary>
        public static void RefreshOriginAltar(AttrGroups groups, AttribCfg cfg, int key)
        {
            try
            {
                int nodeType = OriginAltarMapConfigCategory.Instance.GetMapNodeType(key);
                OriginAltarNodeConfig nodeConfig = OriginAltarNodeConfigCategory.Instance.Get(nodeType);
                var attrs = nodeConfig.GetAttrs();

                foreach (var attr in attrs)
                    RefreshAttr(groups, cfg, attr.Value, attr.Key);
            }
            catch (Exception ex)
            {
                Log.Error($"起源圣坛节点:[{OriginAltarInfoExtension.GetMap(key)}_{OriginAltarInfoExtension.GetX(key)}_{OriginAltarInfoExtension.GetY(key)}]刷新属性错误\n{ex}");
            }
        }
        #endregion

        #region 通用
        /// <summary>
        /// Loads one attribute into the shared cfg and invokes the global handler. SubKey is reset
        /// to 0 each time so a value left by a previous caller is not carried over. After the call
        /// the caller's cfg still holds this last attribute.
        /// </summary>
        private static void RefreshAttr(AttrGroups groups, AttribCfg cfg, Fix64 value, string attr)
        {
            cfg.SubKey = 0;
            cfg.Value = value;
            cfg.KeyStr = attr;
            SingleComponent<GlobalAttrHelper>.Instance.Invoke(groups, cfg);
        }
        #endregion

        #region 种族加成效果
        /// <summary>
        /// Applies up to two race bonus attributes to battleData, both tagged with a source key
        /// built from 23 and the config id. Empty attribute names are skipped. Errors are logged
        /// with only the config id, not the exception.
        /// </summary>
        public static void RefreshRaceBonus(BattleData battleData, UnitRaceBonusConfig config)
        {
            try
            {
                if (config == null)
                    return;

                long sourceKey = AttrType.BuildKey(23, config.Id);
                if (config.AttrType1 != null && config.AttrType1 != string.Empty)
                    SingleComponent<GlobalAttrHelper>.Instance.Invoke(battleData, config.AttrType1, 100311, config.Value1, sourceKey);

                if (config.AttrType2 != null && config.AttrType2 != string.Empty)
                    SingleComponent<GlobalAttrHelper>.Instance.Invoke(battleData, config.AttrType2, 100311, config.Value2, sourceKey);
            }
            catch (Exception)
            {
                Log.Error($"尝试刷新UnitRaceBonusConfig种族加成属性失败：【configID:{config?.Id}】");
            }
        }
        #endregion

        #region 装配系统
        /// <summary>
        /// Rebuilds group 26 from the parts data; null data leaves the group as it was.
        /// </summary>
        public static void RefreshPartAddtionAttr(AttrGroups groups, DData partData)
        {
            if (partData == null)
                return;

            RefreshPartExAdditionAttr(groups, partData);
        }

        /// <summary>
        /// The build runs before the try, so an unresolvable attribute throws out of here with
        /// group 26 still holding its previous values. Once built, the temporary group is always
        /// disposed, even if writing fails.
        /// </summary>
        private static void RefreshPartExAdditionAttr(AttrGroups groups, DData partData)
        {
            AttrGroup group = BuildPartExAdditionAttrs(partData);
            try
            {
                AttrGroup curGroup = groups.GetGroup(26L, true);
                curGroup.Clear();
                foreach (var kv in group.Attrs)
                {
                    // Every key in the built group came through TryResolvePartExAttr, which only
                    // succeeds when this lookup finds a config, so cfg is not null here.
                    AttrConfig cfg = GetPartExRuntimeAttrConfig(kv.Key);
                    // IsPlus attributes get 1 as the neutral modifier base and all others 0;
                    // CheckPartExAdditionCache uses the same neutral when comparing.
                    curGroup.SetAttrModifier(kv.Key, kv.Value.Value, false, cfg.IsPlus ? Fix64.one : Fix64.zero);
                }
            }
            finally
            {
                group.Dispose();
            }
        }

        /// <summary>
        /// Builds a temporary group 26 from every component entry in partData whose value is itself
        /// a DData. It reads the "ba" base block and each entry of the "ra" array. The caller owns
        /// and must dispose the result. On any exception the group is disposed here and the
        /// exception rethrown.
        /// </summary>
        private static AttrGroup BuildPartExAdditionAttrs(DData partData)
        {
            AttrGroup baseGroup = AttrGroup.Create(26L);
            try
            {
                foreach (var kv in partData)
                {
                    if (kv.Value is not DData componentData)
                        continue;

                    AddPartExBaseAttrs(baseGroup, componentData.QueryData("ba"));
                    DData[] realAttr = componentData.QueryDataArray("ra", false);
                    if (realAttr != null)
                    {
                        for (int i = 0; i < realAttr.Length; i++)
                            AddPartExRefineAttr(baseGroup, realAttr[i]);
                    }
                }

                return baseGroup;
            }
            catch
            {
                baseGroup.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Recomputes the part attributes from currentParts and compares them key by key with the
        /// cached group 26, over the union of both key sets. A key missing on one side counts as
        /// its neutral value, so an absent IsPlus key equals a stored 1. Each mismatch is recorded
        /// under its key with both raw fixed-point values. The method returns true only when
        /// nothing differs, and may throw like the builder does.
        /// </summary>
        public static bool CheckPartExAdditionCache(AttrGroups groups, DData currentParts, out DData difference)
        {
            difference = new DData();
            AttrGroup offlineGroup = BuildPartExAdditionAttrs(currentParts);
            try
            {
                AttrGroup cachedGroup = groups.GetGroup(26L, false);
                HashSet<string> keys = new HashSet<string>(offlineGroup.Attrs.Keys);
                if (cachedGroup != null)
                    keys.UnionWith(cachedGroup.Attrs.Keys);

                foreach (string key in keys)
                {
                    AttrConfig cfg = GetPartExRuntimeAttrConfig(key);
                    // A key without any config compares against 0.
                    Fix64 neutral = cfg?.IsPlus == true ? Fix64.one : Fix64.zero;
                    Fix64 offlineValue = offlineGroup.GetPValue(key)?.Value ?? neutral;
                    Fix64 cachedValue = cachedGroup?.GetPValue(key)?.Value ?? neutral;
                    if (offlineValue != cachedValue)
                    {
                        DData item = new DData();
                        item.SetLong("cachedRaw", cachedValue.internal_value);
                        item.SetLong("storedRaw", offlineValue.internal_value);
                        difference.SetData(key, item);
                    }
                }

                return difference.Count == 0;
            }
            finally
            {
                offlineGroup.Dispose();
            }
        }

        /// <summary>
        /// Looks the key up directly in AttrConfig. Failing that, it maps through ExtAttrConfig's
        /// KeyStr to an AttrConfig. Null means neither table knows the key.
        /// </summary>
        private static AttrConfig GetPartExRuntimeAttrConfig(string key)
        {
            AttrConfig cfg = AttrConfigCategory.Instance.GetConfig(key);
            if (cfg != null)
                return cfg;

            ExtAttrConfig extCfg = ExtAttrConfigCategory.Instance.GetConfig(key);
            return extCfg == null ? null : AttrConfigCategory.Instance.Get(extCfg.KeyStr);
        }

        /// <summary>
        /// Keys listed here are used as given instead of receiving the "Hero" prefix during
        /// resolution.
        /// </summary>
        private static bool UsePartExRawAttr(string key)
        {
            switch (key)
            {
                case "ToAirDamage":
                case "ToLandDamage":
                case "ToAirDamageReduce":
                case "ToLandDamageReduce":
                case "BossDamageDec":
                case "ToAbnormalDamage":
                case "AbnormalDamageReduce":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Maps a source attribute name to the key and config used in group 26. It succeeds only if
        /// that config exists, names a BindAttr, and the BindAttr has its own AttrConfig; otherwise
        /// error describes the source, key and binding.
        /// </summary>
        public static bool TryResolvePartExAttr(string source, out string key, out AttrConfig config, out string error)
        {
            key = source;
            config = null;
            error = null;
            if (!string.IsNullOrEmpty(source))
            {
                // A source that has its own AttrConfig and is not in the raw list becomes "Hero"
                // plus the source; other names are tried unchanged, including through the
                // ExtAttrConfig mapping.
                if (AttrConfigCategory.Instance.GetConfig(source) != null && !UsePartExRawAttr(source))
                    key = "Hero" + source;

                config = GetPartExRuntimeAttrConfig(key);
            }

            // A null or empty source leaves config null and so always fails here.
            if (config == null || string.IsNullOrEmpty(config.BindAttr) || AttrConfigCategory.Instance.GetConfig(config.BindAttr) == null)
            {
                error = $"组件属性映射或绑定缺失：{source} => {key} => {config?.BindAttr}";
                return false;
            }

            return true;
        }

        //基础属性
        private static void AddPartExBaseAttrs(AttrGroup attrs, DData baseAttrs)
        {
            if (baseAttrs == null)
                return;

            AddPartExAttr(attrs, "HeroAtk", baseAttrs.QueryFix64("Atk"));
            AddPartExAttr(attrs, "HeroDefend", baseAttrs.QueryFix64("Defend"));
            AddPartExAttr(attrs, "HeroHp", baseAttrs.QueryFix64("Hp"));
        }

        //额外属性
        private static void AddPartExRefineAttr(AttrGroup attrs, DData refineAttr)
        {
            if (refineAttr == null)
                return;

            string attrKey = refineAttr.QueryString("a", null);
            Fix64 value = refineAttr.QueryFix64("v");
            if (string.IsNullOrEmpty(attrKey) || value == Fix64.zero)
                return;

            AddPartExAttr(attrs, attrKey, value);
        }

        /// <summary>
        /// Resolves the key and adds the value. Attributes not marked IsValue are stored as
        /// fractions, so 15 becomes 0.15. An unresolvable key throws, which aborts the whole build.
        /// </summary>
        private static void AddPartExAttr(AttrGroup attrs, string attrKey, Fix64 value)
        {
            if (value == Fix64.zero)
                return;

            if (!TryResolvePartExAttr(attrKey, out string key, out AttrConfig cfg, out string error))
                throw new InvalidOperationException(error);

            attrs.AddAttr(key, cfg.IsValue ? value : value / Fix64.hundred);
        }
        #endregion

        #region 引擎
        /// <summary>
        /// Rebuilds group 27 from the engine level: five flat stats from the level table, plus the
        /// attribute pairs of every step config GetCompliances returns for that level. A level of 0
        /// or less returns before clearing, so old values stay.
        /// </summary>
        public static void RefreshEngineAttr(AttrGroups attr, int lv)
        {
            if (lv <= 0) return;

            AttrGroup attrGroup = attr.GetGroup(27L, true);
            attrGroup.Clear();

            var add = EngineLevelConfigCategory.Instance.GetAddition(lv);
            attrGroup.AddAttr("HeroHp", add.Item1);
            attrGroup.AddAttr("HeroAtn", add.Item2);
            attrGroup.AddAttr("HeroInt", add.Item3);
            attrGroup.AddAttr("HeroDef", add.Item4);
            attrGroup.AddAttr("HeroRes", add.Item5);

            foreach (var config in EngineStepConfigCategory.Instance.GetCompliances(lv))
            {
                if (!string.IsNullOrEmpty(config.Attr1))
                    attrGroup.AddAttr(config.Attr1, config.Value1);

                if (!string.IsNullOrEmpty(config.Attr2))
                    attrGroup.AddAttr(config.Attr2, config.Value2);
            }
        }
        #endregion

        #region 服装系统
        /// <summary> 刷新服装属性 </summary>
        public static void RefreshDressAttr(AttrGroups attrs, Dictionary<string, Fix64> dic)
        {
            if (dic == null)
                return;

            AttrGroup group = attrs.GetGroup(31L, true);
            group.Clear();
            foreach (var kv in dic)
                group.AddAttr(kv.Key, kv.Value);
        }
        #endregion

        #region 称号系统
        /// <summary> 刷新称号属性 </summary>
        public static void RefreshAppellationAttr(AttrGroups attrs, Dictionary<string, Fix64> dic)
        {
            if (dic == null)
                return;

            AttrGroup group = attrs.GetGroup(16L, true);
            group.Clear();
            foreach (var kv in dic)
                group.AddAttr(kv.Key, kv.Value);
        }
        #endregion

        #region 玩家照片墙
        /// <summary> 刷新玩家照片墙属性 </summary>
        public static void RefreshPlayerImageAttr(AttrGroups attrs, Dictionary<string, Fix64> dic)
        {
            if (dic == null)
                return;

            AttrGroup group = attrs.GetGroup(24L, true);
            group.Clear();
            foreach (var kv in dic)
                group.AddAttr(kv.Key, kv.Value);
        }
        #endregion

        #region 城堡敬神
        /// <summary> 刷新城堡敬神 </summary>
        public static void RefreshCastlePeakGodAttr(AttrGroups attr, int lv)
        {
            if (lv <= 0) return;

            AttrGroup attrGroup = attr.GetGroup(21L, true);
            attrGroup.Clear();

            var config = CastlePeakGodConfigCategory.Instance.Get(lv);
            if (config != null)
            {
                attrGroup.AddAttr("HeroAtk", config.Atk);
                attrGroup.AddAttr("HeroG_AtkPercent", config.AtkP);
                attrGroup.AddAttr("HeroHp", config.Hp);
                attrGroup.AddAttr("HeroG_HpPercent", config.HpP);
            }
        }
        #endregion

        #region 世界树
        /// <summary>世界树属性</summary>
        public static void RefreshWorldTreeAttr(AttrGroups attr, int lv)
        {
            if (lv <= 0) return;

            AttrGroup attrGroup = attr.GetGroup(38L, true);
            attrGroup.Clear();

            var config = WorldTreeConfigCategory.Instance.Get(lv);
            if (config != null)
            {
                if (!string.IsNullOrEmpty(config.Attr1))
                    attrGroup.AddAttr(config.Attr1, config.Value1);

                if (!string.IsNullOrEmpty(config.Attr2))
                    attrGroup.AddAttr(config.Attr2, config.Value2);

                if (!string.IsNullOrEmpty(config.Attr3))
                    attrGroup.AddAttr(config.Attr3, config.Value3);

                if (!string.IsNullOrEmpty(config.Attr4))
                    attrGroup.AddAttr(config.Attr4, config.Value4);

                if (!string.IsNullOrEmpty(config.Attr5))
                    attrGroup.AddAttr(config.Attr5, config.Value5);

                if (!string.IsNullOrEmpty(config.Attr6))
                    attrGroup.AddAttr(config.Attr6, config.Value6);
            }
        }
        #endregion

        /// <summary> 刷新王座属性 </summary>
        public static void RefreshThroneAttr(AttrGroups groups, long attribType, Dictionary<string, Fix64> attrs)
        {
            if (attrs == null || attrs.Count == 0)
                return;

            groups.Clear(attribType);
            using (AttribCfg cfg = AttribCfg.Create())
            {
                cfg.AttribType = attribType;
                cfg.IsEvent = true;
                foreach (var item in attrs)
                {
                    RefreshAttr(groups, cfg, item.Value, item.Key);
                }
            }
        }

        /// <summary> 刷新引擎天赋 </summary>
        public static void RefreshEngineTalent(AttrGroups groups, long attribType, Dictionary<string, Fix64> attrs)
        {
            // Clearing first means an empty or null dictionary still wipes the group, unlike the
            // throne and shape refreshes.
            groups?.Clear(attribType);

            if (attrs == null || attrs.Count == 0)
                return;

            groups.Clear(attribType);
            using (AttribCfg cfg = AttribCfg.Create())
            {
                cfg.AttribType = attribType;
                cfg.IsEvent = true;
                foreach (var item in attrs)
                {
                    RefreshAttr(groups, cfg, item.Value, item.Key);
                }
            }
        }

        /// <summary>
        /// Star configs are keyed by star plus one, so star 0 reads config 1. A star past the table
        /// falls back to the highest config; a negative star falls back to config 1.
        /// </summary>
        private static FishRodStarConfig GetFishRodStarConfig(int star)
        {
            FishRodStarConfigCategory starConfigs = FishRodStarConfigCategory.Instance;
            FishRodStarConfig config = starConfigs.Get(star + 1);
            if (config != null)
                return config;

            return star < 0 ? starConfigs.Get(1) : starConfigs.GetMax();
        }

        /// <summary>
        /// The rate is 1 plus AttrValue divided by 100, and exactly 1 when no star config exists at
        /// all.
        /// </summary>
        private static Fix64 GetFishRodStarAttrRate(int star)
        {
            FishRodStarConfig config = GetFishRodStarConfig(star);
            return config == null ? 1 : 1 + config.AttrValue / 100;
        }

        #region 钓鱼
        /// <summary>
        /// Clears group 41 first, so a level without a config leaves it empty. Each level attribute
        /// is then multiplied by the fishing rod star rate.
        /// </summary>
        public static void RefreshFishingAttr(AttrGroups groups, int level, int star)
        {
            AttrGroup attrGroup = groups.GetGroup(41L, true);
            attrGroup.Clear();

            FishLevelConfig config = FishLevelConfigCategory.Instance.Get(level);
            if (config == null)
                return;

            Fix64 addMul = GetFishRodStarAttrRate(star);

            var attrs = config.GetAttrs();
            foreach (var item in attrs)
                attrGroup.SetAttr(item.Key, item.Value * addMul);
        }
        #endregion

        #region 鱼王调竿
        /// <summary>
        /// Same pattern as the fishing refresh, but for group 43 with the rod level table; the star
        /// rate comes from the same rod star configs.
        /// </summary>
        public static void RefreshFishRodAttr(AttrGroups groups, int level, int star)
        {
            AttrGroup attrGroup = groups.GetGroup(43L, true);
            attrGroup.Clear();

            FishRodLevelConfig config = FishRodLevelConfigCategory.Instance.Get(level);
            if (config == null)
                return;

            Fix64 addMul = GetFishRodStarAttrRate(star);

            var attrs = config.GetAttrs();
            foreach (var item in attrs)
                attrGroup.SetAttr(item.Key, item.Value * addMul);
        }
        #endregion

        #region 鱼鱼群像
        /// <summary> 刷新鱼鱼群像属性 </summary>
        public static void RefreshFishsAttr(AttrGroups groups, long attribType, Dictionary<string, Fix64> attrs, int star)
        {
            // The group is cleared even when there is nothing to add, so an empty atlas removes
            // earlier values.
            groups?.Clear(attribType);

            if (attrs == null || attrs.Count == 0)
                return;

            groups.Clear(attribType);
            // With the version flag off, or no star config, the multiplier is 1. Otherwise
            // FishAtlasAttrRate is added to 1 as is, without the division by 100 used for
            // AttrValue.
            FishRodStarConfig starConfig = VER.EnableFishAtlasAttrRate ? GetFishRodStarConfig(star) : null;
            Fix64 atlasAttrMul = starConfig == null ? 1 : 1 + starConfig.FishAtlasAttrRate;
            using (AttribCfg cfg = AttribCfg.Create())
            {
                cfg.AttribType = attribType;
                cfg.IsEvent = true;
                foreach (var item in attrs)
                {
                    RefreshAttr(groups, cfg, item.Value * atlasAttrMul, item.Key);
                }
            }
        }
        #endregion

        #region 称号等级
        /// <summary>
        /// Clears group 45, then sets each attribute of the level config; non-integer attributes
        /// are divided by 100.
        /// </summary>
        public static void RefreshTitleLevelAttr(AttrGroups groups, int level)
        {
            AttrGroup attrGroup = groups.GetGroup(45L, true);
            attrGroup.Clear();

            TitleLevelConfig config = TitleLevelConfigCategory.Instance.Get(level);
            if (config == null)
                return;

            var attrs = config.GetAttrs();
            foreach (var item in attrs)
            {
                bool isInt = SingleComponent<GlobalAttrHelper>.Instance.GetAttrIsInt(item.Key);
                attrGroup.SetAttr(item.Key, isInt ? item.Value : item.Value / 100f);
            }
        }
        #endregion

        #region 无人机
        /// <summary> 刷新无人机属性 </summary>
        public static void RefreshDroneAttr(AttrGroups groups, long attribType, Dictionary<string, Fix64> attrs)
        {
            // Clears before the empty check so that an empty or null dictionary removes earlier
            // drone values.
            groups?.Clear(attribType);

            if (attrs == null || attrs.Count == 0)
                return;

            using (AttribCfg cfg = AttribCfg.Create())
            {
                cfg.AttribType = attribType;
                cfg.IsEvent = true;
                foreach (var item in attrs)
                {
                    RefreshAttr(groups, cfg, item.Value, item.Key);
                }
            }
        }
        #endregion

        #region 核木祭坛
        /// <summary> 锻炉锻炉研究等级小格子属性 </summary>
        public static void RefreshEngramForgeAttr(AttrGroups attr, int lv)
        {
            // A non-positive level clears group 50 rather than leaving stale values. A config with
            // fewer than three base values leaves the group empty after the clear.
            if (lv <= 0)
            {
                attr?.Clear(50L);
                return;
            }

            AttrGroup attrGroup = attr.GetGroup(50L, true);
            attrGroup.Clear();

            var config = EngramForgeBattleLevelConfigCategory.Instance.Get(lv);
            if (config?.BaseAttr == null || config.BaseAttr.Length < 3) return;

            // BaseAttr positions are fixed: 0 is Hp, 1 is Atk, 2 is Defend.
            attrGroup.AddAttr("HeroHp", config.BaseAttr[0]);
            attrGroup.AddAttr("HeroAtk", config.BaseAttr[1]);
            attrGroup.AddAttr("HeroDefend", config.BaseAttr[2]);
        }

        /// <summary> 抽屉属性 </summary>
        public static void RefreshEngramForgeDrawAttr(AttrGroups attr, int lv)
        {
            // Same level rules as the forge refresh but for group 53. The three base values are
            // percentages, so 5 becomes 0.05.
            if (lv <= 0)
            {
                attr?.Clear(53L);
                return;
            }

            AttrGroup attrGroup = attr.GetGroup(53L, true);
            attrGroup.Clear();

            var config = EngramForgeInfoExtension.GetDrawLevelConfig(lv);
            if (config?.BaseAttr == null || config.BaseAttr.Length < 3) return;

            attrGroup.AddAttr("HeroG_HpPercent", config.BaseAttr[0] / Fix64.hundred);
            attrGroup.AddAttr("HeroG_AtkPercent", config.BaseAttr[1] / Fix64.hundred);
            attrGroup.AddAttr("HeroG_DefendPercent", config.BaseAttr[2] / Fix64.hundred);
        }

        /// <summary> 核木残片属性 </summary>
        public static void RefreshEngramForgeItemAttr(AttrGroups attr, List<DData> list)
        {
            // Rebuilds group 51 from every fragment in the list. The group is cleared even for an
            // empty list, and fragments whose classId has no item config are skipped.
            AttrGroup attrGroup = attr.GetGroup(51L, true);
            attrGroup.Clear();

            if (list == null || list.Count <= 0) return;

            foreach (var dd in list)
            {
                int classId = dd.QueryInt("classId", 0);
                var itemCfg = EngramForgeItemConfigCategory.Instance.Get(classId);
                if (itemCfg == null) continue;

                // The sum of "st" and "ak" selects the base attribute config for this quality. It
                // also serves as a 1-based index into each entry's value array, so st 2 plus ak 1
                // reads element 2.
                int baseAttr = dd.QueryInt("st", 0) + dd.QueryInt("ak", 0);
                var baseAttrCfg = EngramForgeItemAttrConfigCategory.Instance.GetConfig(itemCfg.Quality, baseAttr);
                if (baseAttrCfg?.BaseAttr != null && baseAttrCfg.BaseAttr.Length >= 3)
                {
                    attrGroup.AddAttr("HeroHp", baseAttrCfg.BaseAttr[0]);
                    attrGroup.AddAttr("HeroAtk", baseAttrCfg.BaseAttr[1]);
                    attrGroup.AddAttr("HeroDefend", baseAttrCfg.BaseAttr[2]);

                    // Special attributes pair up by index; extra names or values past the shorter
                    // array are ignored, as are empty names and zero values.
                    if (baseAttrCfg.SpecialAttr != null && baseAttrCfg.SpecialValue != null)
                    {
                        int len = Math.Min(baseAttrCfg.SpecialAttr.Length, baseAttrCfg.SpecialValue.Length);
                        for (int i = 0; i < len; i++)
                        {
                            string attrKey = baseAttrCfg.SpecialAttr[i];
                            Fix64 attrVal = baseAttrCfg.SpecialValue[i];
                            if (string.IsNullOrEmpty(attrKey) || attrVal == (Fix64)0) continue;
                            bool isInt = SingleComponent<GlobalAttrHelper>.Instance.GetAttrIsInt(attrKey);
                            attrGroup.AddAttr(attrKey, isInt ? attrVal : attrVal / Fix64.hundred);
                        }
                    }
                }

                var entryList = dd.QueryData("attrs");
                if (entryList != null)
                {
                    string[] attrPool = EngramForgeInfoExtension.GetEngramForgeAttrPool(itemCfg.Quality);
                    // Only the first EntryNum entries are read. Entry i stores a pool index in
                    // "a{i}" and a level in "l{i}", and level 0 maps to entry config 1.
                    for (int i = 0; i < itemCfg.EntryNum; i++)
                    {
                        int attr_key = entryList.QueryInt($"a{i}", 0);
                        int attr_lv = entryList.QueryInt($"l{i}", 0);
                        if (attrPool == null || attr_key < 0 || attr_key >= attrPool.Length) continue;

                        string key = attrPool[attr_key];
                        var entryCfg = EngramForgeEntryConfigCategory.Instance.Get(attr_lv + 1);
                        var arr = entryCfg?.QueryFix64Array(key);
                        // Entries are skipped when the pool index is out of range, the entry
                        // config has no array for the key, or the base sum falls outside that
                        // array.
                        if (arr == null || baseAttr <= 0 || baseAttr > arr.Length) continue;

                        bool isInt = SingleComponent<GlobalAttrHelper>.Instance.GetAttrIsInt(key);
                        Fix64 attrVal = arr[baseAttr - 1];
                        attrGroup.AddAttr(key, isInt ? attrVal : attrVal / Fix64.hundred);
                    }
                }
            }
        }

        /// <summary> 核木祭坛全部研究属性 </summary>
        public static void RefreshEngramForgeCustomAttr(AttrGroups attr, DData data)
        {
            // Null data clears group 52; otherwise the group is rebuilt from every research config
            // with a positive level that is not a slot.
            if (data == null)
            {
                attr?.Clear(52L);
                return;
            }

            AttrGroup attrGroup = attr.GetGroup(52L, true);
            attrGroup.Clear();

            foreach (var config in EngramForgeCustomConfigCategory.Instance.Values)
            {
                int lv = EngramForgeInfo.CustomLevelValue.Get(data, config.Id);
                if (lv <= 0 || config.isSlot) continue;

                Fix64[] list = config.Value1;
                // Levels 1 to 5 pick Value1 to Value5; any other positive level keeps the Value1
                // default assigned above.
                switch (lv)
                {
                    case 1: list = config.Value1; break;
                    case 2: list = config.Value2; break;
                    case 3: list = config.Value3; break;
                    case 4: list = config.Value4; break;
                    case 5: list = config.Value5; break;
                }
                if (config.Attr == null || list == null) continue;

                // Names and values pair up by index up to the shorter array, skipping empty names;
                // non-integer values are divided by 100.
                int len = Math.Min(config.Attr.Length, list.Length);
                for (int i = 0; i < len; i++)
                {
                    string attrKey = config.Attr[i];
                    if (string.IsNullOrEmpty(attrKey))
                        continue;

                    bool isInt = SingleComponent<GlobalAttrHelper>.Instance.GetAttrIsInt(attrKey);
                    attrGroup.AddAttr(attrKey, isInt ? list[i] : list[i] / Fix64.hundred);
                }
            }
        }
        #endregion
    }
}
