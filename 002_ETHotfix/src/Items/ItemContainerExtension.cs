using ETModel;

namespace ETHotfix
{
    public static class ItemContainerExtension
    {
        /// <summary>
        /// The grids of the bag (AddItem/AddEquip stop opening stacks at 500 used).
        /// </summary>
        public const int MaxGridCount = 500;

        /// <summary>
        /// Role.Awake's step for the items; the first commit shows nothing to set up.
        /// </summary>
        public static void Awake(this ItemContainer self)
        {
        }
    }
}
