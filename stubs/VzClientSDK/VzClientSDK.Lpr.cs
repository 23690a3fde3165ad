// Stand-in for the Vz plate-camera client SDK functions (VzLPRClient_*) and their structures, as the
// management centre's lane cameras call them (021 VZLPR, QYLPR). Each camera keeps its white list, records and clock
// in memory by its ip, across connections, as the device itself would.
//
// Plates: a try appends lines "<camera ip> <plate> [jpeg file]" to camera-feed.txt in the working directory
// (or $ALPRSDK_STUB_DIR, the same feed the AlprSDK stand-in reads); each new line raises the plate callback of
// the cameras opened at that ip with a TH_PlateResult, as the real SDK does when a car passes ("-" as plate:
// a car without a plate). The camera also keeps the read for its record queries. Without a jpeg file the
// camera's picture is drawn. The window handed to StartRealPlay (the live video) shows the camera's latest picture.
// Device search reports the lines "<ip> <name>" of cameras.txt.
// Gate openings (IO output), serial (RS-485: LED and voice) data, clock setting and reboots are appended to
// camera-actions.log as "<time> <what> <ip> <detail>".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

public partial class VzClientSDK
{
    [StructLayout(LayoutKind.Sequential)]
    public struct TH_RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VzBDTime
    {
        public int bdt_sec;
        public int bdt_min;
        public int bdt_hour;
        public int bdt_mday;
        public int bdt_mon;
        public int bdt_year;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TH_PlateResult
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] license;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] color;
        public TH_RECT rcLocation;
        public uint uId;
        public VzBDTime struBDTime;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_LPR_MSG_PLATE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string plate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string img_path;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_LPR_DEVICE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string device_ip;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string serial_no;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_DATE_TIME_INFO
    {
        public uint uYear;
        public uint uMonth;
        public uint uMDay;
        public uint uHour;
        public uint uMin;
        public uint uSec;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_TM
    {
        public short nYear;
        public short nMonth;
        public short nMDay;
        public short nHour;
        public short nMin;
        public short nSec;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_LPR_WLIST_VEHICLE
    {
        public uint uVehicleID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string strPlateID;
        public uint uCustomerID;
        public uint bEnable;
        public uint bEnableTMEnable;
        public uint bEnableTMOverdule;
        public VZ_TM struTMEnable;
        public VZ_TM struTMOverdule;
        public uint bAlarm;
        public int iPlateType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string strCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strComment;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_LPR_WLIST_CUSTOMER
    {
        public uint uCustomerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string strName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string strCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string reserved;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_LPR_WLIST_ROW
    {
        public IntPtr pVehicle;
        public IntPtr pCustomer;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_LPR_WLIST_IMPORT_RESULT
    {
        public int ret;
        public int error_code;
    }

    public enum VZ_LPR_WLIST_SEARCH_TYPE
    {
        VZ_LPR_WLIST_SEARCH_TYPE_EQUAL = 0,
        VZ_LPR_WLIST_SEARCH_TYPE_LIKE = 1
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_LPR_WLIST_SEARCH_CONSTRAINT
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string key;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string search_string;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_LPR_WLIST_SEARCH_WHERE
    {
        public VZ_LPR_WLIST_SEARCH_TYPE searchType;
        public uint searchConstraintCount;
        public IntPtr pSearchConstraints;
    }

    public enum VZ_LPR_WLIST_LIMIT_TYPE
    {
        VZ_LPR_WLIST_LIMIT_TYPE_ALL = 0
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_LPR_WLIST_RANGE_LIMIT
    {
        public int startIndex;
        public int count;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_LPR_WLIST_LIMIT
    {
        public VZ_LPR_WLIST_LIMIT_TYPE limitType;
        public IntPtr pRangeLimit;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_LPR_WLIST_LOAD_CONDITIONS
    {
        public IntPtr pSearchWhere;
        public IntPtr pLimit;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VZ_SERIAL_PARAMETER
    {
        public uint uBaudRate;
        public uint uParity;
        public uint uDataBits;
        public uint uStopBit;
    }

    // Device found: name, ip, web port, listen port, serial number low/high, netmask, gateway, user data.
    public delegate void VZLPRC_FIND_DEVICE_CALLBACK_EX(string pStrDevName, string pStrIPAddr, ushort usPort1, ushort usPort2,
        uint SL, uint SH, string netmask, string gateway, IntPtr pUserData);

    /// <summary>A camera's own memory, kept by its ip across connections: its lists, records and clock.</summary>
    private class Device
    {
        public TimeSpan ClockOffset;
        public uint NextPlateID;
        public uint NextVehicleID;
        public readonly List<VZ_LPR_WLIST_VEHICLE> Vehicles = new List<VZ_LPR_WLIST_VEHICLE>();
        public readonly List<VZ_LPR_WLIST_CUSTOMER> Customers = new List<VZ_LPR_WLIST_CUSTOMER>();
        public readonly List<TH_PlateResult> Records = new List<TH_PlateResult>();
        public DateTime Now { get { return DateTime.Now + ClockOffset; } }
    }

    /// <summary>One opened camera.</summary>
    private class Camera
    {
        public int Handle;
        public string IP;
        public Device Device;
        public bool OfflineCheck;
        public VZLPRC_PLATE_INFO_CALLBACK PlateCallback;
        public IntPtr PlateUserData;
        public VZLPRC_PLATE_INFO_CALLBACK QueryCallback;
        public IntPtr QueryUserData;
        public IntPtr VideoWindow;
        public VZLPRC_WLIST_QUERY_CALLBACK WlistCallback;
        public IntPtr WlistUserData;
        public readonly Dictionary<int, VZ_SERIAL_PARAMETER> SerialParameters = new Dictionary<int, VZ_SERIAL_PARAMETER>();
    }

    private class SerialPort
    {
        public Camera Camera;
        public int Port;
        public VZDEV_SERIAL_RECV_DATA_CALLBACK Callback;
    }

    private static readonly object sync = new object();
    private static readonly Dictionary<int, Camera> cameras = new Dictionary<int, Camera>();
    private static readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();
    private static readonly Dictionary<int, Camera> players = new Dictionary<int, Camera>();
    private static readonly Dictionary<int, SerialPort> serialPorts = new Dictionary<int, SerialPort>();
    private static int nextHandle = 0;
    private static int lastError = 0;
    private static Thread watcher;

    private static string StubPath(string name)
    {
        string dir = Environment.GetEnvironmentVariable("ALPRSDK_STUB_DIR");
        return Path.Combine(string.IsNullOrEmpty(dir) ? "." : dir, name);
    }

    private static void Record(string what, string ip, string detail)
    {
        lock (sync)
            File.AppendAllText(StubPath("camera-actions.log"), string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3}\n", DateTime.Now, what, ip, detail));
    }

    private static Camera Get(int handle)
    {
        Camera camera;
        lock (sync)
        {
            cameras.TryGetValue(handle, out camera);
            lastError = camera == null ? -1 : 0;
        }
        return camera;
    }

    /// <summary>The memory of the camera at ip (called under the lock).</summary>
    private static Device DeviceAt(string ip)
    {
        Device device;
        if (!devices.TryGetValue(ip, out device))
            devices[ip] = device = new Device();
        return device;
    }

    /// <summary>Follows camera-feed.txt from its end as it was when watching started.</summary>
    private static void StartWatching()
    {
        lock (sync)
        {
            if (watcher != null) return;
            watcher = new Thread(Watch) { IsBackground = true, Name = "VzClientSDK camera feed" };
            watcher.Start(watcher);
        }
    }

    private static void Watch(object self)
    {
        string path = StubPath("camera-feed.txt");
        long offset = File.Exists(path) ? new FileInfo(path).Length : 0;
        var pending = new List<byte>();
        while (watcher == self)
        {
            if (File.Exists(path))
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (stream.Length < offset) offset = 0;
                    stream.Seek(offset, SeekOrigin.Begin);
                    int b;
                    while ((b = stream.ReadByte()) >= 0)
                    {
                        offset++;
                        if (b != '\n') { pending.Add((byte)b); continue; }
                        string[] parts = Encoding.UTF8.GetString(pending.ToArray()).Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                        pending.Clear();
                        if (parts.Length >= 2)
                            Feed(parts[0], parts[1] == "-" ? "" : parts[1], parts.Length > 2 ? parts[2] : null);
                    }
                }
            }
            Thread.Sleep(200);
        }
    }

    /// <summary>A car passes the camera at ip: it stores the read and each connection to it gets the plate callback.</summary>
    private static void Feed(string ip, string plate, string jpgFile)
    {
        List<Camera> targets;
        TH_PlateResult result;
        lock (sync)
        {
            targets = cameras.Values.Where(c => c.IP == ip).ToList();
            Device device = DeviceAt(ip);
            result = PlateResult(plate, device.Now, ++device.NextPlateID);
            device.Records.Add(result);
        }
        foreach (Camera camera in targets)
        {
            byte[] jpg = jpgFile != null && File.Exists(jpgFile) ? File.ReadAllBytes(jpgFile) : Snapshot(camera, plate);
            Play(camera, jpg);
            if (camera.PlateCallback == null) continue;
            IntPtr pResult = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TH_PlateResult)));
            IntPtr pImage = Marshal.AllocHGlobal(4 + jpg.Length);
            try
            {
                PlateResultToPtr(result, pResult);
                Marshal.WriteInt32(pImage, jpg.Length);
                Marshal.Copy(jpg, 0, pImage + 4, jpg.Length);
                camera.PlateCallback(camera.Handle, camera.PlateUserData, pResult, 1, VZ_LPRC_RESULT_TYPE.VZ_LPRC_RESULT_STABLE, pImage, IntPtr.Zero);
            }
            finally
            {
                Marshal.DestroyStructure(pResult, typeof(TH_PlateResult));
                Marshal.FreeHGlobal(pResult);
                Marshal.FreeHGlobal(pImage);
            }
        }
    }

    /// <summary>Live video: the camera's video window (a control of this process) shows the picture.</summary>
    private static void Play(Camera camera, byte[] jpg)
    {
        var window = camera.VideoWindow == IntPtr.Zero ? null : System.Windows.Forms.Control.FromHandle(camera.VideoWindow);
        if (window == null || !window.IsHandleCreated) return;
        window.BeginInvoke(new Action(() =>
        {
            window.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            window.BackgroundImage = Image.FromStream(new MemoryStream(jpg));
        }));
        // As the SDK does, the picture is also drawn into the window straight away, whichever thread made the
        // window (a lane that sets its camera up again makes it on its worker, which paints nothing itself).
        using (Graphics g = Graphics.FromHwnd(camera.VideoWindow))
        using (Image picture = Image.FromStream(new MemoryStream(jpg)))
            g.DrawImage(picture, g.VisibleClipBounds);
    }

    private static TH_PlateResult PlateResult(string plate, DateTime time, uint id)
    {
        var result = new TH_PlateResult();
        result.license = new char[16];
        result.color = new char[8];
        plate.CopyTo(0, result.license, 0, Math.Min(plate.Length, 15));
        // No plate found: the plate rectangle stays empty.
        if (plate.Length > 0)
            result.rcLocation = new TH_RECT { left = 300, top = 400, right = 420, bottom = 440 };
        result.uId = id;
        result.struBDTime = new VzBDTime { bdt_year = time.Year, bdt_mon = time.Month, bdt_mday = time.Day, bdt_hour = time.Hour, bdt_min = time.Minute, bdt_sec = time.Second };
        return result;
    }

    /// <summary>
    /// Writes the result for the reader's PtrToStructure. The plate and colour are written as zero-padded ANSI
    /// text, as the SDK writes them (Mono's marshalling of char arrays leaves no terminator after short text).
    /// </summary>
    private static void PlateResultToPtr(TH_PlateResult result, IntPtr p)
    {
        Marshal.StructureToPtr(result, p, false);
        foreach (string field in new[] { "license", "color" })
        {
            char[] text = field == "license" ? result.license : result.color;
            var bytes = new byte[text.Length];
            byte[] ansi = Encoding.Default.GetBytes(new string(text).TrimEnd('\0'));
            Array.Copy(ansi, bytes, Math.Min(ansi.Length, bytes.Length - 1));
            Marshal.Copy(bytes, 0, p + (int)Marshal.OffsetOf(typeof(TH_PlateResult), field), bytes.Length);
        }
    }

    /// <summary>The camera's picture: the plate, the camera and its clock, as JPEG.</summary>
    private static byte[] Snapshot(Camera camera, string plate)
    {
        using (var bmp = new Bitmap(704, 576))
        using (Graphics g = Graphics.FromImage(bmp))
        using (var font = new Font(FontFamily.GenericSansSerif, 24))
        using (var stream = new MemoryStream())
        {
            g.Clear(Color.DimGray);
            g.DrawString(plate, font, Brushes.White, 280, 400);
            g.DrawString(camera.IP + " " + camera.Device.Now.ToString("yyyy-MM-dd HH:mm:ss"), font, Brushes.White, 10, 530);
            bmp.Save(stream, ImageFormat.Jpeg);
            return stream.ToArray();
        }
    }

    private static DateTime ParseTime(string text)
    {
        return DateTime.ParseExact(text, "yyyy-MM-dd HH:mm:ss", null);
    }

    private static DateTime RecordTime(TH_PlateResult r)
    {
        return new DateTime(r.struBDTime.bdt_year, r.struBDTime.bdt_mon, r.struBDTime.bdt_mday, r.struBDTime.bdt_hour, r.struBDTime.bdt_min, r.struBDTime.bdt_sec);
    }

    private static List<TH_PlateResult> FindRecords(Camera camera, string begin, string end, string plate)
    {
        DateTime from = ParseTime(begin), to = ParseTime(end);
        lock (sync)
            return camera.Device.Records.Where(r => RecordTime(r) >= from && RecordTime(r) <= to && new string(r.license).Contains(plate ?? "")).ToList();
    }

    public static int VzLPRClient_Setup()
    {
        StartWatching();
        return 0;
    }

    public static int VzLPRClient_Cleanup()
    {
        lock (sync)
        {
            watcher = null;
            cameras.Clear();
            players.Clear();
            serialPorts.Clear();
        }
        return 0;
    }

    /// <summary>
    /// Accepts any non-empty ip without a network connection: the port, user name and password are
    /// ignored and a new handle always comes back. The real SDK logs in to the camera and gives 0
    /// when it can't.
    /// </summary>
    public static int VzLPRClient_Open(string pStrIP, ushort wPort, string pStrUserName, string pStrPassword)
    {
        if (string.IsNullOrEmpty(pStrIP)) return 0;
        StartWatching();
        lock (sync)
        {
            var camera = new Camera { Handle = ++nextHandle, IP = pStrIP, Device = DeviceAt(pStrIP) };
            cameras[camera.Handle] = camera;
            return camera.Handle;
        }
    }

    public static int VzLPRClient_Close(int handle)
    {
        lock (sync)
        {
            if (!cameras.Remove(handle)) return -1;
            foreach (int key in players.Where(p => p.Value.Handle == handle).Select(p => p.Key).ToList()) players.Remove(key);
            foreach (int key in serialPorts.Where(p => p.Value.Camera.Handle == handle).Select(p => p.Key).ToList()) serialPorts.Remove(key);
        }
        return 0;
    }

    public static int VzLPRClient_GetLastError()
    {
        return lastError;
    }

    /// <summary>
    /// The status is 1 whenever the handle is still open, whatever the network state. The SDK
    /// reports whether the camera is actually reachable.
    /// </summary>
    public static int VzLPRClient_IsConnected(int handle, ref byte pStatus)
    {
        pStatus = (byte)(Get(handle) != null ? 1 : 0);
        return 0;
    }

    public static int VzLPRClient_SetOfflineCheck(int handle)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        camera.OfflineCheck = true;
        return 0;
    }

    public static int VzLPRClient_CancelOfflineCheck(int handle)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        camera.OfflineCheck = false;
        return 0;
    }

    /// <summary>
    /// bEnableImage is ignored: every plate callback from the feed carries a picture, whether or
    /// not images were asked for.
    /// </summary>
    public static int VzLPRClient_SetPlateInfoCallBack(int handle, VZLPRC_PLATE_INFO_CALLBACK func, IntPtr pUserData, int bEnableImage)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        camera.PlateCallback = func;
        camera.PlateUserData = pUserData;
        return 0;
    }

    public static int VzLPRClient_StartRealPlay(int handle, IntPtr hWnd)
    {
        Camera camera = Get(handle);
        if (camera == null) return 0;
        lock (sync)
        {
            players[++nextHandle] = camera;
            camera.VideoWindow = hWnd;
            return nextHandle;
        }
    }

    public static int VzLPRClient_StopRealPlay(int hRealHandle)
    {
        lock (sync)
            return players.Remove(hRealHandle) ? 0 : -1;
    }

    /// <summary>
    /// nQuality is ignored, and the picture is drawn rather than taken from video. The file holds
    /// the camera's ip and clock with no plate.
    /// </summary>
    public static int VzLPRClient_GetSnapShootToJpeg2(int hRealHandle, string pFullPathName, int nQuality)
    {
        Camera camera;
        lock (sync)
            players.TryGetValue(hRealHandle, out camera);
        if (camera == null) return -1;
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(pFullPathName)));
        File.WriteAllBytes(pFullPathName, Snapshot(camera, ""));
        return 0;
    }

    /// <summary>Saves the picture handed to the plate callback.</summary>
    public static int VzLPRClient_ImageSaveToJpeg(IntPtr pImgInfo, string pFullPathName, int nQuality)
    {
        if (pImgInfo == IntPtr.Zero) return -1;
        var jpg = new byte[Marshal.ReadInt32(pImgInfo)];
        Marshal.Copy(pImgInfo + 4, jpg, 0, jpg.Length);
        // Like a native SDK, a path that can't be written gives an error code, not an exception.
        try { File.WriteAllBytes(pFullPathName, jpg); } catch (IOException) { return -1; } catch (UnauthorizedAccessException) { return -1; }
        return 0;
    }

    /// <summary>
    /// No output is switched. The gate opening is only logged, with its channel and duration, for
    /// the feed's user to check.
    /// </summary>
    public static int VzLPRClient_SetIOOutputAuto(int handle, int uChnId, int nDuration)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        Record("OpenGate", camera.IP, string.Format("io={0} ms={1}", uChnId, nDuration));
        return 0;
    }

    /// <summary>
    /// The receive callback is kept but never raised: no data ever arrives from the port, whereas
    /// the SDK delivers what the device sends on it.
    /// </summary>
    public static int VzLPRClient_SerialStart(int handle, int nSerialPort, VZDEV_SERIAL_RECV_DATA_CALLBACK func, IntPtr pUserData)
    {
        Camera camera = Get(handle);
        if (camera == null) return 0;
        lock (sync)
        {
            serialPorts[++nextHandle] = new SerialPort { Camera = camera, Port = nSerialPort, Callback = func };
            return nextHandle;
        }
    }

    public static int VzLPRClient_SerialStop(int nSerialHandle)
    {
        lock (sync)
            return serialPorts.Remove(nSerialHandle) ? 0 : -1;
    }

    /// <summary>Data for the LED screen and voice on the camera's RS-485 port.</summary>
    public static int VzLPRClient_SerialSend(int nSerialHandle, IntPtr pData, int uSizeData)
    {
        SerialPort port;
        lock (sync)
            serialPorts.TryGetValue(nSerialHandle, out port);
        if (port == null || pData == IntPtr.Zero || uSizeData <= 0) return -1;
        var data = new byte[uSizeData];
        Marshal.Copy(pData, data, 0, uSizeData);
        Record("Transfer", port.Camera.IP, BitConverter.ToString(data).Replace("-", ""));
        return 0;
    }

    /// <summary>
    /// A port never set reads back as 9600 baud, 8 data bits, 1 stop bit and parity 0. Otherwise it
    /// returns the values last set through this process, not ones read from a device.
    /// </summary>
    public static int VzLPRClient_GetSerialParameter(int handle, int nSerialPort, ref VZ_SERIAL_PARAMETER pParameter)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        lock (sync)
            if (!camera.SerialParameters.TryGetValue(nSerialPort, out pParameter))
                pParameter = new VZ_SERIAL_PARAMETER { uBaudRate = 9600, uDataBits = 8, uStopBit = 1 };
        return 0;
    }

    public static int VzLPRClient_SetSerialParameter(int handle, int nSerialPort, ref VZ_SERIAL_PARAMETER pParameter)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        lock (sync)
            camera.SerialParameters[nSerialPort] = pParameter;
        Record("SerialParameter", camera.IP, string.Format("port={0} baud={1}", nSerialPort, pParameter.uBaudRate));
        return 0;
    }

    /// <summary>
    /// No device clock is set. The difference from this machine's clock is stored per ip, so later
    /// reads, snapshots and record times from that camera show the new time.
    /// </summary>
    public static int VzLPRClient_SetDateTime(int handle, ref VZ_DATE_TIME_INFO pDTInfo)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        var time = new DateTime((int)pDTInfo.uYear, (int)pDTInfo.uMonth, (int)pDTInfo.uMDay, (int)pDTInfo.uHour, (int)pDTInfo.uMin, (int)pDTInfo.uSec);
        camera.Device.ClockOffset = time - DateTime.Now;
        Record("SetDateTime", camera.IP, time.ToString("yyyy-MM-dd HH:mm:ss"));
        return 0;
    }

    /// <summary>
    /// Only logged. The handle stays open and callbacks keep coming, whereas a real reboot drops
    /// the camera's connection for a while.
    /// </summary>
    public static int VzLPRClient_RebootDVR(int handle)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        Record("Reboot", camera.IP, "");
        return 0;
    }

    /// <summary>The version of this stand-in.</summary>
    public static int VzLPRClient_GetRemoteSoftWareVersion(int handle, ref int major, ref int minor, ref int subMajor, ref int subMinor)
    {
        if (Get(handle) == null) return -1;
        Version version = typeof(VzClientSDK).Assembly.GetName().Version;
        major = version.Major;
        minor = version.Minor;
        subMajor = version.Build;
        subMinor = version.Revision;
        return 0;
    }

    public static int VZLPRClient_StartFindDeviceEx(VZLPRC_FIND_DEVICE_CALLBACK_EX func, IntPtr pUserData)
    {
        string path = StubPath("cameras.txt");
        if (!File.Exists(path)) return 0;
        uint found = 0;
        foreach (string line in File.ReadAllLines(path))
        {
            string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) continue;
            found++;
            func(parts.Length > 1 ? parts[1] : "", parts[0], 80, 8131, found, 0, "255.255.255.0", "", pUserData);
        }
        return 0;
    }

    /// <summary>
    /// An empty body, since the search above has already finished by the time it returns.
    /// </summary>
    public static int VZLPRClient_StopFindDevice()
    {
        return 0;
    }

    #region 记录查询

    public static int VzLPRClient_SetQueryPlateCallBack(int handle, VZLPRC_PLATE_INFO_CALLBACK func, IntPtr pUserData)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        camera.QueryCallback = func;
        camera.QueryUserData = pUserData;
        return 0;
    }

    public static int VzLPRClient_QueryCountByTimeAndPlate(int handle, string pStime, string pEtime, string keyword)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        return FindRecords(camera, pStime, pEtime, keyword).Count;
    }

    /// <summary>Raises the query callback for the records start to end-1 of those found; 0 is success.</summary>
    public static int VzLPRClient_QueryPageRecordByTimeAndPlate(int handle, string pStime, string pEtime, string keyword, int start, int end)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        List<TH_PlateResult> page = FindRecords(camera, pStime, pEtime, keyword).Skip(start).Take(end - start).ToList();
        if (camera.QueryCallback == null) return 0;
        IntPtr pResult = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TH_PlateResult)));
        try
        {
            foreach (TH_PlateResult result in page)
            {
                PlateResultToPtr(result, pResult);
                camera.QueryCallback(handle, camera.QueryUserData, pResult, 1, VZ_LPRC_RESULT_TYPE.VZ_LPRC_RESULT_STABLE, IntPtr.Zero, IntPtr.Zero);
                Marshal.DestroyStructure(pResult, typeof(TH_PlateResult));
            }
        }
        finally
        {
            Marshal.FreeHGlobal(pResult);
        }
        return 0;
    }

    #endregion

    #region 白名单

    public static int VzLPRClient_WhiteListInsertCustomer(int handle, ref VZ_LPR_WLIST_CUSTOMER pCustomer)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        uint id = pCustomer.uCustomerID;
        lock (sync)
        {
            camera.Device.Customers.RemoveAll(c => c.uCustomerID == id);
            camera.Device.Customers.Add(pCustomer);
        }
        return 0;
    }

    /// <summary>Imports uCount rows (rows and results are the first items of arrays); a plate already listed is replaced.</summary>
    public static unsafe int VzLPRClient_WhiteListImportRows(int handle, uint uCount, ref VZ_LPR_WLIST_ROW pRowDatas, ref VZ_LPR_WLIST_IMPORT_RESULT pResults)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        fixed (VZ_LPR_WLIST_ROW* rows = &pRowDatas)
        fixed (VZ_LPR_WLIST_IMPORT_RESULT* results = &pResults)
        {
            for (int i = 0; i < uCount; i++)
            {
                var vehicle = (VZ_LPR_WLIST_VEHICLE)Marshal.PtrToStructure(rows[i].pVehicle, typeof(VZ_LPR_WLIST_VEHICLE));
                lock (sync)
                {
                    camera.Device.Vehicles.RemoveAll(v => v.strPlateID == vehicle.strPlateID);
                    vehicle.uVehicleID = ++camera.Device.NextVehicleID;
                    camera.Device.Vehicles.Add(vehicle);
                }
                results[i].ret = 0;
                results[i].error_code = 0;
            }
        }
        return 0;
    }

    public static int VzLPRClient_WhiteListDeleteVehicleByPlateID(int handle, string strPlateID)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        lock (sync)
            return camera.Device.Vehicles.RemoveAll(v => v.strPlateID == strPlateID) > 0 ? 0 : -1;
    }

    private static List<VZ_LPR_WLIST_VEHICLE> FindVehicles(Camera camera, IntPtr pSearchWhere)
    {
        List<VZ_LPR_WLIST_VEHICLE> found;
        lock (sync)
            found = camera.Device.Vehicles.ToList();
        if (pSearchWhere == IntPtr.Zero) return found;
        var where = (VZ_LPR_WLIST_SEARCH_WHERE)Marshal.PtrToStructure(pSearchWhere, typeof(VZ_LPR_WLIST_SEARCH_WHERE));
        int size = Marshal.SizeOf(typeof(VZ_LPR_WLIST_SEARCH_CONSTRAINT));
        for (int i = 0; i < where.searchConstraintCount; i++)
        {
            var constraint = (VZ_LPR_WLIST_SEARCH_CONSTRAINT)Marshal.PtrToStructure(where.pSearchConstraints + i * size, typeof(VZ_LPR_WLIST_SEARCH_CONSTRAINT));
            string text = constraint.search_string ?? "";
            if (constraint.key == "PlateID")
                found = found.Where(v => where.searchType == VZ_LPR_WLIST_SEARCH_TYPE.VZ_LPR_WLIST_SEARCH_TYPE_LIKE ? v.strPlateID.Contains(text) : v.strPlateID == text).ToList();
        }
        return found;
    }

    public static int VzLPRClient_WhiteListGetVehicleCount(int handle, ref uint pCount, ref VZ_LPR_WLIST_SEARCH_WHERE pSearchWhere)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        IntPtr where = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VZ_LPR_WLIST_SEARCH_WHERE)));
        try
        {
            Marshal.StructureToPtr(pSearchWhere, where, false);
            pCount = (uint)FindVehicles(camera, where).Count;
        }
        finally
        {
            Marshal.FreeHGlobal(where);
        }
        return 0;
    }

    public static int VzLPRClient_WhiteListSetQueryCallBack(int handle, VZLPRC_WLIST_QUERY_CALLBACK func, IntPtr pUserData)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        camera.WlistCallback = func;
        camera.WlistUserData = pUserData;
        return 0;
    }

    /// <summary>Raises the white-list query callback for each vehicle found, within the range limit.</summary>
    public static int VzLPRClient_WhiteListLoadVehicle(int handle, ref VZ_LPR_WLIST_LOAD_CONDITIONS pLoadCondition)
    {
        Camera camera = Get(handle);
        if (camera == null) return -1;
        List<VZ_LPR_WLIST_VEHICLE> found = FindVehicles(camera, pLoadCondition.pSearchWhere);
        if (pLoadCondition.pLimit != IntPtr.Zero)
        {
            var limit = (VZ_LPR_WLIST_LIMIT)Marshal.PtrToStructure(pLoadCondition.pLimit, typeof(VZ_LPR_WLIST_LIMIT));
            if (limit.pRangeLimit != IntPtr.Zero)
            {
                var range = (VZ_LPR_WLIST_RANGE_LIMIT)Marshal.PtrToStructure(limit.pRangeLimit, typeof(VZ_LPR_WLIST_RANGE_LIMIT));
                found = found.Skip(range.startIndex).Take(range.count).ToList();
            }
        }
        if (camera.WlistCallback == null) return 0;
        IntPtr pVehicle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VZ_LPR_WLIST_VEHICLE)));
        IntPtr pCustomer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VZ_LPR_WLIST_CUSTOMER)));
        try
        {
            foreach (VZ_LPR_WLIST_VEHICLE vehicle in found)
            {
                Marshal.StructureToPtr(vehicle, pVehicle, false);
                VZ_LPR_WLIST_CUSTOMER customer;
                lock (sync)
                    customer = camera.Device.Customers.FirstOrDefault(c => c.uCustomerID == vehicle.uCustomerID);
                bool hasCustomer = customer.strCode != null;
                if (hasCustomer) Marshal.StructureToPtr(customer, pCustomer, false);
                camera.WlistCallback(VZLPRC_WLIST_CB_TYPE.VZLPRC_WLIST_CB_TYPE_ROW, pVehicle, hasCustomer ? pCustomer : IntPtr.Zero, camera.WlistUserData);
                if (hasCustomer) Marshal.DestroyStructure(pCustomer, typeof(VZ_LPR_WLIST_CUSTOMER));
                Marshal.DestroyStructure(pVehicle, typeof(VZ_LPR_WLIST_VEHICLE));
            }
        }
        finally
        {
            Marshal.FreeHGlobal(pVehicle);
            Marshal.FreeHGlobal(pCustomer);
        }
        return 0;
    }

    #endregion
}
