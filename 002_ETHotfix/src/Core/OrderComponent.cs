using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The charge orders; Owner is who an order is for when no role of this server has it
    /// (LogUtil.LogCharge logs the order for it).
    /// </summary>
    public partial class OrderComponent : SingleComponent<OrderComponent>
    {
        public class Owner
        {
        }
    }
}
