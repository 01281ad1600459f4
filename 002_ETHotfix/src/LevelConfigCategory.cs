/*
 * Category for LevelConfig rows, tagged for AllServer and Benchmark apps and loaded from its
 * Chapters config file.
 */
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute((int)AppType.AllServer | (int)AppType.Benchmark)]
    public class LevelConfigCategory: ACategory<LevelConfig>
    {
	    public static LevelConfigCategory Instance;
	    public override System.Type ConfigType {
            get {
                return typeof(LevelConfig);
            }
        }

        public override string ConfigFile {
            get {
                return "Chapters/LevelConfig";
            }
        }

	    public override void EndInit() {
		    base.EndInit();
		    // Publishes this object as Instance only after base.EndInit has returned.
		    Instance = this;
	    }
    }
}
