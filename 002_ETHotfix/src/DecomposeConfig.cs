/*
 * Config row with virtual DItem and DItemNum properties, settable only from within the class
 * hierarchy.
 */
using ETModel;

namespace ETHotfix
{
    public class DecomposeConfig: ETModel.IConfig
    {

		public virtual int DItem { get; protected set; }
		public virtual int DItemNum { get; protected set; }
        
        public DecomposeConfig()
        {
            
        }
    }
}
