/*
 * Server-side helpers for the fireworks card-flip event that turn config data and per-player theme
 * state into protocol objects. GetResults pairs card numbers with seeds by index. GetAlbum builds
 * album entries with draw probabilities and collected flags from the theme's prop config category.
 * GetProgress picks the next unclaimed ticket reward tier from the draw tasks, and
 * GetRewardBoxItemIds returns the fixed reward-box items; none of the methods keeps state of its
 * own.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 花火翻牌活动服务端展示、进度和结算规则。
    /// </summary>
    public static class FireworksDrawHelper
    {
        /// <summary>
        /// 将服务端计算出的翻牌结果转换为协议结果。
        /// </summary>
        public static FireworksDrawResult[] GetResults(int[] cards, int[] seeds)
        {
            // The two arrays are parallel, so a length mismatch is rejected before anything is
            // allocated and no result is built with a missing seed.
            if (cards.Length != seeds.Length)
            {
                throw new InvalidOperationException("花火翻牌编号与种子必须按下标对应。");
            }

            FireworksDrawResult[] results = new FireworksDrawResult[cards.Length];
            for (int i = 0; i < cards.Length; ++i)
            {
                results[i] = new FireworksDrawResult(cards[i], seeds[i]);
            }
            return results;
        }

        /// <summary>
        /// 将翻牌池配置转换为图鉴展示项，并记录当前玩家是否已经收集。
        /// </summary>
        public static FireworksDrawAlbumItem[] GetAlbum(FireworksDraw theme)
        {
            FireworksDrawPropConfigCategory configCategory = theme.GetConfig().GetCategory3<FireworksDrawPropConfigCategory>();
            IList<FireworksDrawPropConfig> configs = configCategory.GetAlbumConfigs(theme.ID);
            // Each entry's probability is its weight divided by this pool total; weight 5 of total
            // 200 gives 0.025. The weight is cast to double first so the division is not truncated
            // to zero, and a total of zero yields infinity or NaN rather than an exception.
            int totalWeight = configCategory.GetTotalWeight(theme.ID);
            FireworksDrawAlbumItem[] albums = new FireworksDrawAlbumItem[configs.Count];
            for (int i = 0; i < configs.Count; ++i)
            {
                FireworksDrawPropConfig config = configs[i];
                albums[i] = new FireworksDrawAlbumItem
                {
                    Config = config,
                    Probability = (double)config.Weight / totalWeight,
                    Collected = FireworksDraw.CollectedFlag.Check(theme, config.No),
                };
            }
            return albums;
        }

        /// <summary>
        /// 获取服务端持久化的当前翻牌票进度及奖励档位。
        /// </summary>
        public static FireworksDrawProgress GetProgress(FireworksDraw theme)
        {
            List<ThemeTaskConfig> tasks = theme.GetTaskCategory().GetTasks(FireworksTask.Draw);
            ThemeTaskConfig currentTask = null;
            if (tasks != null)
            {
                foreach (ThemeTaskConfig task in tasks)
                {
                    // Keeps the unclaimed task with the smallest Cond and breaks ties by the
                    // smallest Id, so the current tier is the lowest threshold still owed whatever
                    // the list order.
                    if (!theme.IsTaskBonused(task.Id) && (currentTask == null || task.Cond < currentTask.Cond ||
                        task.Cond == currentTask.Cond && task.Id < currentTask.Id))
                    {
                        currentTask = task;
                    }
                }
            }
            return new FireworksDrawProgress
            {
                DrawCount = theme.ProgValue2,
                FlipValue = theme.ProgValue3,
                CurrentTask = currentTask,
                Completed = tasks != null && tasks.Count > 0 && currentTask == null,
            };
        }

        /// <summary>
        /// 获取翻牌票奖励宝箱中所有固定物品。
        /// </summary>
        public static IReadOnlyList<int> GetRewardBoxItemIds(FireworksDraw theme)
        {
            return theme.GetConfig().GetCategory3<FireworksDrawPropConfigCategory>().GetRewardBoxItemIds(theme.ID);
        }
    }
}
