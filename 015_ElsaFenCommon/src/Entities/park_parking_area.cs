/*
 * Persisted parking area with its name, parking_lot number, park, group and free-place counts. It
 * has two views of its channels: listchannel holds channels directly, while ListParkAreaChannel
 * holds link rows that also carry a guide_type for each channel.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 停车区域
    /// </summary>
    [Serializable]
    public class park_parking_area : BasicInfo
    {
        public virtual string name { get; set; }
        public virtual int parking_lot { get; set; }
        public virtual park Park { get; set; }
        public virtual park_area_group arearoup { get; set; }
        public virtual int remarkb { get; set; }
        public virtual IList<park_channel> listchannel { get; set; }
        public virtual IList<park_parking_area_channel> ListParkAreaChannel { get; set; }
        public virtual int FreePlace { get; set; }
        public virtual int TotalFreePlace { get; set; }
    }
}
