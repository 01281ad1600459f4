/*
 * Read-only contracts for theme present rows: selection fields, plus the drawn item and count.
 */
namespace ETHotfix
{
    public interface IThemePresentConfig
    {
        int No { get; }
        int Group { get; }
        int Weight { get; }
        int MinDraw { get; }
    }

    public interface IThemePresentDrawConfig
    {
        int DrawItem { get; }
        int DrawNum { get; }
    }
}
