/*
 * Tests text against one case-insensitive, culture-invariant regex that Init builds from the
 * content: each non-blank line, trimmed, becomes one alternative joined by |. WordsFilter also
 * splits on | and escapes every word, so the words match literally.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace ETModel
{
    /// <summary>
    /// 正则过滤：内容为正则（多行时各行以 | 相连），匹配即命中（不分大小写）；内容为空时不命中。
    /// 正则有误时 Init 抛出异常
    /// </summary>
    public class RegexFilter
    {
        protected const StringSplitOptions Split = StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries;

        private Regex m_Regex;

        public void Init(string content)
        {
            string pattern = Pattern(content ?? string.Empty);
            m_Regex = pattern.Length > 0 ? new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant) : null;
        }

        protected virtual string Pattern(string content)
        {
            // "ab+\n  c  " yields "ab+|c". Content that is all blank yields an empty pattern, so
            // Init stores null and IsMatch always returns false.
            return string.Join('|', content.Split(new[] { '\r', '\n' }, Split));
        }

        public bool IsMatch(string text)
        {
            return m_Regex != null && !string.IsNullOrEmpty(text) && m_Regex.IsMatch(text);
        }
    }

    /// <summary>
    /// 词表过滤：内容为以 | 或换行分隔的词，文本含任一词即命中
    /// </summary>
    public class WordsFilter : RegexFilter
    {
        protected override string Pattern(string content)
        {
            // "a.b|c" becomes "a\.b|c", so the dot matches only a literal dot.
            return string.Join('|', content.Split(new[] { '|', '\r', '\n' }, Split).Select(Regex.Escape));
        }
    }
}
