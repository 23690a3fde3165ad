/*
 * Holds a plate with lot, color, brand and an Employee reference. Employee.CarNOList holds these
 * rows, and Employee.strCarNO reads their car_number.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 车牌
    /// </summary>
    [Serializable]
    public class park_car_number : BasicInfo
    {
        public virtual string car_number { get; set; }
        public virtual int parking_lot { get; set; }
        public virtual string vehicle_color { get; set; }
        public virtual string brand { get; set; }
        public virtual Employee employee { get; set; }
        public park_car_number() { }
        /// <summary>
        /// The string constructor sets only car_number; the other fields keep their defaults.
        /// </summary>
        public park_car_number(string carNumber) { car_number = carNumber; }
    }
}
