/*
 * Result of a device command, with returned data and an error message; Result stays UnExecute
 * until something sets it.
 */
using System;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Model
{
    /// <summary>
    /// 设备命令的执行结果及返回的数据
    /// </summary>
    [Serializable]
    public class CResponse
    {
        public enumResultType Result { get; set; } = enumResultType.UnExecute;
        public object[] Params { get; set; }
        public string ExeceptMessage { get; set; }
    }
}
