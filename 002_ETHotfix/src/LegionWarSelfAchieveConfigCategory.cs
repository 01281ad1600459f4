/*
 * Tags a LegionWarSelfAchieveConfig category for AllServer and Benchmark apps and names its row
 * type and its Legion config file.
 */
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute((int)AppType.AllServer | (int)AppType.Benchmark)]
    public class LegionWarSelfAchieveConfigCategory: ACategory<LegionWarSelfAchieveConfig>
    {
	    public static LegionWarSelfAchieveConfigCategory Instance;
	    public override System.Type ConfigType {
            get {
                return typeof(LegionWarSelfAchieveConfig);
            }
        }

        public override string ConfigFile {
            get {
                return "Legion/LegionWarSelfAchieveConfig";
            }
        }

	    public override void EndInit() {
		    base.EndInit();
		    // Instance is assigned only after base.EndInit returns, so readers see null until
		    // loading has finished.
		    Instance = this;
	    }
    }
}
