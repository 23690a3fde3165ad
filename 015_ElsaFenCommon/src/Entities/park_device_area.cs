/*
 * Persisted entrance area with a name and the parking area it belongs to; park_workStation points
 * to it through parkDeviceArea.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 出入口区域
    /// </summary>
    [Serializable]
    public class park_device_area : BasicInfo
    {
        public virtual string name { get; set; }
        public virtual park_parking_area park_parking_area { get; set; }
    }
}
