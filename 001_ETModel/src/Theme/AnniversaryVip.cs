/*
 * An IceSnowVip record with nothing added; the constructor only passes its arguments on.
 */
namespace ETModel
{
    /// <summary>
    /// 周年贵宾卡
    /// </summary>
    public class AnniversaryVip : IceSnowVip
    {
        public AnniversaryVip(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
