namespace ETHotfix
{
    /// <summary>
    /// Body sizes of a unit on the field: its body width (a castle's grows with its armor) and
    /// the width it currently takes up.
    /// </summary>
    public class DisplayCfg
    {
        public Fix64 BodyWidth;

        public Fix64 ArmorWidth;

        public Fix64 CurWidth => BodyWidth + ArmorWidth;
    }
}
