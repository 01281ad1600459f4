/*
 * Per-role data of the 冰雪惊喜 theme: a Theme with no fields of its own.
 */
namespace ETModel
{
    /// <summary>
    /// 冰雪惊喜
    /// </summary>
    public class IceSnowSurprise : Theme
    {
        public IceSnowSurprise(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
