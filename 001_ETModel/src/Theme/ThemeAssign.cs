/*
 * Typed view over the base Theme's keyed storage: each property reads and writes one key, p1 to
 * p4, through the base getters and setters, so this class holds no state of its own.
 */
namespace ETModel
{
    /// <summary>
    /// 英雄派遣
    /// </summary>
    public class ThemeAssign : Theme
    {
        public int[] Normal
        {
            get { return GetIntArray("p1"); }
            set { Set("p1", value); }
        }

        public int[] Thrones
        {
            get { return GetIntArray("p2"); }
            set { Set("p2", value); }
        }

        public long BalanceTime
        {
            get { return GetLong("p3"); }
            set { SetLong("p3", value); }
        }

        public int BalanceValue
        {
            get { return GetInt("p4"); }
            set { SetInt("p4", value); }
        }

        public ThemeAssign(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
