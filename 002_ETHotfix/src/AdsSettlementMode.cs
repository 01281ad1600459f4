/*
 * Enum with two settlement modes: Sdk is 0 and Privilege is 1.
 */
namespace ETHotfix
{
    public enum AdsSettlementMode
    {
        Sdk = 0,
        Privilege = 1,
    }
}
