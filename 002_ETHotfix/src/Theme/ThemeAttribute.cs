/*
 * Marks a theme handler class with one string name; an int id becomes its decimal string, so 12
 * and "12" match.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 标记活动调度器类（名字为活动实体类型或调度器名，或活动池编号）。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ThemeAttribute : BaseAttribute
    {
        public string Name { get; }

        public ThemeAttribute(string name)
        {
            Name = name;
        }

        public ThemeAttribute(int themeId)
        {
            Name = themeId.ToString();
        }
    }
}
