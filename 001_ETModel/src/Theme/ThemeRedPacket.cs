/*
 * Theme entity holding no fields of its own; it only forwards construction.
 */
namespace ETModel
{
    /// <summary>
    /// 红包
    /// </summary>
    public class ThemeRedPacket : Theme
    {
        public ThemeRedPacket(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
