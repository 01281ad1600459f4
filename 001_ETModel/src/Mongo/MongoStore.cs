using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MongoDB.Driver;

namespace ETModel
{
    /// <summary>
    /// One database (Mongo.Admin): each document type T is kept in the collection named after it.
    /// Operations run through Mongo.DBProxy when the process has one.
    /// </summary>
    public class MongoStore
    {
        private readonly IMongoDatabase m_Database;

        public MongoStore(IMongoDatabase database)
        {
            m_Database = database;
        }

        private IMongoCollection<T> GetCollection<T>()
        {
            return m_Database.GetCollection<T>(typeof(T).Name);
        }

        public async ETTask<List<T>> FindManyAsync<T>(FilterDefinition<T> filter)
        {
            DBProxyComponent proxy = Mongo.DBProxy;
            proxy?.Begin();
            try
            {
                IAsyncCursor<T> cursor = await GetCollection<T>().FindAsync(filter);
                return await cursor.ToListAsync();
            }
            finally
            {
                proxy?.End();
            }
        }

        /// <summary>
        /// Replaces the first document that matches filter; with upsert, inserts it when none does.
        /// </summary>
        public async ETTask ReplaceAsync<T>(Expression<Func<T, bool>> filter, T document, bool upsert)
        {
            DBProxyComponent proxy = Mongo.DBProxy;
            proxy?.Begin();
            try
            {
                await GetCollection<T>().ReplaceOneAsync(filter, document, new ReplaceOptions { IsUpsert = upsert });
            }
            finally
            {
                proxy?.End();
            }
        }
    }
}
