using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public partial class PlayServiceComponent
    {
        /// <summary>
        /// The game side's proxy of each play service the cluster runs, by service id.
        /// </summary>
        public Dictionary<int, object> Handlers = new Dictionary<int, object>();
    }

    public static partial class PlayServiceSystem
    {
        /// <summary>
        /// The proxy (made from its PlayServiceConfig) of a service of the cluster's settings; null
        /// when the cluster runs no service of that id.
        /// </summary>
        public static T GetHandler<T>(PlayServiceComponent self, int id) where T : class
        {
            if (self == null || !self.Configs.TryGetValue(id, out PlayServiceConfig config))
                return null;
            if (!self.Handlers.TryGetValue(id, out object handler) || !(handler is T))
            {
                handler = Activator.CreateInstance(typeof(T), config);
                self.Handlers[id] = handler;
            }
            return (T)handler;
        }
    }
}
