/*
 * Stores redeemed codes by index through one static FragmentValue32 descriptor. SetCode and
 * ClearCode pass this entity, so the shared descriptor reads and writes this instance's data.
 */
namespace ETModel
{
    /// <summary>
    /// 幸运码
    /// </summary>
    public class ThemeLuckyCode : Theme
    {
        /// <summary>
        /// 兑换到的幸运码（按序号）
        /// </summary>
        public static readonly FragmentValue32 CodeValue = new FragmentValue32("0h", 16);

        public void SetCode(int index, int value)
        {
            CodeValue.Set(this, index, value);
        }

        public void ClearCode(int num)
        {
            CodeValue.Clear(this, num);
        }

        public ThemeLuckyCode(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
