/*
 * Reads unit-slot tables to work out which slots a team can use, how many slot steps a level
 * grants, and which slot configs appear between two levels. It also builds and rewrites slot
 * records stored as DData. BuildSlot and NormalizeChannelPartIds both pass unit ids through
 * UnitConfigCategory.GetChannelPartId, so every UnitId they write is the mapped id. The class
 * keeps no state of its own.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [HideInHierarchy]
    public class SlotHelper: SingleComponent<SlotHelper>
    {
        /// <summary>
        /// Queries levels strictly above bLevel up to and including eLevel, skipping levels with no
        /// config; for bLevel 2 and eLevel 5 it asks for levels 3, 4 and 5. Returns null, not an
        /// empty list, when nothing is found or eLevel is not above bLevel.
        /// </summary>
        public List<UnitSlotConfig> GetLevelConfigs(int bLevel,int eLevel)
        {
            List<UnitSlotConfig> configs = null;
            for (int i = bLevel + 1; i <= eLevel; i++)
            {
                var config = UnitSlotConfigCategory.Instance.GetLevelConfig(i);
                if (config != null)
                {
                    if (configs == null)
                    {
                        configs = new List<UnitSlotConfig>();
                    }
                    configs.Add(config);
                }
            }
            return configs;
        }
        /// <summary>
        /// The result never exceeds 3. Any positive unitId other than 90001 returns 3 at once;
        /// unitId 0 or 90001 uses the castle step for the level, so a step of 5 is clamped to 3 and
        /// a step of 2 stays 2.
        /// </summary>
        public int GetSlotStep(int level,int unitId = 0) {
            int slotMax = 3;
            if (unitId > 0 && unitId != 90001) return slotMax;
            int pass = UnitSlotConfigCategory.Instance.GetCastleStep(level);
            pass = Mathf.Min(pass,slotMax);
            return pass;
        }
        /// <summary>
        /// 获取多个配置的解锁列表
        /// </summary>
        public List<int> GetUnlockList(TeamData team)
        {
            // A team with no slot data, or one whose data has IsRobot set, gets every configured
            // slot id as unlocked.
            bool noSlot = team.GetSlots() == null || team.Data?.QueryBoolean("IsRobot", false) == true;
            var unlocks = Pools.GetList<int>();
            var configs = UnitSlotConfigCategory.Instance.Values;
            foreach (var config in configs)
            {
                if (noSlot || team.IsSlotUnlock(config.Id))
                {
                    unlocks.Add(config.Id);
                }
            }
            return unlocks;
        }
        public DData BuildSlot(int slot, int classId, int level, int quality = 0)
        {
            // The id is mapped first, so the stored UnitId and the quality lookup below both use
            // the mapped id.
            classId = UnitConfigCategory.GetChannelPartId(classId);
            DData data = new DData();
            data.SetInt("Slot", slot);
            data.SetInt("UnitId", classId);
            data.SetInt("Level", level);
            // A quality of 0 or less is derived from the level. Level is already stored before the
            // by-ref call, so any change the lookup makes to level does not reach the record.
            if (quality > 0)
            {
                data.SetInt("Quality", quality);
            }
            else
            {
                data.SetInt("Quality", UnitQualityConfigCategory.Instance.GetQualityByLv(classId, ref level));
            }
            return data;
        }

        public void NormalizeChannelPartIds(DData teamDb)
        {
            // A null teamDb or missing SlotInfos leaves nothing to do.
            var slots = teamDb?.QueryDataList("SlotInfos", false);
            if (slots == null)
            {
                return;
            }
            foreach (var slot in slots)
            {
                int unitId = slot.QueryInt("UnitId", 0);
                int channelUnitId = UnitConfigCategory.GetChannelPartId(unitId);
                // The slot is written in place only when mapping changes the id.
                if (channelUnitId != unitId)
                {
                    slot.SetInt("UnitId", channelUnitId);
                }
            }
        }
    }
}
