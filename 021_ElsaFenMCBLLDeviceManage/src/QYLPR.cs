/*
 * Adapts a networked plate-recognition camera to the QYRecogniseBase contract, covering device
 * search, connection, live video, status polling, barrier output, vehicle-list import and stored
 * passage records. Recognition results go onto m_queueResult, and a BackgroundWorker started by
 * Connect drains that queue. Each result is validated, filtered through ToolPolicy and handed to
 * m_RecogniseCallback. Device search fills lisIP, dictionary and listportdic from SDK discovery
 * callbacks, waits five seconds, then reports each address through NewOnCallBackDeviceList and
 * warns about repeated addresses. Several operations check that m_dwLoginID is positive, which
 * only a successful Connect sets and Disconnect clears.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Framework.Utility;
using ElsaFen.Common.Entities;
using ElsaFen.Common.Model;
using ElsaFen.Common.Model.Enum;
using ElsaFen.MC.BLL.DeviceManage.QYIPC;
using ElsaFen.Common.Image.Process;
using System.ComponentModel;
using System.Threading;
using System.Linq;
using System.Runtime.InteropServices;

namespace ElsaFen.MC.BLL.DeviceManage
{
	class QYLPR : QYRecogniseBase
	{
		/// <summary>
		/// Serial flush timer; Close disables and closes it when it has been assigned.
		/// </summary>
		System.Timers.Timer serialrecvtime;
		/// <summary>
		/// Capacity of the serial accumulation buffer. OnserialRECV clamps each chunk to this size
		/// and restarts at offset 0 when a chunk would not fit.
		/// </summary>
		private const int MAX_SERIAL_RECV_SIZE = 48;
		private byte[] m_bufSerialRecv = new Byte[MAX_SERIAL_RECV_SIZE];
		/// <summary>
		/// Camera handle returned by Net_AddCamera. Zero means not connected and positive means
		/// connected; the failure branch of StartVideo sets it to -1.
		/// </summary>
		private int m_dwLoginID = 0;
		private readonly ushort m_Port = 80;
		private readonly string m_LoginName = "admin";
		private readonly string m_LoginPassword = "admin";
		/// <summary>
		/// Set by Disconnect so repeated calls skip Close; Connect clears it again.
		/// </summary>
		private bool m_closeFlag = false;
		/// <summary>
		/// Count of bytes currently accumulated in m_bufSerialRecv.
		/// </summary>
		private int m_uSizeSerialRecv = 0;
		/// <summary>
		/// OnserialRECV accepts data only from the serial handle stored here.
		/// </summary>
		int m_nLastSerialHandle = 0;
		int nSerialHandle1 = 0;
		int nSerialHandle2 = 0;
		bool serialport1_opened = false;
		bool serialport2_opened = false;

		private static QYClientSDK.FGetImageCB2 fGetImageCB2 = null;
		private static QYClientSDK.FGetOffLinePayRecordCB fGetOffLinePayRecordCB = null;
		private static QYClientSDK.FGetOffLineImageCBEx fGetOffLineImageCBEx = null;
		/// <summary>
		/// A static field keeps the delegate given to Net_FindDevice reachable by the garbage
		/// collector while native code may still call it.
		/// </summary>
		private static QYClientSDK.FNetFindDeviceCallback fNetFindDeviceCallback;
		private static QYClientSDK.FGetReportCBEx fGetReportCBEx = null;
		private static QYClientSDK.FTalkConnStateCallBack fGTalkConnStateCallBack;
		private static QYClientSDK.T_VideoDetectParamSetup tVideoDetectParamSetup = new QYClientSDK.T_VideoDetectParamSetup();
		private static QYClientSDK.T_RS485Data tRS485Data;
		private static QYClientSDK.T_DCTimeSetup tDCTimeSetup = new QYClientSDK.T_DCTimeSetup();
		private static QYClientSDK.T_VehicleVAFunSetup tVehicleVAFunSetup;
		/// <summary>
		/// Playback handle from Net_StartVideo. Capture and Close act only when it is positive.
		/// </summary>
		private int m_nPlayHandle = 0;
		/// <summary>
		/// Discovered addresses in the order first seen during the current search.
		/// </summary>
		private List<string> lisIP = new List<string>();
		/// <summary>
		/// Keyed by address and used to detect repeats. The stored value (5 from
		/// FNetFindDeviceCallback, 3 from the extended callback) is reported as the third argument
		/// of NewOnCallBackDeviceList.
		/// </summary>
		Dictionary<string, ushort> dictionary = new Dictionary<string, ushort>();
		/// <summary>
		/// Per-address port reported as the fourth argument of NewOnCallBackDeviceList: 80 for QY
		/// discovery, or the device's first port for the extended callback.
		/// </summary>
		Dictionary<string, ushort> listportdic = new Dictionary<string, ushort>();
		/// <summary>
		/// Addresses that were seen again during one search; timerSearch_Tick lists them in a
		/// warning.
		/// </summary>
		private List<string> redev = new List<string>();
		/// <summary>
		/// Hidden picture box whose window handle receives the video stream and which is passed to
		/// m_AVCallback.
		/// </summary>
		System.Windows.Forms.PictureBox m_pic = new System.Windows.Forms.PictureBox();
		/// <summary>
		/// Results waiting for the worker. Background_DoWork dequeues them under a lock on this
		/// queue.
		/// </summary>
		Queue<RecogniseResultInfo> m_queueResult = new Queue<RecogniseResultInfo>();
		/// <summary>
		/// 脉冲信息存储
		/// </summary>
		List<DeviceRecordCharge> deviceRecordCharges = new List<DeviceRecordCharge>();

		/// <summary>
		/// Only timerSearch_Tick disables it; SearchDevice calls the tick handler directly instead
		/// of waiting for the timer.
		/// </summary>
		private System.Windows.Forms.Timer timerSearch = new System.Windows.Forms.Timer();

		/// <summary>
		/// Attached to m_pic.Tag by StartVideo after CarTeamSignal is set to -3.
		/// </summary>
		public DeviceMessageTag deviceMessageTag = new DeviceMessageTag();

		private Queue<byte[]> queueRec = new Queue<byte[]>();
		private Queue<RecogniseResultInfo> recqueRec = new Queue<RecogniseResultInfo>();
		/// <summary>
		/// Loop condition of Background_DoWork; Connect sets it to true before starting the worker.
		/// </summary>
		private bool Runing = false;
		BackgroundWorker background = new BackgroundWorker();
		/// <summary>
		/// Decides whether a plate is forwarded and may rewrite the plate text through its ref
		/// argument.
		/// </summary>
		private ToolPolicy policy = new ToolPolicy();

		/// <summary>
		/// Enables cancellation and progress reporting and wires DoWork. The worker does not run
		/// until Connect calls RunWorkerAsync.
		/// </summary>
		public QYLPR()
		{
			background.WorkerSupportsCancellation = true;
			//异步操作的方法委托
			background.DoWork += Background_DoWork;
			// 异步操作进度报告
			background.WorkerReportsProgress = true;
		}
		/// <summary>
		/// Worker loop. It takes at most one queued result per pass and sleeps 500 ms after each
		/// pass, so no more than about two results per second are forwarded. A rejected plate
		/// reaches continue, which skips the sleep, so the next queued result is tried at once.
		/// Exceptions are logged and the loop keeps running while Runing is true.
		/// </summary>
		private void Background_DoWork(object sender, DoWorkEventArgs e)
		{
			while (Runing)
			{
				try
				{
					// The dequeue happens inside the lock and the processing happens outside it,
					// so the producer is blocked only for the dequeue.
					bool isNulleable = false;
					RecogniseResultInfo resuitInfo = new RecogniseResultInfo();
					lock (m_queueResult)
					{
						if (m_queueResult.Count > 0)
						{
							resuitInfo = m_queueResult.Dequeue();
							isNulleable = true;
						}
					}
					if (isNulleable)
					{
						string imageTimeStamp = "";

						string soureCarNO = "";

						// The original text is kept so it can be stored as PICCarNO, because
						// CompareSendCarNO may change carNO_Tmp.
						string plateNo = soureCarNO = resuitInfo.CarNo;
						WriteException.PrintLog(string.Format("License plate {0}", plateNo));
						// An empty plate, meaning no plate was read, skips the format check. Only
						// non-empty text that fails CheckCarNO is dropped.
						if (plateNo != "" && !fun.CheckCarNO(plateNo))
						{
							WriteException.PrintLog("License plate format is incorrect, license plate is abandoned -" + plateNo);
							continue;
						}

						string carNO_Tmp = plateNo;

						int channelNum = -1;
						// Finds the channel whose main camera address equals this device's
						// address. With no match, channelNum stays -1.
						var _park_channel = EnvironmentInfo.LocalInfo.list_park_channel.FirstOrDefault(v => v.MianIPC != null && v.MianIPC.ip_address == m_MachineIP);
						if (_park_channel != null)
						{
							// Maps montaccy to the channel number given to the policy: 0→-1, 1→99,
							// 2→7, 3→6, 4→5, 5→4, and any other value→-1. For example, montaccy 3
							// passes 6 to CompareSendCarNO.
							if (_park_channel.montaccy == 0)
							{
								channelNum = -1;
							}
							else if (_park_channel.montaccy == 1)
							{
								channelNum = 99;
							}
							else if (_park_channel.montaccy == 2)
							{
								channelNum = 7;
							}
							else if (_park_channel.montaccy == 3)
							{
								channelNum = 6;
							}
							else if (_park_channel.montaccy == 4)
							{
								channelNum = 5;
							}
							else if (_park_channel.montaccy == 5)
							{
								channelNum = 4;
							}
							else
							{
								channelNum = -1;
							}
						}

						// A false result drops the plate. When the call returns true, carNO_Tmp
						// holds the possibly rewritten text that is forwarded.
						if (policy.CompareSendCarNO(ref carNO_Tmp, channelNum) == false)
						{
							WriteException.PrintLog("CompareSendCarNO -" + carNO_Tmp);
							continue;
						}
						WriteException.PrintLog("Upload license plate -" + plateNo);

						// Fixed placeholder values overwrite the vehicle type and logo fields of
						// every forwarded result.
						string model = "未知";
						string VehicleType = "未知";
						string AutoLogos = "未知";
						String filepath = ImageProcessFun.GetTempPictureSavePath(m_MachineIP, 0, plateNo + "zklpr");
						resuitInfo.CarNo = carNO_Tmp;
						resuitInfo.imageTimeStamp = imageTimeStamp;
						resuitInfo.VehicleType = VehicleType;
						resuitInfo.AutoLogos = AutoLogos;
						resuitInfo.PICCarNO = soureCarNO;
						// The arrival time is taken when the worker forwards the result, not when
						// the camera recognised it.
						resuitInfo.DataArriveTime = ReportDateTimeFormat.convertToWDSDateTime(DateTime.Now);
						resuitInfo.AVPosion = m_avopsion;
						if (m_RecogniseCallback != null)
							m_RecogniseCallback(resuitInfo);
						WriteException.PrintLog("Upload license plate end -" + carNO_Tmp);
					}
					System.Threading.Thread.Sleep(500);
				}
				catch (System.Exception ee)
				{
					WriteException.PrintLog(ee.Message);
				}
			}
		}
		//搜索设备
		private void timerSearch_Tick(object sender, EventArgs e)
		{
			timerSearch.Enabled = false;
			foreach (string str in lisIP)
			{
				if (str!=null)
				{
					ushort port = 5;
					ushort listport = 5000;
					dictionary.TryGetValue(str, out port);
					listportdic.TryGetValue(str, out listport);
					if (NewOnCallBackDeviceList != null)
						NewOnCallBackDeviceList(str, 0, port, listport);
				}
			}			
			// The modal warning blocks the calling thread until it is dismissed; when reached
			// through SearchDevice, that is the searching thread.
			if (redev.Count > 0)//输出被过滤的IP
			{
				string redevlist = "";
				foreach (var rev in redev)
				{
					// The repeated addresses are joined with two spaces.
					redevlist = redevlist + rev+"  ";
				}
				MessageBox.Show("存在相同IP的相机：" + redevlist, "IP冲突", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		/// <summary>
		/// Reflects InitOK, which StartVideo and HeartBeat keep up to date.
		/// </summary>
		public bool GetDeviceState()
		{
			return m_deviceInfo.InitOK;
		}

		/// <summary>
		/// Raised with address, 0, the dictionary value and the listportdic value for each
		/// discovered device.
		/// </summary>
		public event Framework.Delegate.FourParamsHandler<string, int, ushort, ushort> NewOnCallBackDeviceList;
		/// <summary>
		/// Returns true at once when a handle is already held. The SDK is initialised once per
		/// process, guarded by EnvironmentInfo.HasInitQYIPC. A positive handle from Net_AddCamera
		/// counts as success and starts the result worker. An init failure, a non-positive handle
		/// or an exception returns false.
		/// </summary>
		public override bool Connect()
		{
			try
			{
				if (m_dwLoginID > 0)
				{
					return true;
				}

				if (!EnvironmentInfo.HasInitQYIPC)
				{
					int ret = QYClientSDK.Net_Init();
					if (ret != 0)
					{
						WriteException.PrintLog("QYClientSDK Init ——" + ret.ToString());
						return false;
					}
					WriteException.PrintLog("QYClientSDK Init ——" + ret.ToString());
					EnvironmentInfo.HasInitQYIPC = true;
				}
				m_dwLoginID = QYClientSDK.Net_AddCamera(this.m_MachineIP);
				WriteException.PrintLog(string.Format("QYClientSDK AddCamera ——{0},{1}", this.m_MachineIP, this.m_dwLoginID.ToString()));
				// The close flag is cleared even when the add fails, so a later Disconnect still
				// runs Close.
				this.m_closeFlag = false;
				if (this.m_dwLoginID > 0)
				{
					this.m_closeFlag = false;
					Runing = true;
					// RunWorkerAsync throws InvalidOperationException if the worker is already
					// running, so it is started only when idle.
					if (!background.IsBusy)
						background.RunWorkerAsync();
					return true;
				}
			}
			catch (Exception ee)
			{
				WriteException.Write(ee);
			}
			return false;

		}
		/// <summary>
		/// A display slot of 1 to 16 opens live video, but only when a handle is held and
		/// m_AVCallback is set. Otherwise the method still logs and returns true. For a slot
		/// outside that range, for example 17, no video is opened, InitOK is set and true is
		/// returned. Only a negative handle fails; it is normalised to -1 and InitOK is cleared.
		/// </summary>
		public bool StartVideo()
		{
			WriteException.PrintLog("创建回调 --:");

			if (m_dwLoginID >= 0)
			{
				if (m_avopsion > 0 && m_avopsion < 17)
				{
					if (m_dwLoginID > 0 && m_AVCallback != null && m_avopsion > 0 && m_avopsion < 17)
					{
						WriteException.PrintLog("回调视频 m_AVCallback--m_pic.Handle:" + m_pic.Handle.ToString());
						m_nPlayHandle = QYClientSDK.Net_StartVideo(m_dwLoginID, 0, m_pic.Handle);

						// The receiver of m_AVCallback gets the picture box with a tag whose
						// CarTeamSignal is -3.
						deviceMessageTag.CarTeamSignal = -3;
						m_pic.Tag = deviceMessageTag;
						m_AVCallback(m_avopsion, m_pic);
					}
					WriteException.PrintLog(string.Format("***打开视频成功 QYClientSDK.Net_StartVideo--HandleID ={0}:hVideoWnd={1}", m_avopsion, m_pic.Handle));
					return true;
				}
				else
				{
					m_nPlayHandle = 0;
					m_deviceInfo.InitOK = true;
					return true;
				}
			}
			else
			{
				m_dwLoginID = -1;
				m_deviceInfo.InitOK = false;
				return false;
			}
		}



		/// <summary>
		/// These three members return fixed answers and do not contact the device.
		/// </summary>
		public bool CallbackPictrueBox()
		{
			return false;
		}
		public bool IsAuxiliaryCameraFlag()
		{
			return false;
		}
		public int GetCarTeamSignal()
		{
			return -1;
		}

		/// <summary>
		/// Stops playback before closing the session handle, zeroes each handle after releasing it,
		/// then stops the serial flush timer if one exists.
		/// </summary>
		private void Close()
		{
			if (m_nPlayHandle > 0)
			{
				VzClientSDK.VzLPRClient_StopRealPlay(m_nPlayHandle);
				m_nPlayHandle = 0;
				WriteException.PrintLog(string.Format("***断开相机连接 --VzLPRClient_StopRealPlay ={0}:hVideoWnd={1}", m_avopsion, m_nPlayHandle));
			}
			if (m_dwLoginID > 0)
			{
				VzClientSDK.VzLPRClient_Close(m_dwLoginID);
				WriteException.PrintLog(string.Format("***断开相机连接 --VzLPRClient_Close ={0}:hVideoWnd={1}", m_avopsion, m_dwLoginID));
				m_dwLoginID = 0;
			}
			if (serialrecvtime != null)
			{
				serialrecvtime.Enabled = false;
				serialrecvtime.Close();
			}
		}

		/// <summary>
		/// Raised by FIND_DEVICE_CALLBACK with the device address, its first port and 0.
		/// </summary>
		public event Framework.Delegate.ThreeParamsHandler<string, int, ushort> OnCallBackDeviceList;

		/// <summary>
		/// Ignores real-time results and handles only final ones. A location rectangle of all zeros
		/// means no plate was found, which leaves the text empty. The full image is saved as JPEG
		/// at quality 100 under a temporary path named after the plate. The plate and its colour
		/// are queued for Background_DoWork. The callback returns 0 in every case.
		/// </summary>
		private int OnPlateResult(int handle, IntPtr pUserData, IntPtr pResult, uint uNumPlates, VzClientSDK.VZ_LPRC_RESULT_TYPE eResultType, IntPtr pImgFull, IntPtr pImgPlateClip)
		{
			VzClientSDK.TH_PlateResult plateResult = (VzClientSDK.TH_PlateResult)Marshal.PtrToStructure(pResult, typeof(VzClientSDK.TH_PlateResult));
			if (eResultType != VzClientSDK.VZ_LPRC_RESULT_TYPE.VZ_LPRC_RESULT_REALTIME)
			{
				string license = "";
				if (!(plateResult.rcLocation.left == 0 && plateResult.rcLocation.right == 0 && plateResult.rcLocation.top == 0 && plateResult.rcLocation.bottom == 0))
				{
					license = new string(plateResult.license);
				}
				VzClientSDK.VZ_LPR_MSG_PLATE_INFO plateInfo = new VzClientSDK.VZ_LPR_MSG_PLATE_INFO();
				// The plate arrives as a fixed-size char array padded with NUL characters, which
				// are removed before trimming.
				plateInfo.plate = license.Replace("\0", "").Trim();
				string imagePath = ImageProcessFun.GetTempPictureSavePath(m_MachineIP, 0, plateInfo.plate + "VZ");
				int saveRet = VzClientSDK.VzLPRClient_ImageSaveToJpeg(pImgFull, imagePath, 100);
				plateInfo.img_path = imagePath;
				int size = Marshal.SizeOf(plateInfo);
				IntPtr intPtr = Marshal.AllocHGlobal(size);
				Marshal.StructureToPtr(plateInfo, intPtr, true);
				WriteException.PrintLog("Received license plate information:" + plateInfo.plate + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff"));
				// Non-empty text that fails CheckCarNO is discarded here, before it is queued. An
				// empty plate is still queued.
				if (!fun.CheckCarNO(plateInfo.plate) && !string.IsNullOrEmpty(plateInfo.plate))
				{
					WriteException.PrintLog("License plate information is discarded, license plate format is not correct");
					return 0;
				}
				string color = new string(plateResult.color).Replace("\0", "").Trim();
				RecogniseResultInfo resultInfo = new RecogniseResultInfo(m_MachineIP, 0, plateInfo.plate, imagePath);
				resultInfo.Color = color;
				resultInfo.AVPosion = m_avopsion;
				m_queueResult.Enqueue(resultInfo);
			}
			return 0;
		}
		/// <summary>
		/// The close flag makes repeated calls do nothing until Connect clears the flag again.
		/// </summary>
		public void Disconnect()
		{
			if (!m_closeFlag)
			{
				Close();
				m_closeFlag = true;
				m_dwLoginID = 0;
				m_nPlayHandle = 0;
			}
		}
		public string GetFunList()
		{
			return string.Empty;
		}
		/// <summary>
		/// Runs only while a handle is held. It asks the SDK whether the camera is connected and
		/// reports NORMAL or ABNORMAL through m_StatusCallback; the gate, barrier and auxiliary
		/// fields are always reported as not present. InitOK is set to match the connection state.
		/// Exceptions are logged, not thrown.
		/// </summary>
		public override void HeartBeat()
		{
			try
			{
				if (m_dwLoginID > 0)
				{
					byte pbConnected = 0;
					int err = VzClientSDK.VzLPRClient_IsConnected(m_dwLoginID, ref pbConnected);
					DeviceStatusInfo deviceStatusInfo = new DeviceStatusInfo();
					if (pbConnected > 0 && this.m_dwLoginID >= 0)
					{
						deviceStatusInfo.DeviceStatus = enumDeviceStatus.ENUM_DEVICESTATUS_NORMAL;
						deviceStatusInfo.DGStatus = enumDGStatus.ENUM_DGSTATUS_UNEXIST;
						deviceStatusInfo.GateStatus = enumGateStatus.ENUM_GATESTATUS_UNEXIST;
						deviceStatusInfo.AssistStatus = enumAssistStatus.ENUM_ASSISTSTATUS_UNEXIST;
						deviceStatusInfo.AssistIP = "";
						if (!m_deviceInfo.InitOK)
							m_deviceInfo.InitOK = true;
					}
					else
					{
						deviceStatusInfo.DeviceStatus = enumDeviceStatus.ENUM_DEVICESTATUS_ABNORMAL;
						deviceStatusInfo.DGStatus = enumDGStatus.ENUM_DGSTATUS_UNEXIST;
						deviceStatusInfo.GateStatus = enumGateStatus.ENUM_GATESTATUS_UNEXIST;
						deviceStatusInfo.AssistStatus = enumAssistStatus.ENUM_ASSISTSTATUS_UNEXIST;
						deviceStatusInfo.AssistIP = "";
						if (m_deviceInfo.InitOK)
							m_deviceInfo.InitOK = false;
					}

					if (m_StatusCallback != null)
						m_StatusCallback(this.m_MachineIP, m_avopsion, deviceStatusInfo);
				}
			}
			catch (System.Exception ee)
			{
				Framework.Utility.WriteException.Write(ee);
			}
		}
		/// <summary>
		/// Releases the SDK globally, so it affects every camera that uses it, not only this
		/// instance.
		/// </summary>
		public void CleanupAlprSDK()
		{
			VzClientSDK.VzLPRClient_Cleanup();//销毁
		}
		/// <summary>
		/// Forwards each found device's address and first port. Exceptions are swallowed so that
		/// none propagate back into the native caller.
		/// </summary>
		private void FIND_DEVICE_CALLBACK(string pStrDevName, string pStrIPAddr, ushort usPort1, ushort usPort2, uint SL, uint SH, IntPtr pUserData)
		{
			try
			{
				string device_info = pStrIPAddr.ToString() + ":" + usPort1.ToString();
				if (OnCallBackDeviceList != null)
					OnCallBackDeviceList(pStrIPAddr, usPort1, 0);
			}
			catch (Exception)
			{
			}
		}
		public void StopFindDevice()
		{
			VzClientSDK.VZLPRClient_StopFindDevice();
		}
		/// <summary>
		/// Clears the previous results, makes sure the SDK is initialised, and starts discovery. If
		/// initialisation fails, it returns silently. It then blocks the caller for five seconds
		/// while callbacks fill the lists, and reports what was collected by calling the tick
		/// handler. Devices that answer after the wait are added to the lists but are not reported;
		/// the next search clears them.
		/// </summary>
		public void SearchDevice()
		{
			try
			{
				// redev is replaced with a new list rather than cleared.
				redev = new List<string>();
				dictionary.Clear();
				listportdic.Clear();
				lisIP.Clear();
				if (!EnvironmentInfo.HasInitQYIPC)
				{
					int ret = QYClientSDK.Net_Init();
					if (ret != 0)
					{
						return;
					}
					EnvironmentInfo.HasInitQYIPC = true;
				}
				fNetFindDeviceCallback = new QYClientSDK.FNetFindDeviceCallback(FNetFindDeviceCallback);
				QYClientSDK.Net_FindDevice(fNetFindDeviceCallback, IntPtr.Zero);
				Thread.Sleep(5000);
				timerSearch_Tick(null, null);
			}
			catch (Exception ee)
			{
				WriteException.Write(ee);
			}
		}
		/// <summary>
		/// Builds a dotted address from the byte-reversed integer. On first sighting the address is
		/// added to lisIP with 5 in dictionary and port 80 in listportdic. A repeat goes to redev
		/// instead. The callback always returns 0.
		/// </summary>
		private int FNetFindDeviceCallback(ref QYClientSDK.T_RcvMsg ptFindDevice, IntPtr obj)
		{
			string ip = ModifyIP.IntToIp(Reverse_uint(ptFindDevice.tNetSetup.uiIPAddress));
			if (ip != null)
			{
				if (this.dictionary.ContainsKey(ip))
				{
					redev.Add(ip);
					return 0;
				}
				else
				{
					this.listportdic.Add(ip, (ushort)80);
					this.lisIP.Add(ip);
					this.dictionary.Add(ip, (ushort)5);
				}

			}

			return 0;
		}
		/// <summary>
		/// Reverses the byte order of a 32-bit value; for example, 0x11223344 becomes 0x44332211.
		/// </summary>
		public static uint Reverse_uint(uint uiNum)
		{
			return ((uiNum & 0x000000ff) << 24) | ((uiNum & 0x0000ff00) << 8) | ((uiNum & 0x00ff0000) >> 8) | ((uiNum & 0xff000000) >> 24);
		}
		/// <summary>
		/// Packs SL, SH, netmask and gateway, joined by colons, into the serial_no field. The
		/// address is recorded with its first port in listportdic and 3 in dictionary. A repeated
		/// address goes to redev.
		/// </summary>
		private void FIND_DEVICE_CALLBACK_EX(string pStrDevName, string pStrIPAddr, ushort usPort1, ushort usPort2, uint SL, uint SH, string netmask, string gateway, IntPtr pUserData)
		{
			string device_info = pStrIPAddr.ToString() + ":" + usPort1.ToString();
			string mac = SL.ToString() + ":" + SH.ToString() + ":" + netmask + ":" + gateway;

			VzClientSDK.VZ_LPR_DEVICE_INFO pInfo = new VzClientSDK.VZ_LPR_DEVICE_INFO();

			pInfo.device_ip = device_info;

			pInfo.serial_no = mac;//mac:netmask:gateway
			int size = Marshal.SizeOf(pInfo);
			IntPtr intPtr = Marshal.AllocHGlobal(size);
			Marshal.StructureToPtr(pInfo, intPtr, true);

			#region 填充IP返回到界面

			if (pStrIPAddr != null)
			{
				if (this.dictionary.ContainsKey(pStrIPAddr))
				{
					redev.Add(pStrIPAddr);
				}
				else
				{
					this.listportdic.Add(pStrIPAddr, usPort1);
					this.lisIP.Add(pStrIPAddr);
					this.dictionary.Add(pStrIPAddr, (ushort)3);
				}
			}
			#endregion

		}
		/// <summary>
		/// Takes a snapshot only while video is playing. The given path is appended to the
		/// configured picture save path, and the image is written as JPEG at quality 90.
		/// </summary>
		public void Capture(string picPath, List<string> vs)
		{
			if (this.m_nPlayHandle > 0)
			{
				//computer电脑路径地址
				picPath = EnvironmentInfo.CurrentSystemInfo.Pic_Save_Path + picPath;
				VzClientSDK.VzLPRClient_GetSnapShootToJpeg2(this.m_nPlayHandle, picPath, 90);
			}
		}
		/// <summary>
		/// Always returns -1.
		/// </summary>
		public override int SendData(byte[] data, int port, bool SendhexFlag, string imageTimeStamp = "")
		{
			return -1;
		}
		/// <summary>
		/// Triggers IO output 0 with the value 500 when a handle is held; otherwise returns 0
		/// without contacting the device.
		/// </summary>
		public override int OpenGate(string imageTimeStamp = "")
		{
			if (m_dwLoginID > 0)
			{
				return VzClientSDK.VzLPRClient_SetIOOutputAuto(this.m_dwLoginID, 0, 500);
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// Always returns -1.
		/// </summary>
		public override int RecogByManual()
		{
			return -1;
		}
		//串口推出时间///
		private void UpdateSerialEdit(object source, System.Timers.ElapsedEventArgs e)
		{
			int buflength = 145;
			char[] szText = new char[buflength];

			byte[] bufSerialRecv = new Byte[MAX_SERIAL_RECV_SIZE];
			int index = m_uSizeSerialRecv;
			Buffer.BlockCopy(m_bufSerialRecv, 0, bufSerialRecv, 0, index);
			CallBackStatus(m_dwLoginID, bufSerialRecv);
			m_bufSerialRecv = new Byte[MAX_SERIAL_RECV_SIZE];
			return;
		}
		/// <summary>
		/// Appends serial data from the current handle to m_bufSerialRecv. Zero-length chunks, a
		/// zero handle and other handles are ignored. A chunk is first clamped to 48 bytes. If
		/// appending it would pass 48, the buffered data is overwritten from offset 0. For example,
		/// 40 buffered bytes plus a 10-byte chunk gives 50, so the chunk is written at 0 and the
		/// count becomes 10.
		/// </summary>
		private int OnserialRECV(int nSerialHandle, System.IntPtr pRecvData, int uRecvSize, System.IntPtr pUserData)
		{
			if (nSerialHandle == 0 || uRecvSize == 0)
				return 0;

			if (nSerialHandle != m_nLastSerialHandle)
				return 0;

			if (uRecvSize > MAX_SERIAL_RECV_SIZE)
				uRecvSize = MAX_SERIAL_RECV_SIZE;

			if (m_uSizeSerialRecv + uRecvSize > MAX_SERIAL_RECV_SIZE)
				m_uSizeSerialRecv = 0;

			// A staging array, because Marshal.Copy reads from the native pointer into managed
			// memory before the bytes are placed at the current offset.
			byte[] bytes = new byte[MAX_SERIAL_RECV_SIZE];
			Marshal.Copy(pRecvData, bytes, 0, uRecvSize);
			Buffer.BlockCopy(bytes, 0, m_bufSerialRecv, m_uSizeSerialRecv, uRecvSize);

			m_uSizeSerialRecv += uRecvSize;
			return 0;
		}

		/// <summary>
		/// Sends the date and time down to whole seconds and then waits one second. Returns -1
		/// without calling the device when no handle is held.
		/// </summary>
		public override int SetDeviceTime(DateTime dt)
		{
			int ret = -1;
			if (m_dwLoginID > 0)
			{
				VzClientSDK.VZ_DATE_TIME_INFO date_time_info = new VzClientSDK.VZ_DATE_TIME_INFO();
				date_time_info.uYear = (uint)dt.Year;
				date_time_info.uMonth = (uint)dt.Month;
				date_time_info.uMDay = (uint)dt.Day;
				date_time_info.uHour = (uint)dt.Hour;
				date_time_info.uMin = (uint)dt.Minute;
				date_time_info.uSec = (uint)dt.Second;
				int size = Marshal.SizeOf(date_time_info);
				IntPtr intPtr = Marshal.AllocHGlobal(size);
				Marshal.StructureToPtr(date_time_info, intPtr, true);

				ret = VzClientSDK.VzLPRClient_SetDateTime(this.m_dwLoginID, ref date_time_info);
				Marshal.FreeHGlobal(intPtr);
				Thread.Sleep(1000);
			}
			return ret;
		}
		/// <summary>
		/// 摄像头重启
		/// </summary>
		/// <returns></returns>
		public override int RebootDevice()
		{
			int ret = -1;
			if (m_dwLoginID > 0)
			{
				ret = VzClientSDK.VzLPRClient_RebootDVR(m_dwLoginID);
			}
			return ret;
		}
		/// <summary>
		/// Both branches fetch the vehicle list through GetCard and delete each entry by plate,
		/// stopping at the first negative result and returning it. An empty list yields 0. Only the
		/// log text differs between the branches.
		/// </summary>
		public override int ClearCard(int type)
		{
			int ret = -1;
			if (type == 2)
			{
				List<AddCardModel> li = new List<AddCardModel>();
				GetCard(out li, type);
				if (li.Count < 1)
					ret = 0;
				foreach (var item in li)
				{
					ret = VzClientSDK.VzLPRClient_WhiteListDeleteVehicleByPlateID(m_dwLoginID, item.CardNumber);
					if (ret < 0)
						return ret;
				}

				WriteException.PrintLog("清除车类型2 VzLPRClient_WhiteListDeleteVehicleByCode 返回结果:" + ret.ToString());
			}
			else
			{
				List<AddCardModel> li = new List<AddCardModel>();
				GetCard(out li, type);
				if (li.Count < 1)
					ret = 0;
				foreach (var item in li)
				{
					ret = VzClientSDK.VzLPRClient_WhiteListDeleteVehicleByPlateID(m_dwLoginID, item.CardNumber);
					if (ret < 0)
						return ret;
				}

				WriteException.PrintLog("清除车类型0 VzLPRClient_WhiteListDeleteVehicleByCode 返回结果:" + ret.ToString());
			}

			return ret;
		}
		/// <summary>
		/// Partitions the entries by State (0, 1 and 2; other values are ignored) into one array,
		/// ordered State 0, then 1, then 2. For example, 2, 1 and 3 entries fill indices 0-1, 2 and
		/// 3-5, and all six are imported in one call. OnWlistQueryResult decodes these rows in
		/// reverse: bAlarm 1 gives State 1, comment "03" gives State 0, and anything else gives
		/// State 2.
		/// </summary>
		public override int AddCard(List<AddCardModel> lstInfo)
		{
			List<AddCardModel> lstIncard = lstInfo.FindAll(ls => ls.State.Equals(1));//加入黑名单
			List<AddCardModel> lstOutcard = lstInfo.FindAll(ls => ls.State.Equals(0));//出入都开闸
			List<AddCardModel> lstMonthcard = lstInfo.FindAll(ls => ls.State.Equals(2));
			// The vehicle, row and result arrays all have one slot per imported entry.
			VzClientSDK.VZ_LPR_WLIST_VEHICLE[] PlateList = new VzClientSDK.VZ_LPR_WLIST_VEHICLE[lstMonthcard.Count + lstIncard.Count + lstOutcard.Count];

			VzClientSDK.VZ_LPR_WLIST_ROW[] re = new VzClientSDK.VZ_LPR_WLIST_ROW[lstMonthcard.Count + lstIncard.Count + lstOutcard.Count];
			VzClientSDK.VZ_LPR_WLIST_IMPORT_RESULT[] Resultr = new VzClientSDK.VZ_LPR_WLIST_IMPORT_RESULT[lstMonthcard.Count + lstIncard.Count + lstOutcard.Count];

			int count = 0;
			//出入都开闸
			for (int i = 0; i < lstOutcard.Count; i++)
			{
				// State 0 entries keep their own start and end dates and are marked with comment
				// "03".
				PlateList[i].bEnableTMOverdule = 1; //是否生效截至日期      
				PlateList[i].bEnableTMEnable = 1; //是否生效启用日期     
				PlateList[i].struTMEnable.nYear = short.Parse(lstOutcard[count].StartDate.Year.ToString());
				PlateList[i].struTMEnable.nMonth = short.Parse(lstOutcard[count].StartDate.Month.ToString());
				PlateList[i].struTMEnable.nMDay = short.Parse(lstOutcard[count].StartDate.Day.ToString());
				PlateList[i].struTMEnable.nHour = short.Parse(lstOutcard[count].StartDate.Hour.ToString());
				PlateList[i].struTMEnable.nMin = short.Parse(lstOutcard[count].StartDate.Minute.ToString());
				PlateList[i].struTMEnable.nSec = short.Parse(lstOutcard[count].StartDate.Second.ToString());
				PlateList[i].struTMOverdule.nYear = short.Parse(lstOutcard[count].EndDate.Year.ToString());
				PlateList[i].struTMOverdule.nMonth = short.Parse(lstOutcard[count].EndDate.Month.ToString());
				PlateList[i].struTMOverdule.nMDay = short.Parse(lstOutcard[count].EndDate.Day.ToString());
				PlateList[i].struTMOverdule.nHour = short.Parse(lstOutcard[count].EndDate.Hour.ToString());
				PlateList[i].struTMOverdule.nMin = short.Parse(lstOutcard[count].EndDate.Minute.ToString());
				PlateList[i].struTMOverdule.nSec = short.Parse(lstOutcard[count].EndDate.Second.ToString());
				//非固定车
				PlateList[i].strPlateID = lstOutcard[i].CardNumber;
				PlateList[i].bAlarm = 0;
				PlateList[i].bEnable = 1;
				PlateList[i].iPlateType = 0;
				PlateList[i].strCode = "01";
				PlateList[i].strComment = "03";
				count++;
			}
			AlprSDK.PLATE_INFO[] PlateList_in = new AlprSDK.PLATE_INFO[lstIncard.Count];
			count = 0;
			//表示黑名单
			for (int i = lstOutcard.Count; i < lstOutcard.Count + lstIncard.Count; i++)
			{
				// State 1 entries get a fixed validity window from 1990-01-01 01:01:01 to
				// 2050-01-01 01:01:01, with the alarm flag set and comment "04".
				PlateList[i].bEnableTMOverdule = 1; //是否生效截至日期      
				PlateList[i].bEnableTMEnable = 1; //是否生效启用日期     

				PlateList[i].struTMEnable.nYear = 1990;
				PlateList[i].struTMEnable.nMonth = 1;
				PlateList[i].struTMEnable.nMDay = 1;
				PlateList[i].struTMEnable.nHour = 1;
				PlateList[i].struTMEnable.nMin = 1;
				PlateList[i].struTMEnable.nSec = 1;
				PlateList[i].struTMOverdule.nYear = 2050;
				PlateList[i].struTMOverdule.nMonth = 1;
				PlateList[i].struTMOverdule.nMDay = 1;
				PlateList[i].struTMOverdule.nHour = 1;
				PlateList[i].struTMOverdule.nMin = 1;
				PlateList[i].struTMOverdule.nSec = 1;
				PlateList[i].strPlateID = lstIncard[count].CardNumber;
				PlateList[i].bAlarm = 1;
				PlateList[i].bEnable = 1;
				PlateList[i].iPlateType = 0;
				PlateList[i].strCode = "01";
				PlateList[i].strComment = "04";
				count++;
			}
			AlprSDK.PLATE_INFO[] PlateList_mon = new AlprSDK.PLATE_INFO[lstMonthcard.Count];

			// A customer record with code "07" is inserted before the rows are imported.
			VzClientSDK.VZ_LPR_WLIST_CUSTOMER unCustomer_fix = new VzClientSDK.VZ_LPR_WLIST_CUSTOMER();
			unCustomer_fix.strCode = "07";
			unCustomer_fix.strName = "固定车";
			unCustomer_fix.uCustomerID = 7;
			unCustomer_fix.reserved = "MonthCar";
			int fixRet = VzClientSDK.VzLPRClient_WhiteListInsertCustomer(m_dwLoginID, ref unCustomer_fix);
			fixRet = VzClientSDK.VzLPRClient_GetLastError();
			count = 0;
			for (int i = lstIncard.Count + lstOutcard.Count; i < lstIncard.Count + lstOutcard.Count + lstMonthcard.Count; i++)
			{
				// State 2 entries keep their own dates and are marked with comment "01".
				PlateList[i].bEnableTMOverdule = 1; //是否生效截至日期      
				PlateList[i].bEnableTMEnable = 1; //是否生效启用日期     

				PlateList[i].struTMEnable.nYear = short.Parse(lstMonthcard[count].StartDate.Year.ToString());
				PlateList[i].struTMEnable.nMonth = short.Parse(lstMonthcard[count].StartDate.Month.ToString());
				PlateList[i].struTMEnable.nMDay = short.Parse(lstMonthcard[count].StartDate.Day.ToString());
				PlateList[i].struTMEnable.nHour = short.Parse(lstMonthcard[count].StartDate.Hour.ToString());
				PlateList[i].struTMEnable.nMin = short.Parse(lstMonthcard[count].StartDate.Minute.ToString());
				PlateList[i].struTMEnable.nSec = short.Parse(lstMonthcard[count].StartDate.Second.ToString());
				PlateList[i].struTMOverdule.nYear = short.Parse(lstMonthcard[count].EndDate.Year.ToString());
				PlateList[i].struTMOverdule.nMonth = short.Parse(lstMonthcard[count].EndDate.Month.ToString());
				PlateList[i].struTMOverdule.nMDay = short.Parse(lstMonthcard[count].EndDate.Day.ToString());
				PlateList[i].struTMOverdule.nHour = short.Parse(lstMonthcard[count].EndDate.Hour.ToString());
				PlateList[i].struTMOverdule.nMin = short.Parse(lstMonthcard[count].EndDate.Minute.ToString());
				PlateList[i].struTMOverdule.nSec = short.Parse(lstMonthcard[count].EndDate.Second.ToString());
				//固定车
				PlateList[i].strPlateID = lstMonthcard[count].CardNumber;
				PlateList[i].bAlarm = 0;
				PlateList[i].bEnable = 1;
				PlateList[i].iPlateType = 0;
				PlateList[i].strCode = "01";
				PlateList[i].strComment = "01";
				count++;
			}
			int ret = -1;
			try
			{
				// With no entries to import, ret stays -1.
				if (lstMonthcard.Count + lstIncard.Count + lstOutcard.Count > 0)
				{
					uint ccount = (uint)(lstMonthcard.Count + lstIncard.Count + lstOutcard.Count);
					for (int i = 0; i < ccount; i++)
					{
						// Each row points to its own unmanaged copy of the vehicle structure.
						re[i].pVehicle = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VzClientSDK.VZ_LPR_WLIST_VEHICLE)));
						Marshal.StructureToPtr(PlateList[i], re[i].pVehicle, true);
					}
					// The first elements are passed by reference, and ccount gives the number of
					// rows and results.
					ret = VzClientSDK.VzLPRClient_WhiteListImportRows(m_dwLoginID, ccount, ref re[0], ref Resultr[0]);
					WriteException.PrintLog("同步固定车结果AlprSDK_AddPlateList, avoptiong:" + m_avopsion + "," + ret.ToString());
					WriteException.PrintLog("uploaded plateMonthList:ret" + ret);
				}
			}
			catch (System.Exception ee)
			{
				Framework.Utility.WriteException.Write(ee);
			}
			return ret;
		}
		/// <summary>
		/// Always returns an empty list and -1.
		/// </summary>
		public override int GetCard(out List<AddCardModel> info, int type)
		{
			info = new List<AddCardModel>();
			int ret = -1;
			return ret;
		}

		/// <summary>
		/// Collects the entries decoded by OnWlistQueryResult.
		/// </summary>
		List<AddCardModel> ZVinfo;
		/// <summary>
		/// Converts one vehicle-list row into an AddCardModel, using the same State coding that
		/// AddCard writes. A null row pointer is ignored. The DateTime constructors throw if the
		/// device supplies an out-of-range date field.
		/// </summary>
		private void OnWlistQueryResult(VzClientSDK.VZLPRC_WLIST_CB_TYPE type, IntPtr pLP, IntPtr pCustomer, IntPtr pUserData)
		{
			if (pLP != IntPtr.Zero)
			{
				VzClientSDK.VZ_LPR_WLIST_VEHICLE Temp = (VzClientSDK.VZ_LPR_WLIST_VEHICLE)Marshal.PtrToStructure(pLP, typeof(VzClientSDK.VZ_LPR_WLIST_VEHICLE));

				AddCardModel add = new AddCardModel();
				if (Temp.bAlarm == 1)
				{
					add.State = 1;
				}
				else if (Temp.strComment.Contains("03"))
				{
					add.State = 0;
				}
				else
				{
					add.State = 2;
				}

				((Framework.ModelBase.BasicInfo)add).id = (int)Temp.uVehicleID;
				add.CardNumber = Temp.strPlateID.ToString();
				add.StartDate = new DateTime(Temp.struTMEnable.nYear, Temp.struTMEnable.nMonth, Temp.struTMEnable.nMDay,
					Temp.struTMEnable.nHour, Temp.struTMEnable.nMin, Temp.struTMEnable.nSec);

				add.EndDate = new DateTime(Temp.struTMOverdule.nYear, Temp.struTMOverdule.nMonth, Temp.struTMOverdule.nMDay,
					Temp.struTMOverdule.nHour, Temp.struTMOverdule.nMin, Temp.struTMOverdule.nSec);
				ZVinfo.Add(add);
			}

		}
		/// <summary>
		/// Reports major.minor.build.revision only when the SDK returns 0. Otherwise both outputs
		/// stay empty, and the SDK result is returned.
		/// </summary>
		public override int GetVer(out string VerDevice, out string VerEx)
		{
			int ret = -1;
			VerEx = "";
			VerDevice = "";
			int iMajorVersion = 0;
			int iMinorVersion = 0;
			int iBuildDate = 0;
			int iRevisionNumber = 0;
			ret = VzClientSDK.VzLPRClient_GetRemoteSoftWareVersion(m_dwLoginID, ref iMajorVersion, ref iMinorVersion, ref iBuildDate, ref iRevisionNumber);
			if (ret == 0)
			{
				VerDevice = string.Format("{0}.{1}.{2}.{3}", iMajorVersion, iMinorVersion, iBuildDate, iRevisionNumber);
				VerEx = "未获取";
			}
			return ret;
		}
		/// <summary>
		/// Reads serial port 0's parameters, sets the baud rate to 115200 for 1 and to 9600 for any
		/// other value, then writes them back and returns the write result.
		/// </summary>
		public override int SetButarate(int nrate)
		{
			int ret = -2;
			VzClientSDK.VZ_SERIAL_PARAMETER tSerialPara = new VzClientSDK.VZ_SERIAL_PARAMETER();
			VzClientSDK.VzLPRClient_GetSerialParameter(m_dwLoginID, 0, ref tSerialPara);
			if (nrate == 1)
				tSerialPara.uBaudRate = 115200;
			else
				tSerialPara.uBaudRate = 9600;
			ret = VzClientSDK.VzLPRClient_SetSerialParameter(m_dwLoginID, 0, ref tSerialPara);
			return ret;
		}

		/// <summary>
		/// 脉冲信息存储
		/// </summary>
		int gOnQueryPlateInfo(int handle, IntPtr pUserData, IntPtr pResult, UInt32 uNumPlates, VzClientSDK.VZ_LPRC_RESULT_TYPE eResultType, IntPtr pImgFull, IntPtr pImgPlateClip)
		{
			bool check = true;
			VzClientSDK.TH_PlateResult pPlateResult = (VzClientSDK.TH_PlateResult)Marshal.PtrToStructure(pResult, typeof(VzClientSDK.TH_PlateResult));
			bool formatcheck = true;

			var temp = new DeviceRecordCharge();
			temp.VZCarNumber = new string(pPlateResult.license).TrimEnd().Replace("\0", "");
			temp.VZUid = pPlateResult.uId.ToString();
			string StarTime = "";
			StarTime = pPlateResult.struBDTime.bdt_year + "-" + pPlateResult.struBDTime.bdt_mon.ToString().PadLeft(2, '0')
					+ "-" + pPlateResult.struBDTime.bdt_mday.ToString().PadLeft(2, '0') + " " + pPlateResult.struBDTime.bdt_hour.ToString().PadLeft(2, '0')
					+ ":" + pPlateResult.struBDTime.bdt_min.ToString().PadLeft(2, '0') + ":" + pPlateResult.struBDTime.bdt_sec.ToString().PadLeft(2, '0');
			temp.VZInOrOutTime = new DateTime((int)pPlateResult.struBDTime.bdt_year, (int)pPlateResult.struBDTime.bdt_mon, (int)pPlateResult.struBDTime.bdt_mday, (int)pPlateResult.struBDTime.bdt_hour, (int)pPlateResult.struBDTime.bdt_min, (int)pPlateResult.struBDTime.bdt_sec);

			temp.VZIP = m_MachineIP;
			this.deviceRecordCharges.Add(temp);
			return 0;
		}


		/// <summary>
		/// Counts records from starttime to nine minutes past now, then requests them in pages of
		/// 50 and waits two seconds after each page; gOnQueryPlateInfo collects the rows. For
		/// example, 120 records give 2 full pages plus a remainder of 20, so 3 pages covering 0-50,
		/// 50-100 and 100-150. A negative count returns -2. A failing page returns its error at
		/// once, and meters stays empty.
		/// </summary>
		public override int GetRecordCharge(bool TbType, int indexData, int GetCount, DateTime starttime, out List<DeviceRecordCharge> meters)
		{
			// The list is reset before the callback is registered, so results from an earlier
			// query are not mixed in.
			deviceRecordCharges = new List<DeviceRecordCharge>();
			int ret = -2;
			GetCount = 10000;
			meters = new List<DeviceRecordCharge>();
			int totalCount = 0; //符合查询条件的总数
			int count = 0; //返回结果列表的长度
			int totalPageCount = 0;//总页数
			int everyPagecount = 50;//每页固定的大小

			VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK fun = null;//回调事件
			fun = gOnQueryPlateInfo;
			VzClientSDK.VzLPRClient_SetQueryPlateCallBack(m_dwLoginID, fun, IntPtr.Zero);

			string stTime = starttime.Year + "-" + starttime.Month.ToString("D2") + "-" + starttime.Day.ToString("D2") +
			" " + starttime.Hour.ToString("D2") + ":" + starttime.Minute.ToString("D2") + ":" + starttime.Second.ToString("D2");
			// The end bound lies nine minutes in the future, so it also covers records whose
			// timestamps are slightly ahead of this computer's clock.
			DateTime endTime = DateTime.Now.AddMinutes(9);
			string edTime = endTime.Year + "-" + endTime.Month.ToString("D2") + "-" + endTime.Day.ToString("D2") +
			" " + endTime.Hour.ToString("D2") + ":" + endTime.Minute.ToString("D2") + ":" + endTime.Second.ToString("D2");

			count = VzClientSDK.VzLPRClient_QueryCountByTimeAndPlate(m_dwLoginID, stTime, edTime, "");
			if (count >= 0)
				ret = 0;
			if (count > 0)
			{
				int a = count / everyPagecount;
				int pagecount = count % everyPagecount == 0 ? a : a + 1;
				totalCount = count;
				totalPageCount = pagecount;
				//查询每页数据
				for (int i = 0; i < pagecount; i++)
				{
					ret = VzClientSDK.VzLPRClient_QueryPageRecordByTimeAndPlate(m_dwLoginID, stTime, edTime, "", i * everyPagecount, (i + 1) * everyPagecount);
					if (ret < 0)
						return ret;

					Thread.Sleep(2000);
				}
				// The collected list becomes the output only when the count was positive;
				// otherwise meters stays empty.
				meters = deviceRecordCharges;
				GetCount = meters.Count;
			}
			if (ret < 0)
				GetCount = 0;
			return ret;
		}
	}
}
