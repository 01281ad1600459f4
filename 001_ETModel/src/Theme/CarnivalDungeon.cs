/*
 * A Theme record whose level group is the theme's progress value; the last level is kept in p1 and
 * the highest damage, a long, in p2.
 */
namespace ETModel
{
    /// <summary>
    /// 嘉年华副本
    /// </summary>
    public class CarnivalDungeon : Theme
    {
        /// <summary>
        /// 当前关卡组（进度值）
        /// </summary>
        public int GetGroup()
        {
            // The group has no slot of its own and is read straight from ProgValue.
            return ProgValue;
        }

        public int LastLevel
        {
            get { return GetInt("p1"); }
            set { SetInt("p1", value); }
        }

        public long MaxDamage
        {
            get { return GetLong("p2"); }
            set { SetLong("p2", value); }
        }

        public CarnivalDungeon(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
