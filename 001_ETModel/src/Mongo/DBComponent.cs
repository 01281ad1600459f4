using MongoDB.Driver;

namespace ETModel
{
    /// <summary>
    /// The MongoDB connection of the process (Mongo.Client): DBComponentSystem connects it from
    /// Data/Mongo.json at Awake and closes it at Unload.
    /// </summary>
    public class DBComponent : SingleComponent<DBComponent>
    {
        public MongoClient MongoClient { get; set; }

        public MongoStore Admin { get; set; }

        protected override void OnDisposed()
        {
            MongoClient?.Dispose();
            MongoClient = null;
            Admin = null;
        }
    }
}
