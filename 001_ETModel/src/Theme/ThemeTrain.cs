/*
 * Theme entity with no added fields; the constructor forwards to Theme unchanged.
 */
namespace ETModel
{
    /// <summary>
    /// 训练营
    /// </summary>
    public class ThemeTrain : Theme
    {
        public ThemeTrain(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
