using System.IO;

namespace ETModel
{
    /// <summary>
    /// Connects the Redis stores at the start (Data/Redis.json) for the roles that keep data in
    /// them, and closes them when it is disposed.
    /// </summary>
    public class RedisComponent : SingleComponent<RedisComponent>
    {
        protected override void OnDisposed()
        {
            Redis.Close();
        }
    }

    [ObjectSystem]
    public class RedisComponentAwakeSystem : AwakeSystem<RedisComponent>
    {
        public override void Awake(RedisComponent self)
        {
            Redis.Connect(Path.Combine(App.DataPath, "Redis.json"));
        }
    }
}
