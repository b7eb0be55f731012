/*
 * Parses a string, or any object through its ToString text, into an int or DateTime, giving 0 or
 * DateTime.MinValue instead of throwing when parsing fails; a null object gives 0.
 */
using System;

namespace Raltabex.Common.Extension
{
    /// <summary>
    /// 类型转换,转换失败时返回 0 或 DateTime.MinValue
    /// </summary>
    public static class ConvertExtension
    {
        public static int TryInt(this string s)
        {
            int value;
            return int.TryParse(s, out value) ? value : 0;
        }

        public static int TryInt(this object obj)
        {
            return obj == null ? 0 : obj.ToString().TryInt();
        }

        public static DateTime TryDateTime(this string s)
        {
            DateTime value;
            return DateTime.TryParse(s, out value) ? value : DateTime.MinValue;
        }
    }
}
