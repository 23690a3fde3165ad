/*
 * Stand-in for checkzklic.dll, the licence checker that 017 Framework.Premission (CheckCreateLicense, ZKLicense)
 * calls. Built as libcheckzklic.so (Mono maps checkzklic.dll to it). It makes no key and accepts none: every
 * serial number is refused, so the program runs as the demo version under its trial rule.
 */

/* Checks a serial number and writes its key to upk; returns the key's length, or a negative code when refused. */
int ZKCheckLicense(const char *license, int licenseLen, unsigned char *upk)
{
    return -1;
}

/* Reads the licence information out of a key; a refused key gives no information. */
int ZKGetLicenseInfo(const char *upk, int length, int *licenseID, int *major, int *minor, int *licenseType,
    int *limitNumberOfDays, int *module, int *countModule, int *productCode)
{
    return -1;
}
