/*
 * Declares an abstract category over ServerAchieveConfig rows, whose Value simply returns the
 * overridable Cond.
 */
namespace ETHotfix
{
    public abstract class ServerAchieveConfigCategory: ETModel.ACategory<ServerAchieveConfig>
    {
    }
    public class ServerAchieveConfig: ETModel.IConfig
    {
        public virtual long Cond { get; protected set; }
		public long Value { get { return this.Cond; } }
    }
}
