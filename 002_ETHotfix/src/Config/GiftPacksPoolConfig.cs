using System;

namespace ETHotfix
{
    /// <summary>
    /// The pools a gift pack's custom slots are filled from (Giftpack/GiftPacksPoolConfig), by id.
    /// </summary>
    [Config(ConfigAttribute.Generated)]
    public class GiftPacksPoolConfigCategory : ACategory<GiftPacksPoolConfig>
    {
        public static GiftPacksPoolConfigCategory Instance;

        public override Type ConfigType => typeof(GiftPacksPoolConfig);

        public override string ConfigFile => "Giftpack/GiftPacksPoolConfig";

        public override void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

    /// <summary>
    /// A pool: the bonus a slot filled from it gives.
    /// </summary>
    public class GiftPacksPoolConfig : IConfig
    {
        public GiftPacksPoolConfig()
        {
            m_HasBonus = true;
        }
    }
}
