/*
 * Category for LegionWarWeeklyBonusConfig rows, built on RankGroupBonusConfigCategory and loaded
 * from its Legion config file; EndInit publishes Instance after the base finishes.
 */
using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// Takes a plain integer literal, where the sibling categories use an AppType flag expression.
    /// </summary>
    [ConfigAttribute(1073742080)]
    public class LegionWarWeeklyBonusConfigCategory: RankGroupBonusConfigCategory
    {
	    public static LegionWarWeeklyBonusConfigCategory Instance;
	    public override System.Type ConfigType {
            get {
                return typeof(LegionWarWeeklyBonusConfig);
            }
        }

        public override string ConfigFile {
            get {
                return "Legion/LegionWarWeeklyBonusConfig";
            }
        }

	    public override void EndInit() {
		    base.EndInit();
		    Instance = this;
	    }
    }
}
