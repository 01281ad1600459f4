using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
    /// <summary>
    /// The rebate (RebateConfig row Id) an account was given, by the role Uid at Time (Mongo.Admin's
    /// RebateApplied collection, the account as _id): an account gets its rebate once.
    /// </summary>
    public class RebateApplied
    {
        [BsonId]
        public string Account { get; set; }

        public int Id { get; set; }

        public long Uid { get; set; }

        public long Time { get; set; }
    }
}
