/*
 * Category for LevelBuffConfig rows, tagged for AllServer and Benchmark apps; it reports the row
 * type and its Chapters config file.
 */
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute((int)AppType.AllServer | (int)AppType.Benchmark)]
    public class LevelBuffConfigCategory: ACategory<LevelBuffConfig>
    {
	    public static LevelBuffConfigCategory Instance;
	    public override System.Type ConfigType {
            get {
                return typeof(LevelBuffConfig);
            }
        }

        public override string ConfigFile {
            get {
                return "Chapters/LevelBuffConfig";
            }
        }

	    public override void EndInit() {
		    base.EndInit();
		    // Instance is set after base.EndInit, and a later category object overwrites it.
		    Instance = this;
	    }
    }
}
