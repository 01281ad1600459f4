/*
 * Daily update step for HolyVaultInfo; its body changes no state.
 */
namespace ETHotfix
{
    public static class HolyVaultInfoExtension
    {
        public static void UpdateDaily(this HolyVaultInfo self)
        {
        }
    }
}
