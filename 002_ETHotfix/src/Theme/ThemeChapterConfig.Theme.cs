/*
 * Finds the following chapter through the owning category, or gives null when m_Category is some
 * other type.
 */
namespace ETHotfix
{
    public abstract partial class ThemeChapterConfig
    {
        /// <summary>
        /// 同一张表里的下一关（序号大于本关的最小一关）；没有为 null。
        /// </summary>
        public ThemeChapterConfig GetNext()
        {
            return (m_Category as ThemeChapterConfigCategory)?.GetNextConfig(No);
        }
    }
}
