/*
 * Extension methods on the collection container and its items (CollectionEns). Quality and level
 * lookups go through ItemConfigCategory, CollectionGrowConfigCategory and
 * CollectionLevelConfigCategory, and GetCollectValue turns quality and star into a bonus value.
 * AddStar and SetActive change an item, write records and task progress on the owning role
 * (Domain), then call UpdateFigure. UpdateFigure keeps the role's three-slot Figure.Artifacts
 * array ordered by that bonus value. AddStar must raise Star before the record and figure steps,
 * because both read the new value.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 器物容器扩展
    /// </summary>
    public static class CollectionContainerExtension
    {
        /// <summary>
        /// 唤醒
        /// </summary>
        public static void Awake(this CollectionContainer self)
        {
        }

        /// <summary>
        /// 获取某品质器物数量
        /// </summary>
        public static int GetQualityCount(this CollectionContainer self, int quality)
        {
            int count = 0;
            // Items whose ItemConfig is missing are not counted, and an empty container returns 0.
            foreach (CollectionEns item in self.Values)
            {
                ItemConfig config = ItemConfigCategory.Instance.Get(item.ID);
                if (config != null && config.Quality == quality)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// 获取激活等级器物总等级
        /// </summary>
        public static int GetActiveTotalLevel(this CollectionContainer self)
        {
            int count = 0;
            foreach (CollectionEns item in self.Values)
            {
                // Inactive items add nothing, so the sum covers only activated levels.
                if (item.IsActive)
                    count += item.Level;
            }
            return count;
        }

        /// <summary>
        /// 判断是否满星
        /// </summary>
        public static bool IsMaxStar(this CollectionEns self)
        {
            ItemConfig cfg = ItemConfigCategory.Instance.Get(self.ID);
            // A missing item or grow config reports not-at-max rather than throwing.
            if (cfg == null)
                return false;
            int quality = cfg.Quality;
            CollectionGrowConfig grow = CollectionGrowConfigCategory.Instance.Get(quality);
            return grow != null && self.Star >= grow.MaxStar;
        }

        /// <summary>
        /// 判断是否满级
        /// </summary>
        public static bool IsMaxLevel(this CollectionEns self)
        {
            // GetQuality yields 0 when the item config is missing, and the cap then comes from
            // whatever group config quality 0 has. With no group config the cap is int.MaxValue,
            // so the item is effectively never at max level.
            CollectionLevelGroupConfig config = CollectionLevelConfigCategory.Instance.GetGroupConfig(self.GetQuality());
            //没有上限是最大
            return self.Level >= (config?.MaxLevel ?? int.MaxValue);
        }

        /// <summary>
        /// 获取品阶
        /// </summary>
        public static int GetQuality(this CollectionEns self)
        {
            ItemConfig cfg = ItemConfigCategory.Instance.Get(self.ID);
            if (cfg != null)
                return cfg.Quality;
            return 0;
        }

        /// <summary>
        /// 获取器物加成
        /// </summary>
        public static int GetCollectValue(this CollectionEns self)
        {
            var cfg = CollectionGrowConfigCategory.Instance.Get(self.GetQuality());
            if (cfg == null)
                return 0;
            // Example: AddCollect 100, StarCollect 20 and Star 3 give 100 + 3 * 20 = 160. A
            // missing grow config gives 0.
            return cfg.AddCollect + self.Star * cfg.StarCollect;
        }

        /// <summary>
        /// 升级星级
        /// </summary>
        /// <param name="self"></param>
        /// <param name="star"></param>
        public static void AddStar(this CollectionEns self, int star)
        {
            self.Star += star;
            // Records the item's new total star, not the increment.
            self.Domain.AddRecord(RecordKey.CollectionStarAmount, self.Star);
            self.Domain.RefreshTaskProg(1031);
            self.UpdateFigure();
            GiftPackComponentSystem.TryPushArtifact(SingleComponent<GiftPackComponent>.Instance, self.Domain, self);
        }

        /// <summary>
        /// 激活
        /// </summary>
        /// <param name="self"></param>
        public static void SetActive(this CollectionEns self)
        {
            self.IsActive = true;
            self.Domain.AddTaskRecord(1032, 1);
            self.UpdateFigure();
        }

        /// <summary>
        /// 设置形象
        /// </summary>
        public static void UpdateFigure(this CollectionEns self)
        {
            var role = self.Domain;
            int[] figueArtifacts = role.Figure.Artifacts;
            //初始化
            if (figueArtifacts == null)
            {
                // On the first figure ever, a three-slot array is made with this item in slot 0
                // and the other slots left at 0 (empty).
                figueArtifacts = new int[3];
                figueArtifacts[0] = CollectionConfig.BuildFigure(self.ID, self.Star);
                role.Figure.Artifacts = figueArtifacts;
                return;
            }

            int sameIndex = -1;
            int swapIndex = -1;
            int value = self.GetCollectValue();
            // Scans from the last slot to the first, so each hit lowers swapIndex. The final value
            // is the lowest slot that is empty, holds this item, or holds an item with a strictly
            // smaller bonus. Equal bonuses and items not found in role.Collections are never
            // displaced.
            for (int i = figueArtifacts.Length - 1; i >= 0; --i)
            {
                int figure = figueArtifacts[i];
                if (figure == 0)
                {
                    swapIndex = i;
                    continue;
                }
                //解析形象数据
                (int artifactId, int star) = CollectionConfig.ParseFigure(figure);
                //id相同
                if (artifactId == self.ID)
                {
                    sameIndex = i;
                    swapIndex = i;
                    continue;
                }
                CollectionEns collection = role.Collections.Get(artifactId);
                //指定器物比自己弱
                if (collection != null && collection.GetCollectValue() < value)
                {
                    swapIndex = i;
                }
            }
            // If no slot qualified (all slots full, this item absent, all others at least as
            // strong), the figure stays unchanged.
            if (swapIndex >= 0)
            {
                //前面的后移
                if (sameIndex >= 0)
                {
                    // When the item is already shown, only the slots between swapIndex and its old
                    // slot move down, overwriting the old copy. Example: [A, self, C] after self
                    // outgrows A gives swapIndex 0 and sameIndex 1, and the result is [self, A,
                    // C].
                    for (int i = sameIndex; i > swapIndex; --i)
                    {
                        figueArtifacts[i] = figueArtifacts[i - 1];
                    }
                }
                else
                {
                    // A new item pushes everything from swapIndex down one slot, and the last slot
                    // falls off. Example: bonuses A 300, B 200, C 100 and a new item at 250 give
                    // swapIndex 1 and the result [A, new, B].
                    for (int i = figueArtifacts.Length - 1; i > swapIndex; --i)
                    {
                        figueArtifacts[i] = figueArtifacts[i - 1];
                    }
                }
                // The stored figure packs the id and the current star, so a star change with no
                // reordering still rewrites the item's own slot.
                figueArtifacts[swapIndex] = CollectionConfig.BuildFigure(self.ID, self.Star);
                role.Figure.Artifacts = figueArtifacts;
            }
        }
    }
}
