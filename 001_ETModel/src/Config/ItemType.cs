namespace ETModel
{
    /// <summary>
    /// Kinds of items (the item tables' Type/ItemType columns, read by name or number). BOX and
    /// Box are one kind spelled two ways.
    /// </summary>
    public enum ItemType
    {
        Item = 0,
        Gold,
        Diamond,
        Voucher,
        Exp,
        UnitExp,
        HeroExp,
        GiftExp,
        Unit,
        UnitCard,
        UnitCardBang,
        UnitChips,
        UnitArtifacts,
        Hero,
        HeroFragment,
        Fragment,
        Chips,
        Part,
        Equip,
        CircularlyEquip,
        ExclusiveCore,
        Figure,
        Shape,
        Emblem,
        Relic,
        Throne,
        Collection,
        Crystal,
        Essence,
        SoulRock,
        Juice,
        JuiceLimit,
        GoldCoin,
        CasinoPoints,
        Token,
        Degree,
        Role,
        Fake,
        Extra,
        BOX,
        Box = BOX,
        BoxAll,
        ItemBox,
    }

    public static class ItemTypeHelper
    {
        /// <summary>
        /// True when the item is of that kind.
        /// </summary>
        public static bool Is(this ItemType self, ItemType other)
        {
            return self == other;
        }
    }
}
