/*
 * Command sent to a device, pairing an enumCommandType with loosely typed arguments.
 */
using System;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Model
{
    /// <summary>
    /// 发给设备的命令及其参数
    /// </summary>
    [Serializable]
    public class CRequest
    {
        /// <summary>
        /// Because the argument uses params, omitting arguments gives an empty array, while an
        /// explicit null leaves Params null.
        /// </summary>
        public CRequest(enumCommandType commandType, params object[] parameters)
        {
            CommandType = commandType;
            Params = parameters;
        }

        public enumCommandType CommandType { get; set; }
        public object[] Params { get; set; }
    }
}
