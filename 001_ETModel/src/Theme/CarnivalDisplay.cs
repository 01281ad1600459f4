/*
 * A ThemeAssign record with nothing added; the constructor only passes its arguments on.
 */
namespace ETModel
{
    /// <summary>
    /// 嘉年华派遣
    /// </summary>
    public class CarnivalDisplay : ThemeAssign
    {
        public CarnivalDisplay(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
