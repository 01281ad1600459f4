/*
 * Names ChainGiftConfig_6030 as the row type and Theme/ChainGiftConfig_6030 as the resource path,
 * then publishes this category through the static Instance.
 */
namespace ETHotfix
{
    [ETModel.Config]
    public class ChainGiftConfig_6030Category : ChainGiftConfigCategory
    {
        public static ChainGiftConfig_6030Category Instance;
        
        public override System.Type ConfigType
        {
            get
            {
                return typeof(ChainGiftConfig_6030);
            }
        }
        
        public override string ConfigFile
        {
            get
            {
                return "Theme/ChainGiftConfig_6030";
            }
        }
        
        public override void EndInit()
        {
            
            // Instance is assigned only after base.EndInit returns, so a failure there leaves it
            // unchanged.
            base.EndInit();
            Instance = this;
        }
        
    }
}
