/*
 * Persists one formation: power, shape, name, bond value, slot and skill-assignment data, linked
 * reinforcement team and a lock flag, each under a short key. No is parsed from the index. The
 * lookup dictionaries and LinkedList sit beside the stored data as plain fields and are not
 * written under any key here. Two properties are marked obsolete as errors, so any code that uses
 * them fails to compile.
 */
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// 编队
    /// </summary>
    public class TeamEns : IRoleEntity
    {
        /// <summary>
        /// 替补编队
        /// </summary>
        public static readonly BitFlagValue ReinforcementsSet = new BitFlagValue("0a",1);
        /// <summary>
        /// 模糊匹配
        /// </summary>
        public const string FilteratePattern = "[sl]";
        /// <summary>
        /// The formation number is set once from the index in OnCreated; int.Parse throws if the
        /// index is not numeric.
        /// </summary>
        public int No
        {
            get;
            protected set;
        }
        public long Power
        {
            get { return GetLong("p"); }
            set { SetLong("p", value); }
        }
        /// <summary>
        /// 英雄形态
        /// </summary>
        public int Shape
        {
            get { return GetInt("s"); }
            set { SetInt("s", value); }
        }
        /// <summary>
        /// 编队名字
        /// </summary>
        public string Name
        {
            get { return GetString("n"); }
            set { SetString("n", value); }
        }
        /// <summary>
        /// 联结好感值
        /// </summary>
        public long Favour
        {
            get { return GetLong("v"); }
            set { SetLong("v", value); }
        }
        /// <summary>
        /// 格子英雄
        /// </summary>
        public DData Slots
        {
            // Slots and SkillAppoint hold nested DData objects under "l" and "sa", the same keys
            // TeamPresetSnapshot uses for its copies.
            get { return GetData("l"); }
            set { SetData("l", value); }
        }
        /// <summary>
        /// 技能指派
        /// </summary>
        public DData SkillAppoint
        {
            get { return GetData("sa"); }
            set { SetData("sa", value); }
        }
        /// <summary>
        /// 替补支援编队号
        /// </summary>
        public int LinkTeam
        {
            get { return GetInt("lk"); }
            set { SetInt("lk", value); }
        }
        /// <summary>
        /// 防止其他系统修改
        /// </summary>
        public bool Lock
        {
            // Lock is only a stored boolean; nothing in this class checks it, so the systems that
            // change teams must honour it themselves.
            get { return GetBoolean("k"); }
            set { SetBoolean("k", value); }
        }

        /// <summary>
        /// （持有数据）上场地位，1为长存数据，0为临时替换数据
        /// </summary>
        [System.Obsolete("该字段已废弃，通过RoleTeamConfig配置表进行配置", true)]
        public int UpperHero
        {
            // Obsolete with its error argument set to true makes any reference to UpperHero or
            // ShareHeroTeamNos a compile error.
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        /// <summary>
        /// （客户端缓存数据，状态数据）上场配置
        /// </summary>
        [System.Obsolete("该字段已废弃，通过RoleTeamConfig配置表进行配置", true)]
        public List<int> ShareHeroTeamNos
        {
            get { return GetIntList("p2"); }
            set { Set("p2", value); }
        }

        /// <summary>
        /// 存储 iid => slot
        /// </summary>
        public Dictionary<long, int> IID2Slot = new Dictionary<long, int>();

        /// <summary>
        /// 已上阵 存储 slot => iid
        /// </summary>
        public Dictionary<int, long> ID2Unit = new Dictionary<int, long>();

        /// <summary>
        /// 技能指派映射
        /// </summary>
        public Dictionary<int, long> IID2Appoint = new Dictionary<int, long>();
        /// <summary>
        /// Like the three dictionaries above, LinkedList is a plain field that is not loaded or
        /// saved with the stored data. Unlike them it is not initialised, so it stays null until
        /// something assigns it.
        /// </summary>
        public HashSet<int> LinkedList;

        /// <summary>
        /// This overload always marks the entity dirty, while the four-argument one passes the
        /// caller's flag.
        /// </summary>
        public TeamEns(DContainer container, string index, DData db) : base(container, index, db, true)
        {

        }

        public TeamEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        protected override void OnCreated()
        {
            No = int.Parse(Index);
        }
    }
}
