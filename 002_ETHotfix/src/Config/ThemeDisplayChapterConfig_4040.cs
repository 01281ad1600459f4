namespace ETHotfix
{
    /// <summary>
    /// A row of Theme/ThemeDisplayChapterConfig_4040, whose generated row class the first commit lacks:
    /// the table has the columns of its sibling ThemeDisplayChapterConfig_1130, so its rows read as
    /// those do.
    /// </summary>
    public class ThemeDisplayChapterConfig_4040 : ThemeDisplayChapterConfig_1130
    {
    }
}
