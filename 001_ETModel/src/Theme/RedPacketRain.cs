/*
 * Per-role data of the 红包雨 theme: a Theme with no fields of its own.
 */
namespace ETModel
{
    /// <summary>
    /// 红包雨
    /// </summary>
    public class RedPacketRain : Theme
    {
        public RedPacketRain(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
