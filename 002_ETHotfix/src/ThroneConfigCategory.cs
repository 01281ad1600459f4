/*
 * A throne is disabled when Disable is set or ItemOpenConfigCategory reports its Id not enabled.
 */
namespace ETHotfix
{
    public partial class ThroneConfig
    {

        public bool IsDisable()
        {
            return Disable || !ItemOpenConfigCategory.Instance.IsEnable(Id, false);
        }

    }

}
