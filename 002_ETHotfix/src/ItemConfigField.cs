/*
 * String keys for item config fields. Each value is spelled the same as its constant name, so
 * renaming a constant must leave the string unchanged.
 */
namespace ETHotfix
{
    public class ItemConfigField
    {
        public const string BlueProp = "BlueProp";
        public const string SSProp = "SSProp";
        public const string SSSProp = "SSSProp";
        public const string DimmingProp = "DimmingProp";
        public const string TipWindow = "TipWindow";

        public const string SecretMapMat = "SecretMapMat";
        public const string SecretMapCp = "SecretMapCp";

        public const string BoxShowStar = "BoxShowStar";
        public const string BoxShowStarValue = "BoxShowStarValue";

        public const string ShowQualityEff = "ShowQualityEff";
    }
}
