/*
 * Category for LimitedPassShopConfig_600 rows on top of ThemeConfigCategory, tagged for AllServer
 * and Benchmark apps and loaded from its Theme file.
 */
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute((int)AppType.AllServer | (int)AppType.Benchmark)]
    public class LimitedPassShopConfig_600Category: ThemeConfigCategory
    {
	    public static LimitedPassShopConfig_600Category Instance;
	    public override System.Type ConfigType {
            get {
                return typeof(LimitedPassShopConfig_600);
            }
        }

        public override string ConfigFile {
            get {
                return "Theme/LimitedPassShopConfig_600";
            }
        }

	    public override void EndInit() {
		    base.EndInit();
		    // Instance is set after the base finishes; if several of these objects load, the last
		    // one wins.
		    Instance = this;
	    }
    }
}
