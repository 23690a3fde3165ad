/*
 * Link row between a parking area and a channel, with a guide_type code.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 停车区域与通道
    /// </summary>
    [Serializable]
    public class park_parking_area_channel : BasicInfo
    {
        public virtual park_parking_area park_parking_area { get; set; }
        public virtual park_channel park_channel { get; set; }
        public virtual int guide_type { get; set; }
        /// <summary>
        /// Typed view over guide_type; both directions cast without checking, so unknown codes pass
        /// through unchanged.
        /// </summary>
        public virtual enumFreePlaceScreenAddType enumGuideType { get { return (enumFreePlaceScreenAddType)guide_type; } set { guide_type = (int)value; } }
    }
}
