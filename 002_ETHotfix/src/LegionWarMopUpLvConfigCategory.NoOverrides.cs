/*
 * Declares only a static Instance slot; all loading behaviour comes from
 * ACategory<LegionWarMopUpLvConfig>.
 */
using ETModel;
namespace ETHotfix
{
    [ConfigAttribute((int)AppType.AllServer | (int)AppType.Benchmark)]
    public class LegionWarMopUpLvConfigCategory: ACategory<LegionWarMopUpLvConfig>
    {
	    public static LegionWarMopUpLvConfigCategory Instance;
    }
}
