/*
 * Per-role data of the 春节兑换 theme: a Theme with no fields of its own.
 */
namespace ETModel
{
    /// <summary>
    /// 春节兑换
    /// </summary>
    public class SpringExchange : Theme
    {
        public SpringExchange(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
