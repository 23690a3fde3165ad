// Stand-in for the managed VzClientSDK wrapper of the Vz plate-camera SDK: a plain class holding
// the callback delegate types (and the enums in their signatures) that the callers name.
using System;

public partial class VzClientSDK
{
    public enum VZ_LPRC_RESULT_TYPE
    {
        VZ_LPRC_RESULT_REALTIME = 0,
        VZ_LPRC_TRIG_RESULT_EOF = 1,
        VZ_LPRC_RESULT_STABLE = 2
    }

    public enum VZLPRC_WLIST_CB_TYPE
    {
        VZLPRC_WLIST_CB_TYPE_ROW = 0
    }

    // Plate result: handle, user data, result array, plate count, result type, full image, plate clip.
    public delegate int VZLPRC_PLATE_INFO_CALLBACK(int handle, IntPtr pUserData, IntPtr pResult, uint uNumPlates,
        VZ_LPRC_RESULT_TYPE eResultType, IntPtr pImgFull, IntPtr pImgPlateClip);

    // White-list query row: type, plate row, customer row, user data.
    public delegate void VZLPRC_WLIST_QUERY_CALLBACK(VZLPRC_WLIST_CB_TYPE type, IntPtr pLP, IntPtr pCustomer, IntPtr pUserData);

    // Serial data received on a device's virtual serial port.
    public delegate int VZDEV_SERIAL_RECV_DATA_CALLBACK(int nSerialHandle, IntPtr pRecvData, int uRecvSize, IntPtr pUserData);
}
