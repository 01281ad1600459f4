/*
 * Static helpers that read tactical-trial activity, stage, hero and reward configs and check them
 * as they go. On a broken row they throw InvalidOperationException instead of returning partial
 * data. GetActivity maps a theme to its activity, and GetBattleHeroes, GetStages and GetRewards
 * work from that activity. GetStages calls GetHeroes for every stage, so one bad hero pool fails
 * the whole stage list. IsTutorialComplete is built on GetStages and throws in the same cases.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    public static class TacticalTrialConfig
    {
        public static int GetRobotIcon(long period, int rank)
        {
            // Candidate head ids run from 30001 to 30001 + count - 1, with count capped at 44. For
            // example, with a max head id of 30020, count is 19 and ids 30001 to 30019 are tried.
            int count = Math.Min(44, FigureItemConfigCategory.Instance.GetMaxId((int)FigureType.Head) - 30001);
            if (count <= 0) throw new InvalidOperationException("争锋机器人头像池为空");
            // Seeded from period + rank and disposed when the method returns; only the starting
            // point of the scan is random.
            using var random = RandomX.Get(period + rank);
            int start = random.Next(count);
            // Scans in a circle from start. With count 19 and start 5, it tries 30006 to 30019,
            // then 30001 to 30005. It returns the first id whose item points to a hero unit that
            // has no dress config.
            for (int offset = 0; offset < count; offset++)
            {
                int itemId = 30001 + (start + offset) % count;
                var item = FigureItemConfigCategory.Instance.Get(itemId);
                if (item == null || item.UnitId <= 0 || UnitDressConfigCategory.Instance.Get(item.UnitId) != null) continue;
                var unit = UnitConfigCategory.Instance.Get(item.UnitId);
                if (unit != null && unit.UnitType.IsHero()) return itemId;
            }
            throw new InvalidOperationException("争锋机器人头像池缺少英雄原皮");
        }

        public static TacticalTrialActivityConfig GetActivity(int themeId)
        {
            var theme = ThemesConfigCategory.Instance.Get(themeId);
            var activity = theme == null ? null : TacticalTrialActivityConfigCategory.Instance.Get(theme.RefConfig);
            // Null when the theme is missing, the activity is missing, or the activity is
            // DevelopmentOnly.
            return activity == null || activity.DevelopmentOnly ? null : activity;
        }

        public static int[] GetBattleHeroes(TacticalTrialActivityConfig activity)
        {
            var heroes = activity.BattleHeroes;
            // With no candidate list, it falls back to the activity's single Hero without checking
            // it. A non-empty list must hold distinct ids, and every id must be a hero unit.
            if (heroes == null || heroes.Length == 0) return new[] { activity.Hero };
            if (heroes.Distinct().Count() != heroes.Length || heroes.Any(id => !UnitConfigCategory.Instance.Contains(id)
                    || !UnitConfigCategory.Instance.Get(id).UnitType.IsHero()))
                throw new InvalidOperationException("链接与天梯候选英雄配置无效");
            return heroes;
        }

        public static int GetBattleHero(ETModel.TacticalTrial trial)
        {
            var heroes = GetBattleHeroes(GetActivity(trial.ID));
            int hero = trial.GetInt("battleHero");
            // A stored battleHero outside the candidates falls back to the first candidate. For
            // example, with heroes {101, 102} and a stored 0, the result is 101.
            return ListHelper.Contains(heroes, hero) ? hero : heroes[0];
        }

        public static TacticalTrialStageConfig[] GetStages(TacticalTrialActivityConfig activity)
        {
            if (activity == null || activity.BattleSeconds <= 0 || activity.Hero <= 0)
                throw new InvalidOperationException("英雄试炼活动配置无效");
            var stages = TacticalTrialStageConfigCategory.Instance.Values
                .Where(x => x.Group == activity.StageGroup).OrderBy(x => x.Order).ToArray();
            var keys = new HashSet<int>();
            if (stages.Length == 0) throw new InvalidOperationException("英雄试炼关卡组为空");
            for (int index = 0; index < stages.Length; index++)
            {
                var stage = stages[index];
                // Once sorted, Orders must run 1, 2, 3 with no gaps, so Orders 1, 2, 4 fail at the
                // third stage. ContentKey must be positive and unique across the group, because
                // HashSet.Add returns false on a repeat.
                if (stage.DevelopmentOnly || stage.Order != index + 1 || stage.Hero != activity.Hero || stage.ContentKey <= 0
                        || !keys.Add(stage.ContentKey) || stage.HeroCount <= 0 || stage.Map <= 0)
                    throw new InvalidOperationException($"英雄试炼关卡身份、顺序或人数无效: {stage.Id}");
                // Checks the stage's whole hero pool, which must also contain the stage's fixed
                // hero.
                var heroes = GetHeroes(stage);
                if (!heroes.Any(hero => hero.UnitID == stage.Hero))
                    throw new InvalidOperationException("关卡英雄池缺少固定英雄");
                if (!HeroDrillPresentationRules.Validate(stage.EnemyRules, "EnemyRules", out string error))
                    throw new InvalidOperationException(error);
            }
            return stages;
        }

        public static TacticalTrialHeroConfig[] GetHeroes(TacticalTrialStageConfig stage)
        {
            if (stage.HeroPool == null || stage.HeroPool.Length == 0) throw new InvalidOperationException("教学英雄池为空");
            var heroes = new List<TacticalTrialHeroConfig>();
            var units = new HashSet<int>();
            // Heroes are returned in HeroPool order. Each must resolve, have a positive Level and
            // a non-negative HolyLevel, and use a unit id that is known and not already used in
            // this pool.
            foreach (int id in stage.HeroPool)
            {
                var hero = TacticalTrialHeroConfigCategory.Instance.Get(id);
                if (hero == null || hero.Level <= 0 || hero.HolyLevel < 0 || !units.Add(hero.UnitID)
                        || !UnitConfigCategory.Instance.Contains(hero.UnitID))
                    throw new InvalidOperationException("教学英雄池引用无效");
                if (!HeroDrillPresentationRules.Validate(hero.SelfRules, "SelfRules", out string error))
                    throw new InvalidOperationException(error);
                heroes.Add(hero);
            }
            return heroes.ToArray();
        }

        public static bool IsTutorialComplete(TacticalTrialInfo info, TacticalTrialActivityConfig activity)
        {
            var complete = new HashSet<int>(info.GetCompletedStages(activity.Hero));
            // True only when every stage's ContentKey is among the completed stages recorded for
            // the activity's Hero.
            return GetStages(activity).All(x => complete.Contains(x.ContentKey));
        }

        public static TacticalTrialRewardConfig[] GetRewards(TacticalTrialActivityConfig activity, string kind, int rank)
        {
            // Ranks outside 1 to 250 get an empty reward array rather than an error.
            if (rank <= 0 || rank > 250) return Array.Empty<TacticalTrialRewardConfig>();
            var rewards = TacticalTrialRewardConfigCategory.Instance.Values.Where(x =>
                x.Group == activity.Group && !x.DevelopmentOnly && x.Kind == kind && rank >= x.MinRank && rank <= x.MaxRank)
                .OrderBy(x => x.Id).ToArray();
            // Only the "achievement" kind may match several tiers for one rank. For any other
            // kind, overlapping MinRank..MaxRank ranges make this throw.
            if (kind != "achievement" && rewards.Length > 1)
                throw new InvalidOperationException("英雄试炼排名奖励档位重叠");
            return rewards;
        }

        public static List<BonusInfo> BuildBonuses(int[] items, int[] amounts)
        {
            // items and amounts are parallel arrays of the same non-zero length, with items[i]
            // paired with amounts[i].
            if (items == null || amounts == null || items.Length == 0 || items.Length != amounts.Length)
                throw new InvalidOperationException("英雄试炼奖励数组无效");
            var result = new List<BonusInfo>();
            for (int index = 0; index < items.Length; index++)
            {
                if (amounts[index] <= 0 || !ItemConfigCategory.Instance.Contains(items[index]))
                    throw new InvalidOperationException("英雄试炼奖励道具无效");
                result.Add(BonusInfo.Build(items[index], amounts[index]));
            }
            return result;
        }
    }
}
