/*
 * Stores a relic's level, energy, balance time, two steady values and floor counts under short
 * keys of the role entity storage. ClassId comes from the entity's index.
 */
namespace ETModel
{
    /// <summary>
    /// 万象之境遗物组件
    /// </summary>
    public class RelicEns : IRoleEntity
    {
        /// <summary>
        /// ClassId is not stored under a key; it is set once from the index in OnCreated.
        /// </summary>
        public int ClassId { get; private set; }

        /// <summary>
        /// 当前等级
        /// </summary>
        public int Level { get { return GetInt("lv"); } set { SetInt("lv", value); } }

        /// <summary>
        /// 当前能量
        /// </summary>
        public int Energy { get { return GetInt("v"); } set { SetInt("v", value); } }

        /// <summary>
        /// 平衡时间
        /// </summary>
        public long BalanceTime { get { return GetLong("t"); } set { SetLong("t", value); } }

        /// <summary>
        /// 平稳值1
        /// </summary>
        public int OldValue1 { get { return GetInt("o1"); } set { SetLong("o1", value); } }

        /// <summary>
        /// 平稳值2
        /// </summary>
        public int OldValue2 { get { return GetInt("o2"); } set { SetLong("o2", value); } }

        /// <summary>
        /// 已经铺的层数
        /// </summary>
        public int Floors { get { return GetInt("fs"); } set { SetLong("fs", value); } }

        /// <summary>
        /// 待铺满层数
        /// </summary>
        public int FloorsNum { get { return GetInt("fn"); } set { SetLong("fn", value); } }

        public RelicEns(DContainer container, string index, DData db, bool isDirty) : base(container, index, db, isDirty)
        {
        }

        /// <summary>
        /// Forwards to the constructor, passing the caller's dirty flag unchanged.
        /// </summary>
        public static RelicEns Create(DContainer container, string index, DData db, bool isDirty)
        {
            return new RelicEns(container, index, db, isDirty);
        }

        protected override void OnCreated()
        {
            // int.Parse throws on an index that is not a decimal integer, so relic entries must be
            // indexed by their numeric class id.
            ClassId = int.Parse(Index);
        }
    }
}
