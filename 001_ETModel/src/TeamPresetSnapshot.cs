/*
 * Wraps a DData as a formation snapshot that can be copied, with typed access under fixed short
 * keys to slots, unit ids, shape, skill assignment, reinforcement settings, shape and collection
 * skills and a per-preset skill layout. Layout entries are small DData records built and read by
 * the static helpers, which mark a child skill by storing its slot as a negative number.
 */
using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// 一份可复制的编队棋盘快照。
    /// </summary>
    public sealed class TeamPresetSnapshot
    {
        /// <summary>
        /// "l", "s" and "sa" match the keys TeamEns uses for Slots, Shape and SkillAppoint.
        /// </summary>
        private const string SlotsKey = "l";
        private const string UnitIdsKey = "u";
        private const string ShapeKey = "s";
        private const string SkillAppointKey = "sa";
        private const string ReinforcementsSetKey = "rs";
        private const string ShapeSkillsKey = "ss";
        private const string CollectionSkillsKey = "cs";
        private const string EngramForgeSkillLayoutKey = "es";

        /// <summary>
        /// Every property reads and writes straight through this object, so a change appears in
        /// Data at once.
        /// </summary>
        public DData Data { get; }

        /// <summary>
        /// 从棋盘Slot到英雄IID的映射。
        /// </summary>
        public DData Slots
        {
            get { return Data.QueryData(SlotsKey); }
            set { Data.SetData(SlotsKey, value); }
        }

        /// <summary>
        /// 单位ID快照。
        /// </summary>
        public DData UnitIds
        {
            get { return Data.QueryData(UnitIdsKey); }
            set { Data.SetData(UnitIdsKey, value); }
        }

        /// <summary>
        /// 编队形态; 0表示不带形态。
        /// </summary>
        public int Shape
        {
            get { return Data.QueryInt(ShapeKey, 0); }
            set { Data.SetInt(ShapeKey, value); }
        }

        /// <summary>
        /// 技能指派快照。
        /// </summary>
        public DData SkillAppoint
        {
            get { return Data.QueryData(SkillAppointKey); }
            set { Data.SetData(SkillAppointKey, value); }
        }

        /// <summary>
        /// 替补编队设置快照。
        /// </summary>
        public DData ReinforcementsSet
        {
            get { return Data.QueryData(ReinforcementsSetKey); }
            set { Data.SetData(ReinforcementsSetKey, value); }
        }

        /// <summary>
        /// 形态技能快照。
        /// </summary>
        public List<int> ShapeSkills
        {
            get { return Data.QueryIntList(ShapeSkillsKey, false); }
            set { Data.Set(ShapeSkillsKey, value); }
        }

        /// <summary>
        /// 收藏技能快照。
        /// </summary>
        public List<int> CollectionSkills
        {
            get { return Data.QueryIntList(CollectionSkillsKey, false); }
            set { Data.Set(CollectionSkillsKey, value); }
        }

        /// <summary>
        /// 预案专属的技能布局列表。
        /// </summary>
        public List<DData> EngramForgeSkillLayout
        {
            get { return Data.QueryDataList(EngramForgeSkillLayoutKey, false); }
            set { Data.Set(EngramForgeSkillLayoutKey, value); }
        }

        public TeamPresetSnapshot() : this(new DData())
        {
        }

        public TeamPresetSnapshot(DData data)
        {
            // A null argument gets a fresh empty DData, so Data is never null.
            Data = data ?? new DData();
        }

        /// <summary>
        /// 一条专属技能布局项。
        /// 保存英雄Iid和槽位; 子技能使用负槽位。
        /// </summary>
        public static DData CreateEngramForgeSkill(long iid, int slot)
        {
            // Stores the hero iid under "i" and the signed slot under "s".
            return new DData("i", iid, "s", slot);
        }

        public static DData CreateEngramForgeSkill(long iid, int slot, bool child)
        {
            // A child entry negates the slot, so slot 3 as a child stores -3. A child at slot 0
            // stays 0 and reads back as not a child.
            return CreateEngramForgeSkill(iid, child ? -slot : slot);
        }

        public static long GetEngramForgeSkillIid(DData data)
        {
            // A null entry reads as iid 0.
            return data == null ? 0 : data.QueryLong("i", 0);
        }

        /// <summary>
        /// 子技能以负数保存槽位, 读取时返回绝对值。
        /// </summary>
        public static int GetEngramForgeSkillSlot(DData data)
        {
            // Returns the absolute value so children and non-children share slot numbers: -3 and 3
            // both read as 3, and null reads as 0.
            return data == null ? 0 : Math.Abs(data.QueryInt("s", 0));
        }

        public static bool IsEngramForgeChildSkill(DData data)
        {
            // Only a strictly negative slot marks a child; a null entry is never a child.
            return data != null && data.QueryInt("s", 0) < 0;
        }
    }
}
