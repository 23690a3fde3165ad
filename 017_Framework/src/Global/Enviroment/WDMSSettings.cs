using System;

namespace Framework.Global.Enviroment
{
    [Serializable]
    public class WDMSSettings
    {
        /// <summary>
        /// "0:No CWDMS running; 1:Using CWDMS without HttpSvr; 2: Using CWDMS with HttpSvrConfigFile"
        /// </summary>
        public int WDMSAutodatasync { get; set; }
        public string WDMSIP { get; set; }

        public int WDMSPort { get; set; }

        /// <summary>
        /// Cm user name
        /// </summary>
        public string ClientAlias { get; set; }

        public int ConnectTimeout { get; set; }

        /// <summary>
        /// 判断两个WDMSSettings的值是否相等
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Equals(WDMSSettings entity)
        {
            // Compares every setting; string comparison is ordinal and case-sensitive. Throws
            // NullReferenceException if entity is null.
            if (this.WDMSAutodatasync != entity.WDMSAutodatasync || this.WDMSIP != entity.WDMSIP || this.WDMSPort != entity.WDMSPort ||
                this.ClientAlias != entity.ClientAlias || this.ConnectTimeout != entity.ConnectTimeout)
            {
                return false;
            }
            return true;
        }
    }

}
