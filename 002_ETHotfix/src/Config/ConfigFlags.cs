/*
 * Gives the table tags used inside [Config(...)] somewhere to resolve, so every tag compiles to
 * the same constant. Every member of every class here equals ConfigAttribute.Generated, so a tag's
 * name carries no value of its own. Only the type of the tag and its spelling differ between uses.
 */
namespace ETHotfix
{
    // Table tags the generated tables give instead of a number in [Config(...)]; each stands for
    // the generated table mask (ConfigAttribute.Generated), so the tables load as the others do.

    public static class ConfigGenerateFlags
    {
        /// <summary>
        /// All three are equal, so any check that compares one of these tags with another by value
        /// cannot tell them apart.
        /// </summary>
        public const int Hotfix = ConfigAttribute.Generated;
        public const int Scheme = ConfigAttribute.Generated;
        public const int IgnoreUnreference = ConfigAttribute.Generated;
    }

    public static class AConfigComponet
    {
        /// <summary>
        /// CLIENT and SERVER share one value, so a table tagged with either one gets the same mask;
        /// the tag does not choose a side.
        /// </summary>
        public const int CLIENT = ConfigAttribute.Generated;
        public const int SERVER = ConfigAttribute.Generated;
    }

    public static class AllServerConfig
    {
        public const int Share = ConfigAttribute.Generated;
    }

    public static class ConfigGroup
    {
        public const int Hotfix = ConfigAttribute.Generated;
    }

    public static class EConfigAttributes
    {
        public const int AutoLoadAll = ConfigAttribute.Generated;
    }

    public static class ConfigAttributeEnum
    {
        /// <summary>
        /// HasBonus and NoBonus are equal, so this tag does not record whether a table has a bonus.
        /// </summary>
        public const int HasBonus = ConfigAttribute.Generated;
        public const int NoBonus = ConfigAttribute.Generated;
    }

    public static class AConfigType
    {
        public const int Share = ConfigAttribute.Generated;
    }

    public static class ConfigSystemId
    {
        /// <summary>
        /// Being equal constants, any two of these cannot both appear as case labels in one switch,
        /// because C# rejects duplicate case values.
        /// </summary>
        public const int CompleteGame2 = ConfigAttribute.Generated;
        public const int BnZYQQ = ConfigAttribute.Generated;
    }

    public static class LoadType
    {
        public const int File = ConfigAttribute.Generated;
    }

    public static class EConfigCategoryType
    {
        public const int Theme = ConfigAttribute.Generated;
        public const int CollectionSteleMapConfig = ConfigAttribute.Generated;
    }

    public static class EConfigType
    {
        public const int Necessary = ConfigAttribute.Generated;
    }

    public static class AsArray
    {
        public const int EnableReadValue = ConfigAttribute.Generated;
    }

    public static class AttrEnum
    {
        /// <summary>
        /// LoadClient and LoadServer are equal, so they select nothing different at load time.
        /// </summary>
        public const int LoadClient = ConfigAttribute.Generated;
        public const int LoadServer = ConfigAttribute.Generated;
    }

    public static class CategoryType
    {
        public const int Config = ConfigAttribute.Generated;
        /// <summary>
        /// Config and LocalAllServer are equal here, like every other pair in this file.
        /// </summary>
        public const int LocalAllServer = ConfigAttribute.Generated;
    }

    public static class OptionAttribute
    {
        public const int Constant = ConfigAttribute.Generated;
        public const int Client = ConfigAttribute.Generated;
    }

    public static class CodeRange
    {
        public const int HotfixInit = ConfigAttribute.Generated;
    }

    public static class ConfigIndexFlag
    {
        public const int AID_ALL = ConfigAttribute.Generated;
    }

    public static class Config
    {
        /// <summary>
        /// The nesting only makes the tag read as Config.AttributeFlag.Server and so on; all three
        /// members share the one value.
        /// </summary>
        public static class AttributeFlag
        {
            public const int Server = ConfigAttribute.Generated;
            public const int Multiple = ConfigAttribute.Generated;
            public const int Single = ConfigAttribute.Generated;
        }
    }

    public static class Common
    {
        public static class ConfigType
        {
            /// <summary>
            /// Reached as Common.ConfigType.Config; like every other tag here, its value is
            /// ConfigAttribute.Generated.
            /// </summary>
            public const int Config = ConfigAttribute.Generated;
        }
    }
}
