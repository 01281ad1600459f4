/*
 * Food dispatch theme that adds nothing to the assign-theme state it inherits.
 */
namespace ETModel
{
    /// <summary>
    /// 美食派遣
    /// </summary>
    public class YummyDisplay : ThemeAssign
    {
        public YummyDisplay(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
