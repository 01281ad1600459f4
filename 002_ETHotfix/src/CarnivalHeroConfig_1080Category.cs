/*
 * Registers the category for CarnivalHeroConfig_1080 rows stored at Theme/CarnivalHeroConfig_1080,
 * and once its base EndInit completes, exposes the category object through the static Instance
 * field.
 */
namespace ETHotfix
{
    [ETModel.Config(-1073741568)]
    public class CarnivalHeroConfig_1080Category : ThemeConfigCategory
    {
        public static CarnivalHeroConfig_1080Category Instance;

        public override System.Type ConfigType => typeof(CarnivalHeroConfig_1080);

        public override string ConfigFile => "Theme/CarnivalHeroConfig_1080";

        override public void EndInit()
        {
            base.EndInit();
            Instance = this;
        }
    }

}
