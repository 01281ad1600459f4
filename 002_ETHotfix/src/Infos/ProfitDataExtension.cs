namespace ETHotfix
{
    /// <summary>
    /// The role's profit attributes applied to a value: GetProfitInt is the attribute's whole
    /// value (a count, minutes…); GetProfit raises the value by the attribute's rate (add) or
    /// lowers it (a discount), truncated.
    /// </summary>
    public static class ProfitDataExtension
    {
        public static int GetProfitInt(this Role self, string attr)
        {
            return self.ProfitData.GetAttr(attr).int_value;
        }

        public static int GetProfit(this Role self, int value, bool add = true, string attr = null)
        {
            if (string.IsNullOrEmpty(attr))
            {
                return value;
            }
            Fix64 rate = self.ProfitData.GetAttr(attr);
            return (value * (add ? 1 + rate : 1 - rate)).int_value;
        }
    }
}
