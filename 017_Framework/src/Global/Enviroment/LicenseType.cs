namespace Framework.Global.Enviroment
{
    /// <summary>
    /// Explicit values from 0, so DEMO is the default value of an uninitialized LicenseType.
    /// </summary>
    public enum LicenseType
    {
        /// <summary>
        /// DEMO
        /// </summary>
        DEMO = 0,
        /// <summary>
        /// PROFESSIONAL
        /// </summary>
        PROFESSIONAL = 1,
        /// <summary>
        /// ADVANCED
        /// </summary>
        ADVANCED=2
    }
}
