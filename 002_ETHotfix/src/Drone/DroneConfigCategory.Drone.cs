using System.Linq;

namespace ETHotfix
{
    public partial class DroneConfigCategory
    {
        /// <summary>
        /// The ids of the drones.
        /// </summary>
        public int[] GetKeys()
        {
            return dict.Keys.ToArray();
        }
    }
}
