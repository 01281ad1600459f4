using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The channel rails of this server, the own channel first and the shared rail ("") last; set
    /// by ConfigComponentHelper.LoadChannel from Other/ConfigChannel.txt. One rail means no
    /// channel of its own.
    /// </summary>
    public static class ConfigChannelType
    {
        public static readonly List<string> s_Rails = new List<string> { "" };
    }
}
