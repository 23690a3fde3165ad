/*
 * Splits a string into fixed-length chunks joined by hyphens.
 */
namespace Framework.Utility
{
    /// <summary>
    /// 字符串扩展方法
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// 每隔length个字符插入一个"-"，如"ABCDEFGH".InsertMinus(3)为"ABC-DEF-GH"
        /// </summary>
        public static string InsertMinus(this string value, int length)
        {
            // Null or empty input, or a length that is not positive, returns the input unchanged.
            if (string.IsNullOrEmpty(value) || length <= 0) return value;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < value.Length; i += length)
            {
                if (i > 0) sb.Append('-');
                // Math.Min shortens the last chunk, so "ABCDEF" with length 3 gives "ABC-DEF" with
                // no trailing hyphen, and length 10 gives "ABCDEF".
                sb.Append(value.Substring(i, System.Math.Min(length, value.Length - i)));
            }
            return sb.ToString();
        }
    }
}
