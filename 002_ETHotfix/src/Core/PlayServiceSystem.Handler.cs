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

    public partial class AreaPlayServiceComponent
    {
        /// <summary>
        /// The proxy of each play service this process runs, by service id.
        /// </summary>
        public Dictionary<int, object> Proxies = new Dictionary<int, object>();
    }

    public static partial class PlayServiceSystem
    {
        /// <summary>
        /// The proxy (made from its PlayServiceConfig) of a service of the cluster's settings; null
        /// when the cluster runs no service of that id.
        /// </summary>
        public static T GetHandler<T>(PlayServiceComponent self, int id) where T : class
        {
            return self == null ? null : GetProxy<T>(self.Configs, self.Handlers, id);
        }

        /// <summary>
        /// The same for a play service this GameArea process runs: its proxy, null when the process
        /// runs no service of that id.
        /// </summary>
        public static T GetProxy<T>(this AreaPlayServiceComponent self, int serviceId) where T : class
        {
            return GetProxy<T>(self.Configs, self.Proxies, serviceId);
        }

        private static T GetProxy<T>(Dictionary<int, PlayServiceConfig> configs, Dictionary<int, object> proxies, int id) where T : class
        {
            if (!configs.TryGetValue(id, out PlayServiceConfig config))
                return null;
            if (!proxies.TryGetValue(id, out object handler) || !(handler is T))
            {
                handler = Activator.CreateInstance(typeof(T), config);
                proxies[id] = handler;
            }
            return (T)handler;
        }
    }
}
