using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CyriNex;
using FilesHelper;
using Xunit;

namespace Client.Tests
{
    public class ClientTests
    {
        [Fact]
        public void RefusedRegistrationLeavesLoginDisabled()
        {
            // The server stand-in on a free loopback port; the client finds it through IWebSocket.ini.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            List<string> serverLog = new List<string>();
            BoothServer.BoothServer.Log = line => { lock (serverLog) serverLog.Add(line); };
            BoothServer.BoothServer server = new BoothServer.BoothServer(new Dictionary<string, string> { { "admin", "admin" } });
            server.Start(port);
            string bin = Path.GetDirectoryName(typeof(ClientTests).Assembly.Location) + Path.DirectorySeparatorChar;
            File.WriteAllText(bin + "IWebSocket.ini", "[LinkWebSocket]\nwebAddress=127.0.0.1\ninterface=" + port + "\n");
            File.WriteAllText(bin + "IRegeditSetting.ini", "[RegeditMessage]\nRegeditNum=TEST-01\n");

            // The client's sender thread, then its login window on a UI thread of its own: the window's
            // Load sends the registration request, and DisposeResData hands the reply to GetRegisterInfo.
            StaticHelper.SoftPath = bin;
            AllWebSocketFunctions.OpenReceiveData();
            Thread ui = new Thread(() =>
            {
                StaticHelper.m_FrmLogin = new FrmLogin("", "", false);
                Application.Run(StaticHelper.m_FrmLogin);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while ((StaticHelper.frmUpLoadManage == null || !StaticHelper.frmUpLoadManage.Visible) && DateTime.Now < deadline)
            {
                Thread.Sleep(200);
            }
            FrmLogin login = StaticHelper.m_FrmLogin;
            FrmUpLoadManage dialog = StaticHelper.frmUpLoadManage;
            Panel pnlMain = (Panel)typeof(FrmLogin).GetField("pnlMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login);
            bool enabled = (bool)login.Invoke(new Func<bool>(() => pnlMain.Enabled));
            string shown = dialog == null ? null : (string)typeof(FrmUpLoadManage).GetField("messageInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            login.Invoke(new Action(() =>
            {
                if (dialog != null) dialog.Close();
                login.Close();
            }));
            ui.Join(10000);
            server.Stop();

            Assert.False(enabled);
            Assert.False(StaticHelper.isRegedit);
            Assert.Contains("refused", shown);
            lock (serverLog) Assert.Contains(serverLog, line => line.Contains("TEST-01") && line.Contains("refused"));
        }

        [Fact]
        public void IniValuesAreWrittenAndReadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            try
            {
                IniFileHelper.IniWriteValue(path, "RegeditMessage", "RegeditNum", "A1");
                IniFileHelper.IniWriteValue(path, "RegeditMessage", "RegeditVer ", "V1.4.0.1");
                IniFileHelper.IniWriteValue(path, "LinkWebSocket", "webAddress", "127.0.0.1");
                IniFileHelper.IniWriteValue(path, "regeditmessage", "REGEDITNUM", "B2");

                Assert.Equal("B2", IniFileHelper.IniReadValue(path, "RegeditMessage", "RegeditNum"));
                Assert.Equal("V1.4.0.1", IniFileHelper.IniReadValue(path, "RegeditMessage", "RegeditVer"));
                Assert.Equal("127.0.0.1", IniFileHelper.IniReadValue(path, "LinkWebSocket", "webAddress"));
                Assert.Equal("", IniFileHelper.IniReadValue(path, "LinkWebSocket", "interface"));
                Assert.Equal(new[] { "RegeditMessage", "LinkWebSocket" }, IniFileHelper.INIGetAllSectionNames(path));

                IniFileHelper.INIDeleteSection(path, "RegeditMessage");
                Assert.Equal("", IniFileHelper.IniReadValue(path, "RegeditMessage", "RegeditNum"));
                Assert.Equal("127.0.0.1", IniFileHelper.IniReadValue(path, "LinkWebSocket", "webAddress"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
