/*
 * Theme entity whose only state is reached through the static DailyValue bit-flag descriptor,
 * which all instances share.
 */
namespace ETModel
{
    /// <summary>
    /// 神秘游商
    /// </summary>
    public class ThemeKuroshio : Theme
    {
        /// <summary>
        /// 每日标记
        /// </summary>
        public static readonly BitFlagValue32 DailyValue = new BitFlagValue32("0h", 1);

        public ThemeKuroshio(DContainer container, string index, DData db) : base(container, index, db)
        {
        }
    }
}
