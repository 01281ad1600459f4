/*
 * Daily update step for TrialTowerInfo; its body changes no state.
 */
namespace ETHotfix
{
    public static class TrialTowerInfoExtension
    {
        public static void UpdateDaily(this TrialTowerInfo self)
        {
        }
    }
}
