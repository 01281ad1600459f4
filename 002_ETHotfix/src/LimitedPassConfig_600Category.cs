/*
 * Category for LimitedPassConfig_600 rows on top of ThemeConfigCategory, tagged for AllServer and
 * Benchmark apps and loaded from its Theme file.
 */
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute((int)AppType.AllServer | (int)AppType.Benchmark)]
    public class LimitedPassConfig_600Category: ThemeConfigCategory
    {
	    public static LimitedPassConfig_600Category Instance;
	    public override System.Type ConfigType {
            get {
                return typeof(LimitedPassConfig_600);
            }
        }

        public override string ConfigFile {
            get {
                return "Theme/LimitedPassConfig_600";
            }
        }

	    public override void EndInit() {
		    base.EndInit();
		    // Instance is assigned only once base.EndInit has completed.
		    Instance = this;
	    }
    }
}
