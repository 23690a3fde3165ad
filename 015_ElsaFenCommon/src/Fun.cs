/*
 * Formats a parking duration for display and builds LIKE patterns for fuzzy plate lookups.
 * GetInterval turns two times into a localized days, hours and minutes string, using resource
 * texts for the business language. GetWhere enumerates every way of blanking characters of a plate
 * with '_' and groups the patterns by how many characters were blanked, calling the recursive
 * AddPatterns once for each count.
 */
using System;
using System.Collections.Generic;
using ElsaFen.Common.Entities;
using Framework.Language;

namespace ElsaFen.Common
{
    /// <summary>
    /// 停车记录用的公共方法
    /// </summary>
    public static class Fun
    {
        /// <summary>
        /// 停车时长，如"1天2小时3分钟"；firstCheckinTime为有效时间时从它起算
        /// </summary>
        public static string GetInterval(DateTime inTime, DateTime outTime, string firstCheckinTime = null)
        {
            DateTime first;
            // The first check-in time is used only when it is non-empty, parses, and lies before
            // inTime; otherwise the entry time stands, so an unparseable value is ignored rather
            // than raising an error.
            if (!string.IsNullOrEmpty(firstCheckinTime) && DateTime.TryParse(firstCheckinTime, out first) && first < inTime)
                inTime = first;
            // Out-of-order times give a zero span, which prints as 0 followed by the minutes text.
            TimeSpan span = outTime > inTime ? outTime - inTime : TimeSpan.Zero;
            ResourcesManagement crm = Language.GetLanguageRes();
            string lang = EnvironmentInfo.BusinessLanguageType;
            string text = "";
            // Example: in at 08:00 and out at 10:05 the next day is 26h05m, so Days=1, Hours=2 and
            // Minutes=5, and the result is 1, 2 and 5, each followed by its unit text; seconds are
            // dropped.
            if (span.Days > 0)
                text += span.Days + crm.GetString("Day", lang);
            // Hours appear whenever days do, even at 0, so exactly one day gives days, 0 hours and
            // 0 minutes; a span under an hour shows only minutes.
            if (span.Days > 0 || span.Hours > 0)
                text += span.Hours + crm.GetString("Hours", lang);
            text += span.Minutes + crm.GetString("Minutes", lang);
            return text;
        }

        /// <summary>
        /// 模糊匹配车牌的LIKE条件：carNO中除accuracy个字符外任意字符可不同（以"_"代替）。
        /// 键为被代替的字符数
        /// </summary>
        public static Dictionary<int, List<string>> GetWhere(int accuracy, string carNO)
        {
            Dictionary<int, List<string>> result = new Dictionary<int, List<string>>();
            // An empty plate, a negative accuracy, or an accuracy that leaves no character to
            // blank all return an empty dictionary.
            if (string.IsNullOrEmpty(carNO) || accuracy < 0 || accuracy >= carNO.Length)
                return result;
            // Example: carNO "AB1" with accuracy 1 gives key 1 with _B1, A_1 and AB_, and key 2
            // with __1, _B_ and A__. Key k holds C(n,k) patterns, so long plates with low accuracy
            // produce many.
            for (int count = 1; count <= carNO.Length - accuracy; count++)
            {
                List<string> patterns = new List<string>();
                // A fresh char array for each count keeps earlier patterns unaffected.
                AddPatterns(carNO.ToCharArray(), 0, count, patterns);
                result.Add(count, patterns);
            }
            return result;
        }

        /// <summary>
        /// Picks positions in increasing order, so each combination appears once. The loop stops at
        /// chars.Length - left so enough positions remain for the rest, and the character is
        /// restored after each call because all branches share the same array.
        /// </summary>
        private static void AddPatterns(char[] chars, int start, int left, List<string> patterns)
        {
            if (left == 0)
            {
                patterns.Add(new string(chars));
                return;
            }
            for (int i = start; i <= chars.Length - left; i++)
            {
                char c = chars[i];
                chars[i] = '_';
                AddPatterns(chars, i + 1, left - 1, patterns);
                chars[i] = c;
            }
        }
    }
}
