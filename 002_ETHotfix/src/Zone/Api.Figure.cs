using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static partial class Api
    {
        /// <summary>
        /// What other players see of a role, read from the user store where its game server saves
        /// its figure record, in the figure form the callers read: "n" name, "ic" icon, "hf" head
        /// frame, "lv" level, "dist" the dist of the game server that made the role.
        /// </summary>
        public static class Figure
        {
            /// <summary>
            /// The role's figure; null when the role has none saved.
            /// </summary>
            public static async ETTask<DData> GetAsync(string guid)
            {
                if (string.IsNullOrEmpty(guid))
                    return null;
                DData record = await Redis.USER.LoadDDataAsync(RedisConst.GenerateKey(Role.DOMAIN_PREFIX + guid, "figure"));
                if (record == null)
                    return null;
                return new DData("n", record.QueryString("name", ""), "ic", record.QueryInt("icon"), "hf", record.QueryInt("frame"),
                    "lv", record.QueryInt("lv", 1), "dist", GameServerConfigCategory.Instance.Get(RadixHelper.AppId(guid))?.DistId ?? 0);
            }

            public static async ETTask<string> GetNameAsync(string guid)
            {
                return (await GetAsync(guid))?.QueryString("n");
            }

            public static async ETTask<int> GetIconAsync(string guid)
            {
                return (await GetAsync(guid))?.QueryInt("ic") ?? 0;
            }

            /// <summary>
            /// Hands each role of the list that has a figure to the setter, with the target a.
            /// </summary>
            public static async ETTask ResolveAsync(IEnumerable<string> guids, Action<DData, string, DData> setter, DData a)
            {
                foreach (string guid in guids)
                {
                    DData figure = await GetAsync(guid);
                    if (figure != null)
                        setter(a, guid, figure);
                }
            }
        }
    }
}
