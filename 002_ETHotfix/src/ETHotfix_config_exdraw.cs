/*
 * Draw tiers as integers: ExDrawType adds Dimming, Special and All (99) beyond the None/SS/SSS
 * values it shares with ExQuality.
 */
namespace ETHotfix
{
    public enum ExDrawType
    {
        None        = 0,
        SS          = 1,
        SSS         = 2,
        Dimming     = 3,
        Special     = 4,
        All         = 99,
    }

    public enum ExQuality
    {
        None        = 0,
        SS          = 1,
        SSS         = 2,
    }
}
