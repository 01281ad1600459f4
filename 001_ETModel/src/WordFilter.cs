/*
 * Shared holder for five filters. Names are checked against the banned names and the name pattern;
 * text against the banned words, the word pattern and the fraud pattern. A check passes only when
 * none of its filters matches, and && stops at the first hit.
 */
namespace ETModel
{
    /// <summary>
    /// 屏蔽词过滤：屏蔽名/屏蔽词为词表，其余为正则；内容由 WordFilterSystem 从 Mongo 或配置文本载入
    /// </summary>
    public class WordFilter
    {
        /// <summary>
        /// The instance is created once and shared; the filters are readonly fields, so loaders
        /// fill them in place rather than replace them.
        /// </summary>
        public static WordFilter I { get; } = new WordFilter();

        public readonly WordsFilter BanName = new WordsFilter();
        public readonly WordsFilter BanWord = new WordsFilter();
        public readonly RegexFilter RegexName = new RegexFilter();
        public readonly RegexFilter RegexWord = new RegexFilter();
        public readonly RegexFilter RegexFraud = new RegexFilter();

        /// <summary>
        /// 名字不含屏蔽名、不匹配名字正则时合法
        /// </summary>
        public bool CheckName(string name)
        {
            return !BanName.IsMatch(name) && !RegexName.IsMatch(name);
        }

        /// <summary>
        /// 文本不含屏蔽词、不匹配屏蔽正则和诈骗正则时合法
        /// </summary>
        public bool CheckWord(string text)
        {
            return !BanWord.IsMatch(text) && !RegexWord.IsMatch(text) && !RegexFraud.IsMatch(text);
        }
    }
}
