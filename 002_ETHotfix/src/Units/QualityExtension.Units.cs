namespace ETHotfix
{
    public static partial class QualityExtension
    {
        /// <summary>
        /// How far quality ranks above other (negative below, 0 the same grade), by the ranks the
        /// comparisons use.
        /// </summary>
        public static int GetQualityDelta(int quality, int other)
        {
            return Rank(quality) - Rank(other);
        }

        public static bool IsQualityGreaterOrEqual(this int quality, ETModel.Quality other)
        {
            return IsQualityGreaterOrEqual(quality, (int)other);
        }

        public static bool IsGreaterOrEqual(this ETModel.Quality quality, ETModel.Quality other)
        {
            return IsQualityGreaterOrEqual((int)quality, (int)other);
        }

        public static bool IsGreaterOrEqual(this ETModel.Quality quality, Quality other)
        {
            return IsQualityGreaterOrEqual((int)quality, (int)other);
        }
    }
}
