using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
    /// <summary>
    /// A balanced rank board (Mongo.Admin's RankBoard collection, Api.Rank.BalanceRankAsync): its
    /// key in the common store as _id, the members' scores (guid → score) and the balance time.
    /// </summary>
    public class RankBoard
    {
        [BsonId]
        public string Key { get; set; }

        public Dictionary<string, long> Scores { get; set; }

        public long Time { get; set; }
    }
}
