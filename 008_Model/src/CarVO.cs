/*
 * Pairs a vehicle id and plate number with a car type object, and supports a copy that duplicates
 * the car type too.
 */
using System;

namespace Model
{
    [Serializable]
    public class CarVO
    {
        /**
         * 车辆ID
         */
        public int m_ID = 0;

        /// <summary>
        /// Backed by carType, which starts as a new CarTypeVO, so it is never null unless a caller
        /// assigns null.
        /// </summary>
        public CarTypeVO m_CarType
        {
            set { this.carType = value; }
            get { return carType; }
        }
        /**
         * 车牌号
         */
        public string m_CarNo = "";

        /**
         * 车辆类型对象
         */
        private CarTypeVO carType = new CarTypeVO();

        public CarVO Clone()
        {
            CarVO obj = new CarVO();
            obj.m_ID = this.m_ID;
            obj.m_CarNo = this.m_CarNo;
            // Clones the car type rather than sharing it; a null m_CarType makes this line throw
            // NullReferenceException.
            obj.m_CarType = this.m_CarType.Clone();
            return obj;
        }
    }

}
