/*
 * One ranking entry as a DData document: the member guid as a string, the rank as an int and the
 * score as a long, under keys guid, rank and score.
 */
namespace ETModel
{
    /// <summary>
    /// 排行榜的一条记录：成员（guid）、名次和分数。是一个文档，能随消息发送（列表里的每条都是 DData）。
    /// </summary>
    public class RankRecord : DData
    {
        public string Guid
        {
            get { return QueryString("guid"); }
            set { SetString("guid", value); }
        }

        public int Rank
        {
            get { return QueryInt("rank"); }
            set { SetInt("rank", value); }
        }

        public long Score
        {
            get { return QueryLong("score"); }
            set { SetLong("score", value); }
        }
    }
}
