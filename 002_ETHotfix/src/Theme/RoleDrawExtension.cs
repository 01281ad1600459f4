namespace ETHotfix
{
    /// <summary>
    /// The role's draw (the theme hero draw calls it).
    /// </summary>
    public static class RoleDrawExtension
    {
        /// <summary>
        /// Draws times cards: each counts as a normal and a special draw; the draw that brings
        /// SpecialTimes to Guard gives the special card (RefConfig, one) and starts the special
        /// count again. The first commit holds no pool or odds table for the other cards (Rate and
        /// race are carried, not read), so they give nothing. The reply's "cards" are the class ids
        /// granted by draw (0 for none).
        /// </summary>
        public static DData TryDraw(this Role self, DrawType type, int times, ref DrawParam param, string logFrom, UnitRace race)
        {
            int[] cards = new int[times];
            for (int i = 0; i < times; i++)
            {
                param.NormalTimes += 1;
                param.SpecialTimes += 1;
                if (param.Guard <= 0 || param.SpecialTimes < param.Guard || param.RefConfig <= 0)
                    continue;
                param.SpecialTimes = 0;
                cards[i] = param.RefConfig;
                self.GiveBonus(param.RefConfig, 1, logFrom, param.MagicType);
                self.Player?.Horn(param.Horn, self.Name, param.ThemeId, param.RefConfig);
            }
            return new DData("cards", cards);
        }
    }
}
