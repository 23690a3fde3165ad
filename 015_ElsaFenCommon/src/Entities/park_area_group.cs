/*
 * Holds a named group of park_parking_area entries in listarea, plus an integer remarkb; the list
 * is null until assigned.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 停车区域分组
    /// </summary>
    [Serializable]
    public class park_area_group : BasicInfo
    {
        public virtual string name { get; set; }
        public virtual int remarkb { get; set; }
        public virtual IList<park_parking_area> listarea { get; set; }
    }
}
