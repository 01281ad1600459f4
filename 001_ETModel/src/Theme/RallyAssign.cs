/*
 * Per-role data of the 拉力赛派遣 theme; all of its state is inherited from ThemeAssign.
 */
namespace ETModel
{
    /// <summary>
    /// 拉力赛派遣
    /// </summary>
    public class RallyAssign : ThemeAssign
    {
        public RallyAssign(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
