namespace ETModel
{
    /// <summary>
    /// The role's zodiac levels (made by CreateZodiac in the constructor, before any load).
    /// </summary>
    public partial class Role
    {
        public ZodiacInfo Zodiac { get; private set; }

        private void CreateZodiac()
        {
            Zodiac = new ZodiacInfo(this);
        }
    }

    public partial class Player
    {
        public ZodiacInfo Zodiac => Role.Zodiac;
    }
}
