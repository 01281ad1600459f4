using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The activities of the Game role; the start adds it to Game.Scene. Its system holds the steps
    /// App_* runs for it, each logged.
    /// </summary>
    public partial class ActivityComponent : SingleComponent<ActivityComponent>
    {
    }

    public static partial class ActivityComponentSystem
    {
        public static async ETTask Init(this ActivityComponent self)
        {
            Log.Info("ActivityComponent Init");
            await ETTask.CompletedTask;
        }

        public static void Load(this ActivityComponent self, bool isOpenTime)
        {
            Log.Info($"ActivityComponent Load {isOpenTime}");
        }

        public static void OnEnterWorld(this ActivityComponent self, Role role)
        {
            Log.Info($"ActivityComponent OnEnterWorld {role}");
        }

        /// <summary>
        /// OnEnterWorld for one activity of the role.
        /// </summary>
        public static void Refresh(this ActivityComponent self, Role role, int id)
        {
            Log.Info($"ActivityComponent Refresh {role} {id}");
        }
    }
}
