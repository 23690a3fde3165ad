using System;

namespace Model
{
    /// <summary>
    /// One plate read from a camera. recognitionTime is a raw long whose unit is not fixed here.
    /// </summary>
    public class InOutCarMessageVO
    {
        /// <summary>
        /// IP
        /// </summary>
        public String devIP = "";
        /// <summary>
        /// 车牌号
        /// </summary>
        public String carNum = "";
        /// <summary>
        /// 识别时间
        /// </summary>
        public long recognitionTime = 0;
    }
}
