/*
 * Loads Emblem/EmblemConfig and resolves item ids to emblem rows; ids of 100000 and up are first
 * reduced by EmblemEnsExtension.GetMainKey, while smaller ids are used as keys directly.
 */
using ETModel;
using System;


namespace ETHotfix
{
    [ConfigAttribute(AppType.ClientM)]
    public class EmblemConfigCategory : ACategory<EmblemConfig>
    {
        public override Type ConfigType => typeof(EmblemConfig);

        public override string ConfigFile => "Emblem/EmblemConfig";

        public static EmblemConfigCategory Instance;

        public EmblemConfig GetConfig(int itemId)
        {
            if (itemId >= 100000)
            {
                return Get(EmblemEnsExtension.GetMainKey(itemId));
            }

            return Get(itemId);
        }

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }
}
