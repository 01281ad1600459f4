/*
 * Per-role data of the 集市派遣 theme; all of its state is inherited from ThemeAssign.
 */
namespace ETModel
{
    /// <summary>
    /// 集市派遣
    /// </summary>
    public class MarketDisplay : ThemeAssign
    {
        public MarketDisplay(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
