/*
 * A one-line extension that hands the exception unchanged to WriteException.Write.
 */
using System;

namespace Framework.Utility
{
    /// <summary>
    /// 异常写日志的扩展写法：ex.Write() 等同 WriteException.Write(ex)。
    /// </summary>
    internal static class ExceptionExtension
    {
        public static void Write(this Exception ex)
        {
            WriteException.Write(ex);
        }
    }
}
