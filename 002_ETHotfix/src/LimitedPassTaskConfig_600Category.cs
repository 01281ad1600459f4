/*
 * Category for LimitedPassTaskConfig_600 rows on top of ThemeTaskConfigCategory, tagged for
 * AllServer and Benchmark apps and loaded from its Theme file.
 */
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute((int)AppType.AllServer | (int)AppType.Benchmark)]
    public class LimitedPassTaskConfig_600Category: ThemeTaskConfigCategory
    {
	    public static LimitedPassTaskConfig_600Category Instance;
	    public override System.Type ConfigType {
            get {
                return typeof(LimitedPassTaskConfig_600);
            }
        }

        public override string ConfigFile {
            get {
                return "Theme/LimitedPassTaskConfig_600";
            }
        }

	    public override void EndInit() {
		    base.EndInit();
		    // Runs base.EndInit first, so Instance only ever points at a category that has
		    // finished loading.
		    Instance = this;
	    }
    }
}
