using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 后台接口: tells the web admin servers (ManagerWeb) of an operation the manager carried out,
    /// as a JSON POST {oper, data} to each one's HttpAddress.
    /// </summary>
    public static class WebAdminApi
    {
        public static async ETTask Post(IEnumerable<ServerConfig> servers, AdminOper oper, DData data)
        {
            foreach (ServerConfig server in servers)
            {
                if (string.IsNullOrEmpty(server.HttpAddress))
                    continue;
                await HttpX.PostJsonAsync(server.HttpAddress, new DData("oper", (int)oper, "data", data));
            }
        }
    }
}
