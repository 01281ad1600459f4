/*
 * Per-role data of the 春游惊喜 theme: a plain Theme with no fields of its own.
 */
namespace ETModel
{
    /// <summary>
    /// 春游惊喜
    /// </summary>
    public class SpringOutingSurprise : Theme
    {
        public SpringOutingSurprise(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
