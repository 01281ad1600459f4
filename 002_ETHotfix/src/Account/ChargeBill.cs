using MongoDB.Bson.Serialization.Attributes;

namespace ETHotfix
{
    /// <summary>
    /// A bill of the charge server (Mongo.Admin's ChargeBill collection): its number as _id and
    /// the bill (billNo, state, the game server's keys, the store's order) as JSON.
    /// </summary>
    public class ChargeBill
    {
        [BsonId]
        public string BillNo { get; set; }

        public string Data { get; set; }
    }
}
