using MongoDB.Driver;

namespace ETModel
{
    /// <summary>
    /// The process's MongoDB: Client (the connection the start adds for the roles that use it),
    /// DBProxy (the operations in flight), Admin (the manager's database) and filter building.
    /// </summary>
    public static class Mongo
    {
        public static DBComponent Client => DBComponent.Instance;

        public static DBProxyComponent DBProxy => DBProxyComponent.Instance;

        public static MongoStore Admin => Client?.Admin;

        public static FilterDefinitionBuilder<T> Filter<T>()
        {
            return Builders<T>.Filter;
        }
    }
}
