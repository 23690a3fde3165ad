namespace Framework.Global.Enviroment
{
    public class BelviFenAssemblyInfo
    {
        public const string AssemblyCompany = "ElsaFen Inc.";
        public const string AssemblyCopyright = "Copyright (c) 2016-2020 ElsaFen Inc.";
        public const string MarketingVersion = "v2016 vol 1";
        public const string SatelliteContractVersion = "3.0.0.0";
        public const string Version = "1.0.0.0";
        public const string FileVersion = "1.0.0.0";
        public const string VersionShort = "1.0";
        public const string VirtDirSuffix = "_v1_0";
        public const string WDMSProtocolVer = "2.0.0";
        public const string WDMSFileVer = "2.0.0";
    }
}
