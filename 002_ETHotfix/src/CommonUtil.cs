/*
 * Static helpers for the hotfix layer: reflection flag presets, power-of-ten constants, a
 * reflective deep copy, parsers that turn bracketed config strings into int or float arrays,
 * converters from arrays to dictionaries or a Vector3, weighted and uniform random picks, a daily
 * time-window check, a number formatter with Chinese units and two string truncators. The helpers
 * share no fields with each other. The objects they reach outside themselves are the Pools list
 * pool, RandomX and DateMgr.Game. CutStringByWidth measures each character through GetCharWidth,
 * and GetFormatNumber divides by the PowN constants declared here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using ETModel;
using MongoDB.Bson;
using UnityEngine;

namespace ETHotfix
{
    public static class CommonUtil
    {
        /// <summary>
        /// Covers instance and static members of any visibility; without FlattenHierarchy, static
        /// members declared on base types are not returned.
        /// </summary>
        public static BindingFlags MethodFlag = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Same as MethodFlag plus FlattenHierarchy, so lookups on a derived type also see public
        /// and protected static members inherited from base types.
        /// </summary>
        public static BindingFlags MethodStaticFlag = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy;
        /// <summary>
        /// Powers of ten named by exponent; Pow1 to Pow9 fit in int, and from Pow10 (ten billion)
        /// on they are long because the value passes int.MaxValue (about 2.1 billion).
        /// </summary>
        public const int Pow1 = 10;
        public const int Pow2 = 100;
        public const int Pow3 = 1000;
        public const int Pow4 = 1_0000;
        public const int Pow5 = 10_0000;
        public const int Pow6 = 100_0000;
        public const int Pow7 = 1000_0000;
        public const int Pow8 = 1_0000_0000;
        public const int Pow9 = 10_0000_0000;
        public const long Pow10 = 100_0000_0000;
        public const long Pow11 = 1000_0000_0000;
        public const long Pow12 = 1_0000_0000_0000;
        public const long Pow13 = 10_0000_0000_0000;
        public const long Pow14 = 100_0000_0000_0000;
        public const long Pow15 = 1000_0000_0000_0000;
        public const long Pow16 = 1_0000_0000_0000_0000;
        public const long Pow17 = 10_0000_0000_0000_0000;
        public const long Pow18 = 100_0000_0000_0000_0000;

        /// <summary>
        /// Builds a new object graph by creating each reference-type instance with
        /// Activator.CreateInstance, so every class reached needs a parameterless constructor, and
        /// then copying each public and non-public instance field recursively.
        /// </summary>
        public static T DeepCopyByReflect<T>(T obj)
        {
            // Null, strings and value types come back as they are, so recursion stops at them.
            if (obj == null || obj is string || obj.GetType().IsValueType) return obj;
            // An array has no parameterless constructor: it is cloned, then each item is copied.
            if (obj is Array array)
            {
                // Array.Clone gives an array of the same length and element type, so the loop only
                // has to replace each slot with a deep copy; for value-type elements the copy
                // returns the same value.
                Array items = (Array)array.Clone();
                for (int i = 0; i < items.Length; i++) items.SetValue(DeepCopyByReflect(array.GetValue(i)), i);
                return (T)(object)items;
            }
            object retval = Activator.CreateInstance(obj.GetType());
            var fields = obj.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var field in fields)
            {
                // A field that fails to copy is left at the new instance's default.
                try { field.SetValue(retval, DeepCopyByReflect(field.GetValue(obj))); }
                catch { }
            }
            return (T)retval;
        }

        /// <summary>
        /// Parses a bracketed list such as "[1,,3]": the first and last characters are dropped
        /// without being checked, the rest is split on commas, and empty entries become 0, giving
        /// [1,0,3].
        /// </summary>
        public static int[] Str2IntArray(string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                return Array.Empty<int>();
            }

            // For "[]" the inner text is empty and Split yields one empty entry, so the result is
            // {0}, not an empty array; only a null or empty input returns an empty array.
            content = content.Substring(1, content.Length - 2);
            var contents = content.Split(',');
            int[] retval = new int[contents.Length];
            for (int i = 0; i < contents.Length; ++i)
            {
                if (string.IsNullOrEmpty(contents[i])) retval[i] = 0;
                else retval[i] = Convert.ToInt32(contents[i]);
            }
            return retval;
        }


        public static float[] Str2FloatArray(string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                return Array.Empty<float>();
            }

            content = content.Substring(1, content.Length - 2);
            var contents = content.Split(',');
            float[] retval = new float[contents.Length];
            for (int i = 0; i < contents.Length; ++i)
            {
                if (string.IsNullOrEmpty(contents[i])) retval[i] = 0;
                else
                {
                    // Removes every uppercase F so literals like "1.5F" parse as 1.5; a lowercase
                    // f is kept.
                    retval[i] = Convert.ToSingle(contents[i].Replace("F", ""));
                }
            }
            return retval;
        }

        /// <summary>
        /// Turns an id list into a presence set: duplicate ids collapse to one key, and a null
        /// array yields an empty dictionary.
        /// </summary>
        public static Dictionary<int, bool> Array2RecordDict(int[] array)
        {
            Dictionary<int, bool> retval = new Dictionary<int, bool>();

            if (array != null)
            {
                for (int i = 0; i < array.Length; ++i)
                {
                    retval[array[i]] = true;
                }
            }

            return retval;
        }

        /// <summary>
        /// Turns each entry's "rate" into an integer weight scaled by 1000 with the fraction
        /// truncated, so a rate of 0.2505 becomes 250; a null or empty list returns null rather
        /// than an empty dictionary.
        /// </summary>
        public static Dictionary<int, int> SelectMulti(List<DData> list, int count)
        {
            if (list == null || list.Count == 0)
            {
                return null;
            }

            // The weight list is borrowed from Pools and released as soon as RandomX.I.SelectMulti
            // returns, so it must not be kept or returned.
            var rateList = Pools.GetList<int>();
            foreach (var data in list)
            {
                rateList.Add((int)(data.QueryDouble("rate") * 1000));
            }

            var retval = RandomX.I.SelectMulti(rateList, count);
            Pools.Release(rateList);

            return retval;
        }

        /// <summary>
        /// Copies up to three floats into x, y and z; missing components stay 0 and extra elements
        /// are ignored, so {4} gives (4,0,0).
        /// </summary>
        public static Vector3 Array2Vector(float[] array)
        {
            Vector3 retval = Vector3.zero;

            if (array != null)
            {
                if (array.Length > 0)
                {
                    retval.x = array[0];
                }
                if (array.Length > 1)
                {
                    retval.y = array[1];
                }
                if (array.Length > 2)
                {
                    retval.z = array[2];
                }
            }

            return retval;
        }

        /// <summary>
        /// True when the current game time lies in the closed window from hour:00 to hour:minute
        /// today, with hour and minute scaled to seconds. For hour 20 and minute 30 the window runs
        /// from day start + 72000 to day start + 73800, both ends included; minute 0 leaves only
        /// the exact start time.
        /// </summary>
        public static bool CheckInTimeInterval(int hour, int minute)
        {
            var dayStartSec = DateMgr.Game.GetDayStartTime();
            var beginSec = dayStartSec + hour * 3600;
            var passSec = dayStartSec + hour * 3600 + minute * 60;
            var nowSec = DateMgr.Game.Now;
            if (nowSec >= beginSec && nowSec <= passSec)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks a unit by digit count: fewer than 6 digits prints as is, 6 to 8 uses 万, 9 to 12
        /// uses 亿 and more than 12 uses 兆 (Pow12). One decimal is shown only when the first digit
        /// below the unit is nonzero, and that digit is truncated, not rounded.
        /// </summary>
        public static string GetFormatNumber(long value, int len = 0)
        {
            string str = value.ToString();
            int length = str.Length;
            if (length < 6)    //小于100,000,原样输出
            {
                return str;
            }
            else if (length > 12) //大于1,000,000,000,000输出单位：兆亿万元
            {
                if (value / Pow11 % 10 > 0) return string.Format("{0:f1}{1}", (long)(value * 1f / Pow12 * 10) / 10f, "兆");
                return string.Format("{0}{1}", value / Pow12, "兆");
            }
            else if (length > 8) //大于100,000,000输出单位：亿万元
            {
                // Example: 250000000 / Pow7 % 10 = 5, so it prints (long)(2.5 * 10) / 10 as
                // "2.5亿".
                if (value / Pow7 % 10 > 0) return string.Format("{0:f1}{1}", (long)(value * 1f / Pow8 * 10) / 10f, "亿");
                return string.Format("{0}{1}", value / Pow8, "亿");
            }
            else
            {
                // Example: 129999 has 6 digits, 129999 / 1000 % 10 = 9, and (long)(129999 / 10000
                // * 10) / 10 = 12.9, giving "12.9万"; 120000 has 0 in that place and prints "12万".
                if (value / (Pow4 / 10) % 10 > 0) return string.Format("{0:f1}{1}", (long)(value * 1f / Pow4 * 10) / 10f, "万");
                return string.Format("{0}{1}", value / Pow4, "万");
            }
        }

        /// <summary>
        /// Draws an index with self.Next(source.Count) and walks the set in enumeration order,
        /// decrementing until the index goes negative, so index 2 returns the third enumerated
        /// item; a null or empty set gives default(T).
        /// </summary>
        public static T SelectItem<T>(this RandomX self, ISet<T> source)
        {
            if (source == null || source.Count == 0)
            {
                return default;
            }
            var index = self.Next(source.Count);
            foreach (var item in source)
            {
                if (--index < 0)
                {
                    return item;
                }
            }
            return default;
        }

        /// <summary>
        /// Reads the array as key, value pairs: [1,5,2,7,3] gives {1:5, 2:7}; an odd trailing
        /// element is dropped and a repeated key keeps its last value.
        /// </summary>
        public static Dictionary<int, int> Array2Dict(int[] array)
        {
            Dictionary<int, int> retval = new Dictionary<int, int>();

            if (array != null)
            {
                for (int i = 0; i < array.Length; i += 2)
                {
                    if (i == array.Length - 1)
                    {
                        break;
                    }
                    retval[array[i]] = array[i + 1];
                }
            }

            return retval;
        }

        /// <summary>
        /// Keeps whole characters while their total GB2312 byte count stays within maxLength,
        /// stopping at the first that would exceed it. With maxLength 5, "ab中文c" keeps a (1), b (1)
        /// and 中 (2) for 4 bytes, then stops because 文 would make 6.
        /// </summary>
        public static string CutString(string input, int maxLength)
        {
            if (string.IsNullOrEmpty(input))
                return input;

            // 获取字节长度的辅助编码 (GB2312 comes from the code page provider on .NET)
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Encoding encoding = Encoding.GetEncoding("GB2312");

            int byteCount = 0;
            StringBuilder sb = new StringBuilder();

            foreach (char c in input)
            {
                int charByteCount = encoding.GetByteCount(c.ToString());

                if (byteCount + charByteCount > maxLength)
                    break;

                sb.Append(c);
                byteCount += charByteCount;
            }

            return sb.ToString();
        }

        /// <summary>
        /// 截取字符串到指定宽度
        /// </summary>
        /// <param name="input">输入字符串</param>
        /// <param name="maxWidth">最大宽度</param>
        /// <returns>截取后的字符串</returns>
        public static string CutStringByWidth(string input, float maxWidth)
        {
            if (string.IsNullOrEmpty(input))
                return input;

            float currentWidth = 0;
            StringBuilder sb = new StringBuilder();

            foreach (char c in input)
            {
                float charWidth = GetCharWidth(c);

                // Stops at the first character that would pass maxWidth even if later, narrower
                // ones would fit: with maxWidth 5, "AB12" sums 1.42, 1.42 and 1.25 to 4.09, then
                // stops because the "2" would make 5.34, returning "AB1".
                if (currentWidth + charWidth > maxWidth)
                    break;

                sb.Append(c);
                currentWidth += charWidth;
            }

            return sb.ToString();
        }

        /// <summary>
        /// 获取字符显示宽度
        /// </summary>
        /// <param name="c">字符</param>
        /// <returns>字符宽度</returns>
        private static float GetCharWidth(char c)
        {
            // 中文字符和其他宽字符
            // 包括CJK统一表意符号(U+4E00–U+9FFF)、CJK扩展A(U+3400–U+4DBF)、
            // CJK兼容(U+3000–U+303F)、CJK全角ASCII、全角中英文标点(U+FF00–U+FFEF)
            // 以及小于0.25字符宽度的符号集（U+FE30–U+FE4F CJK兼容符号（竖排变体、下划线、顿号）;U+2000–U+206F 常用标点，如破折号、省略号等）
            if ((c >= 0x4E00 && c <= 0x9FFF) ||
                (c >= 0x3400 && c <= 0x4DBF) ||
                (c >= 0x3000 && c <= 0x303F) ||
                (c >= 0xFF00 && c <= 0xFFEF) ||
                (c >= 0xFE30 && c <= 0xFE4F) ||
                (c >= 0x2000 && c <= 0x206F))
            {
                return 2f;
            }

            // 韩文字符占2个字符宽度
            if ((c >= 0xAC00 && c <= 0xD7AF) || // 韩文音节
                (c >= 0x1100 && c <= 0x11FF) || // 韩文字母
                (c >= 0x3130 && c <= 0x318F) || // 韩文兼容字母
                (c >= 0xA960 && c <= 0xA97F) || // 韩文Jamo扩展-A
                (c >= 0xD7B0 && c <= 0xD7FF))   // 韩文Jamo扩展-B
            {
                // These blocks all lie below the surrogate range U+D800–U+DFFF, so each half of a
                // surrogate pair, such as an emoji, falls through to width 1.
                return 2f;
            }

            // 数字字符占1.25个字符宽度
            if (c >= '0' && c <= '9')
            {
                // Only ASCII digits and uppercase letters get fractional widths; fullwidth digits
                // and letters in U+FF00–U+FFEF were already returned as 2 above.
                return 1.25f;
            }

            // 大写字母占1.42个字符宽度
            if (c >= 'A' && c <= 'Z')
            {
                return 1.42f;
            }

            // 其他字符占1个字符宽度
            return 1f;
        }
    }
}
