using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 终端
    /// </summary>
    [Serializable]
    public class Terminal : BasicInfo
    {
    }
}
