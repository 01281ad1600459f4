/*
 * The 本服 variant of RallyMatch, which reuses every field and key layout without adding any.
 */
namespace ETModel
{
    /// <summary>
    /// 拉力赛对决（本服）
    /// </summary>
    public class RallySingleMatch : RallyMatch
    {
        public RallySingleMatch(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
