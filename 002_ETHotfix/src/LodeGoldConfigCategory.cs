/*
 * Category for LodeGoldConfig rows on top of LodeConfigCategory, tagged for AllServer and
 * Benchmark apps and loaded from its Lode file.
 */
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute((int)AppType.AllServer | (int)AppType.Benchmark)]
    public class LodeGoldConfigCategory: LodeConfigCategory
    {
	    public static LodeGoldConfigCategory Instance;
	    public override System.Type ConfigType {
            get {
                return typeof(LodeGoldConfig);
            }
        }

        public override string ConfigFile {
            get {
                return "Lode/LodeGoldConfig";
            }
        }

	    public override void EndInit() {
		    base.EndInit();
		    // Instance stays null until base.EndInit has returned and this line runs.
		    Instance = this;
	    }
    }
}
