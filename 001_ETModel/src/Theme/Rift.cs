/*
 * Per-role data of the 裂隙 theme: a Theme with no fields of its own.
 */
namespace ETModel
{
    /// <summary>
    /// 裂隙
    /// </summary>
    public class Rift : Theme
    {
        public Rift(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
