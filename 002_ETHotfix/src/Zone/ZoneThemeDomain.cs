/*
 * Gives each theme's cross-server record a key of its own.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 跨服活动的公共记录：每个活动（活动编号）一份，存在公共库里，域键为类型键加活动编号。
    /// </summary>
    public abstract class ZoneThemeDomain : GameplayDomain
    {
        protected ZoneThemeDomain(string domainKey) : base(domainKey)
        {
        }

        public void SetTheme(int id)
        {
            // Appends to the current key: "voidclash" with id 7 becomes "voidclash:7", and a
            // second call would give "voidclash:7:7".
            DomainKey = $"{DomainKey}:{id}";
        }
    }
}
