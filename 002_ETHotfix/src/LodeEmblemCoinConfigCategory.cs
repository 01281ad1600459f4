/*
 * Category for LodeEmblemCoinConfig rows on top of LodeConfigCategory, tagged for AllServer and
 * Benchmark apps and loaded from its Lode file.
 */
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute((int)AppType.AllServer | (int)AppType.Benchmark)]
    public class LodeEmblemCoinConfigCategory: LodeConfigCategory
    {
	    public static LodeEmblemCoinConfigCategory Instance;
	    public override System.Type ConfigType {
            get {
                return typeof(LodeEmblemCoinConfig);
            }
        }

        public override string ConfigFile {
            get {
                return "Lode/LodeEmblemCoinConfig";
            }
        }

	    public override void EndInit() {
		    base.EndInit();
		    // Instance is published only after base.EndInit returns.
		    Instance = this;
	    }
    }
}
