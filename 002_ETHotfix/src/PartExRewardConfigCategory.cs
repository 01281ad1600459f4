/*
 * Looks up fixed part-reward templates by Id and validates part rewards against them. Reward class
 * ids are either a base part id or a base id times 1000 plus a quality. TryBuildRewardSnapshot
 * accepts only the base id with a Seed naming a template whose UnitId matches, and hands the
 * remaining checks to PartExRewardConfig.TryBuildSnapshot.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ConfigAttribute((int)AppType.Client | (int)AppType.Server | (int)AppType.Robot)]
    public class PartExRewardConfigCategory : ACategory<PartExRewardConfig>
    {
        public static PartExRewardConfigCategory Instance;

        public static bool IsPartExRewardId(int classId)
        {
            return classId > 0 && (PartExConfigCategory.Instance.IsPartExId(classId) || PartExConfigCategory.Instance.IsPartExId(classId / 1000));
        }

        /// <summary>
        /// Example: if 5003 is not itself a PartEx id, unitId is 5 and quality 3; a base id gets
        /// quality 1. A quality outside 1 to 9 returns false.
        /// </summary>
        public static bool TryParseRewardId(int classId, out int unitId, out int quality)
        {
            bool isBase = PartExConfigCategory.Instance.IsPartExId(classId);
            unitId = isBase ? classId : classId / 1000;
            quality = isBase ? 1 : classId % 1000;
            return PartExConfigCategory.Instance.IsPartExUnit(unitId) && quality >= 1 && quality <= 9;
        }

        /// <summary>
        /// 奖励固定组件只接受Seed=固定图纸模板Id。
        /// </summary>
        public static bool TryBuildRewardSnapshot(int classId, long seed, out DData result, out string error)
        {
            result = null;
            error = null;
            // Seed must fit an int because it is cast and used as the template Id.
            if (seed <= 0 || seed > int.MaxValue || !PartExConfigCategory.Instance.IsPartExUnit(classId))
            {
                error = $"新组件奖励必须使用基础ID+有效Seed，禁止无Seed或拼接品质ID：reward={classId}, seed={seed}";
                return false;
            }
            PartExRewardConfig config = Instance.Get((int)seed);
            if (config == null || config.UnitId != classId)
            {
                error = $"固定组件模板不存在或组件不匹配：reward={classId}, seed={seed}";
                return false;
            }
            return config.TryBuildSnapshot(out result, out error);
        }

        /// <summary>
        /// Returns null when every part reward passes, or Data_Error on the first failure after
        /// logging it; null entries and non-part rewards are skipped, and a null list passes.
        /// </summary>
        public static string CheckRewards(IList<BonusInfo> rewards)
        {
            if (rewards == null)
            {
                return null;
            }
            foreach (BonusInfo bonus in rewards)
            {
                if (bonus == null || !IsPartExRewardId(bonus.ClassId))
                {
                    continue;
                }
                if (!TryBuildRewardSnapshot(bonus.ClassId, bonus.Seed, out DData result, out string error) || bonus.Amount <= 0)
                {
                    Log.Error($"固定组件奖励校验失败：{error}, amount={bonus.Amount}");
                    return "Data_Error";
                }
            }
            return null;
        }

        /// <summary>
        /// Logs each invalid template and carries on, so one bad row does not stop the rest from
        /// being checked.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
            foreach (PartExRewardConfig config in dict.Values)
            {
                if (!config.TryBuildSnapshot(out DData result, out string error))
                {
                    Log.Error($"PartExRewardConfig({config.Id})：{error}");
                }
            }
        }

        public override System.Type ConfigType => typeof(PartExRewardConfig);
        public override string ConfigFile => "Unit/PartExRewardConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
