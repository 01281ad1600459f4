using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// The keys of a role's figure (RoleFigure); LegionMemberFigures are those a guild member shows.
    /// </summary>
    public static class FigureType
    {
        public const string Name = "name";
        public const string Level = "lv";
        public const string Icon = "icon";
        public const string Frame = "frame";
        public const string Title = "title";
        public const string Power = "power";
        public const string PvpPower = "pvp";

        /// <summary>
        /// The figure item kind of player heads (FigureItemConfig.ChildType).
        /// </summary>
        public const int Head = FigureItemType.Head;

        public static readonly HashSet<string> LegionMemberFigures = new HashSet<string> { Name, Level, Icon, Frame, Title, Power, PvpPower };
    }

    /// <summary>
    /// The keys of a guild's figure; the basic ones are those the zone keeps.
    /// </summary>
    public static class LegionFigureType
    {
        public const string Name = "name";
        public const string Icon = "icon";
        public const string Level = "lv";

        public static readonly string[] BasicTypes = { Name, Icon, Level };
    }
}
