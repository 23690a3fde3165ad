/*
 * Wraps a System.IO.Ports serial port. The constructor names and configures the port and hooks its
 * data event, and Open and Close switch it on and off. Each received burst is read whole, decoded
 * as ASCII, trimmed, upper-cased and passed to OnReceiveData.
 */
using System;
using System.Text;
using System.IO.Ports;
using Framework.Delegate;

namespace Framework.Utility
{
   public class SerialPort
    {
        System.IO.Ports.SerialPort sp = new System.IO.Ports.SerialPort();
        String s = "";//数据接受
        int baudRate = 115200;//波特率
        int portNO = 1;//端口号 COM1

        public SerialPort(int PortNO, int BaudRate)
        {
            baudRate = BaudRate;
            portNO = PortNO;
            // PortNO 3 gives the port name "com3".
            sp.PortName = "com" + portNO.ToString(); //设置串口名
            sp.BaudRate = baudRate;//设置串口波特率
            sp.DataReceived +=new SerialDataReceivedEventHandler(port_DataReceived);
        }
        public void Open()
        {
            // The IsOpen checks turn a repeated Open or Close call into a no-op.
            if (!sp.IsOpen) sp.Open();
        }
        public void Close()
        {
            if (sp.IsOpen) sp.Close();
        }
        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string sp_port_recvied = "";
            int count = 0;
            int data_old = 0;

            // Polls BytesToRead until two successive counts match, at most 50 times, so bytes
            // still arriving are included in this read.
            while (data_old != sp.BytesToRead && count < 50)
            {
                data_old = sp.BytesToRead;
                count++;
            }
            data_old = sp.BytesToRead;
            Byte[] byteRead = new Byte[data_old];
            int bytesRead = sp.Read(byteRead, 0, data_old);

            sp_port_recvied = Encoding.ASCII.GetString(byteRead, 0, bytesRead);
            s = sp_port_recvied.Trim().ToUpper();
            if (null != OnReceiveData)
            {
                OnReceiveData(s);
            }
        }

        public event OneParamHandler<string> OnReceiveData;
    }
}
