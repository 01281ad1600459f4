/*
 * Daily update step for TohnoInfo; its body changes no state.
 */
namespace ETHotfix
{
    public static class TohnoInfoExtension
    {
        public static void UpdateDaily(this TohnoInfo self)
        {
        }
    }
}
