/*
 * The daily update of the friend info changes nothing.
 */
namespace ETHotfix
{
    public static class FriendInfoExtension
    {
        public static void UpdateDaily(this FriendInfo self)
        {
        }
    }
}
