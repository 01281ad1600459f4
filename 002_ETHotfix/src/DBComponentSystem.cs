using System.IO;
using ETModel;
using MongoDB.Driver;

namespace ETHotfix
{
    [ObjectSystem]
    public class DBComponentAwakeSystem : AwakeSystem<DBComponent>
    {
        public override void Awake(DBComponent self)
        {
            self.Awake();
        }
    }

    public static class DBComponentSystem
    {
        /// <summary>
        /// Connects Mongo.Client to the address in Data/Mongo.json ("Url") and opens Mongo.Admin on
        /// its "Admin" database. The driver connects on the first operation.
        /// </summary>
        public static void Awake(this DBComponent self)
        {
            DData settings = DData.RestoreJson(File.ReadAllText(Path.Combine(App.DataPath, "Mongo.json")));
            string url = settings.QueryString("Url");
            string admin = settings.QueryString("Admin");
            self.MongoClient = new MongoClient(url);
            self.Admin = new MongoStore(self.MongoClient.GetDatabase(admin));
            Log.Event($"Mongo: {url}, admin database {admin}");
        }

        public static async ETTask Unload(this DBComponent self)
        {
            self.MongoClient?.Dispose();
            self.MongoClient = null;
            self.Admin = null;
            Log.Event("Mongo client closed");
            await ETTask.CompletedTask;
        }
    }
}
