using System;

namespace ETModel
{
    /// <summary>
    /// Marks a table (an ACategory) and the processes that load it: Type is an AppType mask, and a
    /// process loads the table when its own AppType shares a role with it. The generated tables give
    /// the mask as a number in which bit 8 is the server bit (1&lt;&lt;8|1&lt;&lt;30|1&lt;&lt;31 is
    /// the same mask the others write ClientH|ClientM|Server), so that bit stands for every server
    /// role here. A bare [Config] marks every server process (the game's rules read such tables on the
    /// Game role, e.g. RelicConfigCategory in every grant).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigAttribute : BaseAttribute
    {
        /// <summary>
        /// The number the generated tables use for the server, ClientM and ClientH.
        /// </summary>
        public const int Generated = unchecked((int)0xC0000100);

        /// <summary>
        /// Added to a mask by lazily read tables; it has no bits of its own, so they load with the
        /// rest.
        /// </summary>
        public const int Lazy = 0;

        private const int ServerBit = 1 << 8;

        public AppType Type { get; }

        public ConfigAttribute()
        {
            Type = AppType.AllServer;
        }

        public ConfigAttribute(int mask)
        {
            AppType type = (AppType)mask;
            if ((mask & ServerBit) != 0)
                type |= AppType.Server;
            Type = type;
        }

        public ConfigAttribute(AppType type)
        {
            Type = type;
        }

        /// <summary>
        /// A tag given as another enum (the tables' CollectType tags) stands for the generated mask.
        /// </summary>
        public ConfigAttribute(object flags) : this(flags is AppType type ? (int)type : Generated)
        {
            if (flags is AppType appType)
                Type = appType;
        }
    }
}
