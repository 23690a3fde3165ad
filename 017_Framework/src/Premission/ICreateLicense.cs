using System;

namespace Framework.Premission
{
    /// <summary>
    /// Internal so only this assembly can check licenses; both methods return int status codes.
    /// </summary>
    internal interface ICreateLicenseable
    {
        /// <summary>
        /// Validate the license, and determine if it's expired or not damaged
        /// </summary>
        /// <param name="license"> License Key </param>
        /// <param name="licenseLen"> License Length </param>
        /// <param name="upk">Public Key</param>
        int CheckLicense(string license,int licenseLen, ref Byte upk);
        /// <summary>
        /// Get License Information
        /// </summary>
        /// <param name="upk">Public Key</param>
        /// <param name="licenseInfo">License Information</param>
        int GetLicenseInfo(string upk,ref  LicenseInfo licenseInfo);
    }
    /// <summary>
    /// License information
    /// </summary>
    public struct LicenseInfo
    {
        /// <summary>
        /// Major version
        /// </summary>
        public int Major;
        /// <summary>
        /// Minor version
        /// </summary>
        public int Minor;
        /// <summary>
        /// License types
        /// 0:Commercial Licensed
        /// 1:Commercial Licensed, permenly expire
        /// 2:Evaluation License
        /// </summary>
        public int LicenseType;
        /// <summary>
        /// Limit number of days
        /// </summary>
        public int LimitNumberOfDays;
        /// <summary>
        /// Bit flags of the modules which will be licensed through the license
        /// </summary>
        public int Module;
        /// <summary>
        /// Count the modules which be able to licensed
        /// </summary>
        public int CountModule;
        /// <summary>
        /// Bit flags of the modules which sold, licensed by core
        /// </summary>
        public int ProductModule;
        /// <summary>
        /// License ID
        /// </summary>
        public int LicenseID;
    }
}
