namespace ETModel
{
    /// <summary>
    /// 排行榜的一条记录：成员（guid）、名次和分数。
    /// </summary>
    public class RankRecord
    {
        public string Guid;

        public int Rank;

        public long Score;
    }
}
