namespace ETHotfix
{
    /// <summary>
    /// 协议定义: the inner messages of the dice map match between a game server and its zone
    /// (the handlers in DiceMapMatch.cs), by name.
    /// </summary>
    public sealed class ProtDef
    {
        public static readonly ProtDef DICEMAP_GET_MATCH = new ProtDef(16003);
        public static readonly ProtDef DICEMAP_GET_ZONE_MATCH = new ProtDef(16004);
        public static readonly ProtDef DICEMAP_POST_ZONE_MATCH = new ProtDef(16005);

        public readonly ushort ID;

        private ProtDef(ushort id)
        {
            ID = id;
        }
    }
}
