/*
 * Persisted recognition model with a name and the car type it is tied to.
 */
using System;
using System.Collections.Generic;
using Framework.ModelBase;
using ElsaFen.Common.Model.Enum;

namespace ElsaFen.Common.Entities
{
    /// <summary>
    /// 识别模型
    /// </summary>
    [Serializable]
    public class park_recognition_model : BasicInfo
    {
        public virtual string name { get; set; }
        public virtual park_car_type park_car_type { get; set; }
    }
}
