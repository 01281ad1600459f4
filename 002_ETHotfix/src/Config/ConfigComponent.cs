using System;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// 配置表组件: every table of this process's roles, by row type and by row class name, and the
    /// channel settings of the tables (ConfigComponentSystem.cs loads them).
    /// </summary>
    public class ConfigComponent : SingleComponent<ConfigComponent>
    {
        public readonly Dictionary<Type, ACategory> AllConfig = new Dictionary<Type, ACategory>();

        public readonly Dictionary<string, ACategory> Name2Config = new Dictionary<string, ACategory>();

        /// <summary>
        /// Per table folder, the channel rails that have their own files.
        /// </summary>
        public DData ChannelDict = new DData();

        public Func<string, DData> GetChannelConfig;
    }
}
