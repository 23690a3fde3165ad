/*
 * Describes a vehicle category with an id, numeric type, name, code, enabled flag and remark. It
 * exposes the numeric type as an enum and supports a copy.
 */
using System;

namespace Model
{
    [Serializable]
    public class CarTypeVO
    {
        /**
         * ID
         */
        public string m_ID = "";

        /**
         * 车辆类型
         */
        public int m_Type = 0;

        /// <summary>
        /// Casts m_Type to E_CardTypeType with no range check, so a number with no matching member
        /// still yields an enum holding that number; the type can only be changed through m_Type.
        /// </summary>
        public E_CardTypeType e_CarType
        {
            get { return (E_CardTypeType)m_Type; }
        }

        /**
         * 车辆名称
         */
        public string m_Name = "";

        /**
         * 车辆类型编码
         */
        public string m_Code = "";

        /**
         * 车场是否启用标志
         */
        public bool m_Enable_flag = false;

        /**
         * 备注
         */
        public string m_Remark = "";

        /// <summary>
        /// Copies all six fields into a new instance.
        /// </summary>
        public CarTypeVO Clone()
        {
            CarTypeVO obj = new CarTypeVO();
            obj.m_ID = this.m_ID;
            obj.m_Type = this.m_Type;
            obj.m_Name = this.m_Name;
            obj.m_Code = this.m_Code;
            obj.m_Enable_flag = this.m_Enable_flag;
            obj.m_Remark = this.m_Remark;
            return obj;
        }
    }

}
