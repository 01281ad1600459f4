/*
 * Category for LevelBonusConfig rows, tagged for AllServer and Benchmark apps and loaded from its
 * Chapters config file.
 */
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute((int)AppType.AllServer | (int)AppType.Benchmark)]
    public class LevelBonusConfigCategory: ACategory<LevelBonusConfig>
    {
	    public static LevelBonusConfigCategory Instance;
	    public override System.Type ConfigType {
            get {
                return typeof(LevelBonusConfig);
            }
        }

        public override string ConfigFile {
            get {
                return "Chapters/LevelBonusConfig";
            }
        }

	    public override void EndInit() {
		    base.EndInit();
		    // Runs after base.EndInit, so Instance stays null until this category has finished
		    // loading.
		    Instance = this;
	    }
    }
}
