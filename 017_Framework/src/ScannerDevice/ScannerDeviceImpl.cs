/*
 * Reads barcode data from a serial port. The constructor sets the port name and baud rate, hooks
 * the port events and opens the port at once; a port error reopens it. Each DataReceived read
 * briefly polls until the pending byte count settles, then reads all of it as ASCII. The text goes
 * to the static BarCodeDataReceivedHandler, and when the byte count is even also to
 * UnicodeDataReceivedHandler, trimmed. Both events are static, so their subscribers get data from
 * every instance.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;


namespace Framework.ScannerDevice
{
	public class ScannerDeviceImpl : IScannerDevice, IDisposable
	{
		private SerialPort m_sp = new SerialPort();
		private int m_intBaudRate = 115200;
		private bool m_bolDisposed = false;
		private byte m_bytSecret = 51;
		/// <summary>
		/// 设置门禁控制器通讯密码
		/// </summary>
		public byte Secret
		{
			get { return m_bytSecret; }
			set { m_bytSecret = value; }
		}
		public ScannerDeviceImpl(string PortNO, int BaudRate)
		{
			m_bytSecret = 51;
			m_intBaudRate = BaudRate;
			m_sp.PortName = PortNO;
			m_sp.BaudRate = m_intBaudRate;
			m_sp.DataReceived += new SerialDataReceivedEventHandler(port_DataReceived);
			m_sp.ErrorReceived += new SerialErrorReceivedEventHandler(port_ErrorReceived);
			Open();
		}

		public bool Open()
		{
			bool bolFlag = false;
			try
			{
				// Closing first lets Open also serve as reopen after an error; any failure gives
				// false.
				Close();
				m_sp.Open();
				bolFlag = m_sp.IsOpen;
			}
			catch
			{
				bolFlag = false;
			}
			return bolFlag;
		}

		public void Close()
		{
			if (m_sp.IsOpen)
				m_sp.Close();
		}

		private void port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			Open();
		}
		private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			string strReceive = "";
			// 初始化BytesToRead
			int intTempRead = 0;
			int tmptime = 0;
			// Sleeps in 50 ms steps, at most 50 of them (about 2.5 s), while BytesToRead differs
			// from the last sampled count.
			while (intTempRead != m_sp.BytesToRead)
			{
				if (tmptime >= 50)
					break;
				Thread.Sleep(50);
				intTempRead = m_sp.BytesToRead;
				tmptime++;
			}
			intTempRead = m_sp.BytesToRead;
			//Array变量count设置为同样大小的空间
			byte[] buf = new byte[intTempRead];


			//读进数据
			int bytesRead = m_sp.Read(buf, 0, intTempRead);

			strReceive = System.Text.Encoding.ASCII.GetString(buf, 0, bytesRead);
			if (null != BarCodeDataReceivedHandler)
			{
				if (!string.IsNullOrEmpty(strReceive))
					BarCodeDataReceivedHandler(strReceive);
			}

			// An odd byte count skips the second event, e.g. 7 bytes reach only the barcode
			// handler.
			if ((intTempRead % 2) != 0) //必须是偶数
				return;
			strReceive = strReceive.Trim();
			string tmp = "";
			tmp = strReceive;
			if (null != UnicodeDataReceivedHandler)
			{
				if (!string.IsNullOrEmpty(tmp))
					UnicodeDataReceivedHandler(tmp);
			}

		}
		public static event Action<string> UnicodeDataReceivedHandler;
		public static event Action<string> BarCodeDataReceivedHandler;

		#region IDisposable 成员

		public void Dispose()
		{
			OnDispose();
		}
		protected virtual void OnDispose()
		{
			// The flag makes repeated Dispose calls do nothing after the first close.
			if (!m_bolDisposed)
			{
				Close();
				m_bolDisposed = true;
			}
		}
		#endregion
	}

}
